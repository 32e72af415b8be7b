/*
 * Runs the ORM against the SQL Server database named by the MiniAccessTest connection string.
 * Class setup runs Tables.sql batch by batch and builds SqlServerAccess from the SqlServerTest
 * mapping. The tests cover entity save, search and delete, mapping overrides, decimal parameter
 * precision, and procedures recreated when a new access is built. They also cover entities with
 * their own SQL commands, raw calls by text or procedure name, TransactionScope rollback and
 * commit, error rules, SqlCommandFile scripts and DbUtility. Tables are not emptied between tests,
 * so each test filters by its own product names.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Transactions;
using Dorteza.MiniAccess;
using Dorteza.MiniAccess.SqlServer;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestMiniAccess.SqlServer
{
    /// <summary>
    /// The ORM's SQL Server jobs, through the SQL Server stand-in that .ci/run starts.
    /// </summary>
    [TestClass]
    public class SqlServerAccessTest
    {
        internal static IAccess Access;
        /// <summary>
        /// The data folder sits under the test output directory.
        /// </summary>
        static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sqlserver");

        static string ConnectionString
        {
            // Read from the test's configuration file on each access.
            get { return ConfigurationManager.ConnectionStrings["MiniAccessTest"].ConnectionString; }
        }

        [ClassInitialize]
        public static void Initialize(TestContext context)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                // Split on "\nGO" because GO is a client-side batch separator that SqlCommand does
                // not accept; empty pieces and whitespace-only batches are skipped.
                foreach (string batch in File.ReadAllText(Path.Combine(DataFolder, "Tables.sql")).Split(new[] { "\nGO" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (batch.Trim().Length > 0) new SqlCommand(batch, connection).ExecuteNonQuery();
                }
            }
            // Built only after the tables exist, with the mapping read from the entities'
            // assembly.
            Access = new SqlServerAccess(typeof(ProductEntity).Assembly, "SqlServerTest", ConnectionString);
        }

        static ProductEntity NewProduct(string name, decimal? price)
        {
            // A fixed Created value lets the round trip compare exactly, and the Save must affect
            // exactly one row.
            ProductEntity product = new ProductEntity { Name = name, Price = price, Created = new DateTime(2026, 12, 18, 10, 30, 0) };
            Assert.AreEqual(1, product.Save());
            return product;
        }

        [TestMethod]
        public void Save_InsertsFetchesUpdatesAndDeletes()
        {
            ProductEntity product = NewProduct("Widget", 9.5m);
            // The identity assigned by the insert is read back into ProductId.
            Assert.IsTrue(product.ProductId > 0, "the identity comes back");

            ProductEntity loaded = Access.FetechEntity<ProductEntity>(product.ProductId);
            Assert.AreEqual("Widget", loaded.Name);
            Assert.AreEqual(9.5m, loaded.Price);
            Assert.AreEqual(new DateTime(2026, 12, 18, 10, 30, 0), loaded.Created);

            // Only Price changes; TrackedEntity.Set ignores assignments of an equal value.
            loaded.Price = 12m;
            Assert.AreEqual(1, loaded.Save());
            Assert.AreEqual(12m, Access.FetechEntity<ProductEntity>(product.ProductId).Price);

            loaded.IsDelete = true;
            Assert.AreEqual(1, loaded.Save());
            Assert.IsNull(Access.FetechEntity<ProductEntity>(product.ProductId));
        }

        [TestMethod]
        public void SearchFindAndDeleteEntities()
        {
            NewProduct("Search A", 1m);
            NewProduct("Search B", 2m);
            NewProduct("Search C", null);

            // Search C has a null price, so only A and B match.
            Assert.AreEqual(2, Access.SearchEntities<ProductEntity>("WHERE Name LIKE 'Search%' AND Price IS NOT NULL").Count);
            // {1} is 1m and {0} is "Search%", so only B, priced 2, has Price > 1.
            Assert.AreEqual("Search B", Access.SearchEntities<ProductEntity>("WHERE Price > {1} AND Name LIKE {0}", "Search%", 1m).Single().Name);
            Assert.IsNull(Access.FindEntity<ProductEntity>("WHERE Name = 'Search C'").Price, "NULL loads as null");
            Assert.AreEqual(1m, Access.FindEntity<ProductEntity>("WHERE Name = {0}", "Search A").Price);
            CollectionAssert.AreEqual(new[] { "ProductId" }, Access.GetKeyPropertyNames<ProductEntity>());

            Assert.AreEqual(1, Access.DeleteEntities<ProductEntity>("WHERE Name = 'Search A'"));
            // A is already gone, so B and C are the two rows removed.
            Assert.AreEqual(2, Access.DeleteEntities<ProductEntity>("WHERE Name LIKE {0}", "Search%"));
            Assert.IsNull(Access.FindEntity<ProductEntity>("WHERE Name LIKE {0}", "Search%"));
        }

        [TestMethod]
        public void MappingOverridesShapeTheProcedures()
        {
            TicketEntity ticket = new TicketEntity { Title = "first", Status = "open" };
            Assert.AreEqual(1, ticket.Save());
            Assert.IsTrue(ticket.TicketId > 0, "the identity comes back");
            TicketEntity loaded = Access.FetechEntity<TicketEntity>(ticket.TicketId);
            loaded.Title = "second";
            loaded.Status = "closed";
            // Save still reports one row even though the change to Title is not written.
            Assert.AreEqual(1, loaded.Save());
            loaded = Access.FetechEntity<TicketEntity>(ticket.TicketId);
            Assert.AreEqual("first", loaded.Title, "the mapping keeps Title out of updates");
            Assert.AreEqual("closed", loaded.Status);
        }

        [TestMethod]
        public void AddParameter_KeepsPrecisionAndScale()
        {
            // The cast to SqlDatabase is needed to reach its AddParameter overload with precision
            // and scale.
            SqlDatabase database = (SqlDatabase)Access.GetDatabase();
            using (DbCommand command = database.GetSqlStringCommand("SET @total = 12.34"))
            {
                // Precision 10 and scale 2 are passed to the output parameter; the assertion
                // checks that the fraction .34 comes back.
                database.AddParameter(command, "@total", SqlDbType.Decimal, 0, ParameterDirection.Output, true, 10, 2, "", DataRowVersion.Default, null);
                database.ExecuteNonQuery(command);
                Assert.AreEqual(12.34m, database.GetParameterValue(command, "@total"));
            }
        }

        [TestMethod]
        public void DebugMapping_RecreatesProcedures()
        {
            ProductEntity product = NewProduct("Debug", 3m);
            // Replaces the fetch procedure with one that returns no rows, and the current Access
            // calls it, so the fetch gives null.
            Access.GetDatabase().ExecuteNonQuery(CommandType.Text, "drop procedure Select_Product_By_PrimaryKey");
            Access.GetDatabase().ExecuteNonQuery(CommandType.Text, "CREATE PROCEDURE Select_Product_By_PrimaryKey @ProductId int AS SELECT * FROM [Product] WHERE 1 = 0");
            Assert.IsNull(Access.FetechEntity<ProductEntity>(product.ProductId));

            // Building a new SqlServerAccess recreates the procedures, so the fetch works again;
            // it also replaces the static Access used by later tests.
            Access = new SqlServerAccess(typeof(ProductEntity).Assembly, "SqlServerTest", ConnectionString);
            Assert.AreEqual("Debug", Access.FetechEntity<ProductEntity>(product.ProductId).Name);
        }

        [TestMethod]
        public void EntityWithOwnCommands_TreatsUnknownProcedureNameAsSqlText()
        {
            NewProduct("Named", 4m);
            // Fetch and delete take the product name rather than ProductId; Price 4m shows the
            // right row matched.
            Assert.AreEqual(4m, Access.FetechEntity<NamedProductEntity>("Named").Price);
            Assert.AreEqual(1, Access.DeleteEntity<NamedProductEntity>("Named"));
            Assert.IsNull(Access.FetechEntity<NamedProductEntity>("Named"));
        }

        [TestMethod]
        public void RawCalls_WithParametersAndProcedures()
        {
            ProductEntity product = NewProduct("Raw", 5m);
            DbParameter[] byName = { new SqlParameter("@name", "Raw") };
            Assert.AreEqual(1, Access.ExecuteNonQuery("UPDATE Product SET Price = 6 WHERE Name = @name", byName));
            Assert.AreEqual(6m, Access.ExecuteScalar("SELECT Price FROM Product WHERE Name = @name", new SqlParameter("@name", "Raw")));
            using (IDataReader reader = Access.ExecuteReader("SELECT Name FROM Product WHERE Name = @name", new SqlParameter("@name", "Raw")))
            {
                Assert.IsTrue(reader.Read());
                Assert.AreEqual("Raw", reader.GetString(0));
            }
            Assert.AreEqual(6m, ((dynamic)Access.FetchObject("SELECT * FROM Product WHERE Name = @name", new DbParameter[] { new SqlParameter("@name", "Raw") })).Price);
            Assert.AreEqual(1, Access.FetchObjectList("SELECT * FROM Product WHERE Name = @name", new DbParameter[] { new SqlParameter("@name", "Raw") }).Count);

            Access.CreateProcedure("CountProductsNamed", "@name nvarchar(50)", "SELECT count(*) FROM Product WHERE Name = @name");
            // count(*) comes back from SQL Server as int, so the expected value is 1, not 1L.
            Assert.AreEqual(1, Access.ExecuteScalar("CountProductsNamed", "Raw"));
            // The generated procedure can be called by name with positional arguments.
            Assert.AreEqual("Raw", ((dynamic)Access.FetchObject("Select_Product_By_PrimaryKey", product.ProductId)).Name);
            Assert.AreEqual(1, Access.FetchObjectList("Select_Product_By_PrimaryKey", product.ProductId).Count);
            using (IDataReader reader = Access.ExecuteReader("Select_Product_By_PrimaryKey", product.ProductId))
            {
                Assert.IsTrue(reader.Read());
            }
            // After Delete_Product, the procedure created above counts no rows named "Raw".
            Assert.AreEqual(1, Access.ExecuteNonQuery("Delete_Product", product.ProductId));
            Assert.AreEqual(0, Access.ExecuteScalar("CountProductsNamed", "Raw"));
        }

        [TestMethod]
        public void TransactionScope_CommitsOrRollsBackBothSaves()
        {
            // The scope is disposed without Complete, so both saves roll back.
            using (new TransactionScope())
            {
                NewProduct("Rolled back 1", 1m);
                NewProduct("Rolled back 2", 1m);
            }
            Assert.AreEqual(0, Access.SearchEntities<ProductEntity>("WHERE Name LIKE 'Rolled back%'").Count);

            using (TransactionScope scope = new TransactionScope())
            {
                NewProduct("Committed 1", 1m);
                NewProduct("Committed 2", 1m);
                // Complete before disposal commits both saves.
                scope.Complete();
            }
            Assert.AreEqual(2, Access.SearchEntities<ProductEntity>("WHERE Name LIKE 'Committed%'").Count);
        }

        [TestMethod]
        public void Rules_KeylessTableMissingMappingAndTemplateArguments()
        {
            // An empty parameter array selects the overload for SQL without placeholders.
            Access.ExecuteNonQuery("INSERT INTO Note (Code, Body) VALUES ('n1', 'text')", new DbParameter[0]);
            NoteEntity note = Access.FindEntity<NoteEntity>("WHERE Code = 'n1'");
            note.Body = "changed";
            // Note has no key, so updating it throws.
            Assert.ThrowsException<OrMapException>(() => note.Save(), "a key-less table refuses update");
            // An entity missing from the mapping throws on fetch.
            Assert.ThrowsException<OrMapException>(() => Access.FetechEntity<UnmappedEntity>(1));
            // {1} with a single argument throws a plain Exception.
            Assert.ThrowsException<Exception>(() => Access.SearchEntities<ProductEntity>("WHERE Name = {1}", "only one"));
        }

        [TestMethod]
        public void SqlCommandFile_RunsDeleteInsertScriptAndTruncate()
        {
            NewProduct("Old", 1m);
            Access.ExecuteNonQuery("INSERT INTO Note (Code, Body) VALUES ('n2', 'text')", new DbParameter[0]);
            // A unique temp folder holds the command file and the picture file that it names by
            // relative path.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "picture.bin"), new byte[] { 1, 2, 3 });
            string file = Path.Combine(folder, "commands.xml");
            // Deletes Old, inserts row 1000 whose quoted name contains a comma and whose Picture
            // is read from the file, runs two scripts in order, then truncates Note.
            File.WriteAllText(file, "<dataBase connectionString=\"" + ConnectionString + "\">"
                + "<delete table=\"Product\">Name='Old'</delete>"
                + "<insert table=\"Product\" columns=\"Name, ProductId\"><values><text>N'Loaded, again', 1000</text><update column=\"Picture\" file=\"picture.bin\"/></values></insert>"
                + "<script><![CDATA[UPDATE Product SET Price = 7 WHERE ProductId = 1000]]></script>"
                + "<script>UPDATE Product SET Price = Price + 1 WHERE ProductId = 1000</script>"
                + "<truncate table=\"Note\"/></dataBase>");

            new SqlCommandFile(file).ExecuteCommand();

            Assert.IsNull(Access.FindEntity<ProductEntity>("WHERE Name = 'Old'"));
            ProductEntity loaded = Access.FetechEntity<ProductEntity>(1000);
            Assert.AreEqual("Loaded, again", loaded.Name);
            // The first script sets Price to 7 and the second adds 1, which shows the scripts run
            // in order.
            Assert.AreEqual(8m, loaded.Price);
            CollectionAssert.AreEqual(new byte[] { 1, 2, 3 }, loaded.Picture);
            Assert.AreEqual(0, DbUtility.GetRecordNumber(Access.GetDatabase(), "Note"));
            // Deleting row 1000 lets a later run insert it again.
            loaded.IsDelete = true;
            loaded.Save();
        }

        [TestMethod]
        public void DbUtility_InspectsDatabasesAndRecords()
        {
            // The database name is taken from the connection string's initial catalog.
            string database = new SqlConnectionStringBuilder(ConnectionString).InitialCatalog;
            Assert.IsTrue(DbUtility.ExistDb(database, ConnectionString));
            Assert.IsFalse(DbUtility.ExistDb("NoSuchDatabase", ConnectionString));
            DateTime created = DbUtility.DbCreateDate(database, ConnectionString);
            Assert.IsTrue(created <= DateTime.Today);
            // The date part of the file timestamp equals DbCreateDate.
            Assert.AreEqual(created, DbUtility.DbCreateFileDateTime(database, ConnectionString).Date);

            ProductEntity product = NewProduct("Checked", 8m);
            Assert.AreEqual(Access.SearchEntities<ProductEntity>("").Count, DbUtility.GetRecordNumber(Access.GetDatabase(), "Product"));
            IDictionary<string, object> key = new Dictionary<string, object> { { "ProductId", product.ProductId } };
            // CheckRecord returns an empty string when every listed column matches; the price is
            // compared as the text "8.00".
            Assert.AreEqual("", DbUtility.CheckRecord(Access.GetDatabase(), "Product", key, new Dictionary<string, object> { { "Name", "Checked" }, { "Price", "8.00" } }));
            // A mismatched column makes the result non-empty.
            Assert.AreNotEqual("", DbUtility.CheckRecord(Access.GetDatabase(), "Product", key, new Dictionary<string, object> { { "Price", "9" } }));

            // Deleting the previous output means the assertion reads only what this run's batch
            // file writes.
            File.Delete(Path.Combine(DataFolder, "loaded.txt"));
            DbUtility.RunBatchFile(database, DataFolder, "Load.bat", ConnectionString);
            // The batch file is expected to write the database name to loaded.txt.
            Assert.AreEqual(database, File.ReadAllText(Path.Combine(DataFolder, "loaded.txt")).Trim());
        }
    }
}
