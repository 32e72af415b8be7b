/*
 * Exercises SQLiteAccess against a fresh temporary SQLite database. Class setup builds the file
 * from the SQL script and maps the entities from this assembly. Each test then empties the four
 * tables, and class cleanup deletes the file. The tests cover entity Save as insert, update and
 * delete, {n} templates whose arguments bind by index, and raw calls taking either DbParameters or
 * template arguments. They also cover a table with no key, a non-rowid key and a two-column key.
 * The entity classes pass the shared static Access to EntityBase and report old values through
 * ChangePropertyValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Dorteza.MiniAccess;
using Dorteza.MiniAccess.SQLite3;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestMiniAccess.SQLite
{
    /// <summary>
    /// SQLiteAccess as a program joins it: built from this assembly's TestMiniAccess.mdm.xml (provider
    /// SQLiteTest) over a database file made from data/sqlite/TestMiniAccess.sql.
    /// </summary>
    [TestClass]
    public class SQLiteAccessTest
    {
        /// <summary>
        /// Static so that the parameterless entity constructors can reach it; it is set in
        /// CreateDatabase, so entities must not be built before class setup runs.
        /// </summary>
        internal static IAccess Access;
        private static string dbFile;

        [ClassInitialize]
        public static void CreateDatabase(TestContext context)
        {
            string dir = Path.GetDirectoryName(typeof(SQLiteAccessTest).Assembly.Location);
            // A new guid in each file name keeps runs from colliding with each other or with
            // leftover files.
            dbFile = Path.Combine(Path.GetTempPath(), "TestMiniAccess-" + Guid.NewGuid().ToString("N") + ".db");
            string connectionString = "Data Source=" + dbFile;
            // The whole script runs as one command and creates the schema before SQLiteAccess is
            // built over the same connection string.
            new SQLiteDatabase(connectionString).ExecuteNonQuery(CommandType.Text, File.ReadAllText(Path.Combine(dir, "data", "sqlite", "TestMiniAccess.sql")));
            Access = new SQLiteAccess(typeof(SQLiteAccessTest).Assembly, "SQLiteTest", connectionString);
        }

        [ClassCleanup]
        public static void DeleteDatabase()
        {
            File.Delete(dbFile);
        }

        [TestInitialize]
        public void EmptyTables()
        {
            // Runs before every test, so no test sees rows left by another; all four deletes go in
            // one call.
            Access.ExecuteNonQuery("DELETE FROM Item; DELETE FROM Tag; DELETE FROM Label; DELETE FROM Bed");
        }

        [TestMethod]
        public void SaveInsertsFetchesUpdatesAndDeletes()
        {
            Item item = new Item { Name = "pen", Amount = 3 };
            // Save returns the number of affected rows, and after an insert Id holds the new
            // rowid.
            Assert.AreEqual(1, item.Save());
            Assert.IsTrue(item.Id > 0);

            Item loaded = Access.FetechEntity<Item>(item.Id);
            Assert.AreEqual("pen", loaded.Name);
            // SQLite integers load as long, hence 3L.
            Assert.AreEqual(3L, loaded.Amount);

            loaded.Name = "ink";
            loaded.Note = "later";
            Assert.AreEqual(1, loaded.Save());
            Assert.AreEqual("ink", Access.FetechEntity<Item>(item.Id).Name);
            // Save still reports one row while the stored Note stays null.
            Assert.IsNull(Access.FetechEntity<Item>(item.Id).Note, "the mapping keeps Note out of updates");

            // IsDelete turns the next Save into a delete, after which a fetch by the same Id
            // returns null.
            loaded.IsDelete = true;
            Assert.AreEqual(1, loaded.Save());
            Assert.IsNull(Access.FetechEntity<Item>(item.Id));
        }

        [TestMethod]
        public void SearchFindAndDeleteByConditions()
        {
            foreach (string name in new[] { "a", "b", "c" })
                new Item { Name = name, Amount = name == "c" ? (long?)null : 1 }.Save();

            Assert.AreEqual(2, Access.SearchEntities<Item>("WHERE Amount = 1").Count);
            // Placeholders bind by index, not by order of appearance: {1} is 1L and {0} is "a", so
            // only "b" matches Amount = 1 AND Name > 'a'.
            Assert.AreEqual("b", Access.SearchEntities<Item>("WHERE Amount = {1} AND Name > {0}", "a", 1L).Single().Name);
            Assert.AreEqual("c", Access.FindEntity<Item>("WHERE Amount IS NULL").Name);
            Assert.AreEqual("a", Access.FindEntity<Item>("WHERE Name = {0}", "a").Name);
            // FindEntity returns null when no row matches.
            Assert.IsNull(Access.FindEntity<Item>("WHERE Name = {0}", "z"));

            // Literal SQL without placeholders works too, and the call returns the number of
            // deleted rows.
            Assert.AreEqual(1, Access.DeleteEntities<Item>("WHERE Name = 'a'"));
            Assert.AreEqual(1, Access.DeleteEntities<Item>("WHERE Name = {0}", "b"));
            // An empty condition returns every row; only "c" is left.
            Assert.AreEqual("c", Access.SearchEntities<Item>("").Single().Name);

            CollectionAssert.AreEqual(new[] { "Id" }, Access.GetKeyPropertyNames<Item>());
        }

        [TestMethod]
        public void RawCallsThroughIAccess()
        {
            // Named SQLiteParameters and {n} templates are both accepted by the same raw calls.
            Assert.AreEqual(1, Access.ExecuteNonQuery("INSERT INTO Item (Name, Amount) VALUES (@n, @a)", new SQLiteParameter("@n", "x"), new SQLiteParameter("@a", 5L)));
            Assert.AreEqual(1, Access.ExecuteNonQuery("INSERT INTO Item (Name) VALUES ({0})", "y"));

            // ExecuteScalar returns SQLite integers, including count(*), as boxed long.
            Assert.AreEqual(5L, Access.ExecuteScalar("SELECT Amount FROM Item WHERE Name = @n", new SQLiteParameter("@n", "x")));
            Assert.AreEqual(2L, Access.ExecuteScalar("SELECT count(*) FROM Item WHERE Name IN ({0}, {1})", "x", "y"));
            using (IDataReader reader = Access.ExecuteReader("SELECT Name FROM Item WHERE Amount = @a", new SQLiteParameter("@a", 5L)))
            {
                Assert.IsTrue(reader.Read());
                Assert.AreEqual("x", reader.GetString(0));
            }
            using (IDataReader reader = Access.ExecuteReader("SELECT Amount FROM Item WHERE Name = {0}", "x"))
            {
                Assert.IsTrue(reader.Read());
                Assert.AreEqual(5L, reader.GetInt64(0));
            }

            // FetchObject returns a row as a dictionary keyed by column name, with NULL as null.
            var y = (IDictionary<string, object>)Access.FetchObject("SELECT Name, Amount FROM Item WHERE Name = @n", new DbParameter[] { new SQLiteParameter("@n", "y") });
            Assert.AreEqual("y", y["Name"]);
            Assert.IsNull(y["Amount"]);
            Assert.AreEqual(5L, ((IDictionary<string, object>)Access.FetchObject("SELECT Amount FROM Item WHERE Name = {0}", "x"))["Amount"]);
            // Name <> 'z' matches both inserted rows, x and y.
            Assert.AreEqual(2, Access.FetchObjectList("SELECT * FROM Item WHERE Name <> @n", new DbParameter[] { new SQLiteParameter("@n", "z") }).Count);
            Assert.AreEqual(1, Access.FetchObjectList("SELECT * FROM Item WHERE Name = {0}", "y").Count);

            // SQLite has no stored procedures, and SQLiteAccess throws NotSupportedException here.
            Assert.ThrowsException<NotSupportedException>(() => Access.CreateProcedure("p", "", "SELECT 1"));
        }

        [TestMethod]
        public void TableWithoutKeyRefusesUpdateAndDelete()
        {
            Access.ExecuteNonQuery("INSERT INTO Tag (Name, Weight) VALUES ({0}, {1})", "t", 1L);
            Tag tag = Access.SearchEntities<Tag>("").Single();
            // Tag maps no key property, so its key list is empty.
            Assert.AreEqual(0, Access.GetKeyPropertyNames<Tag>().Length);

            tag.Weight = 2;
            // With no key, both an update and a delete throw OrMapException.
            Assert.ThrowsException<OrMapException>(() => tag.Save());
            tag.IsDelete = true;
            Assert.ThrowsException<OrMapException>(() => tag.Save());
        }

        [TestMethod]
        public void KeysOtherThanTheRowidAreInsertedAndLocateTheRow()
        {
            // Code is the key; it is supplied by the caller and insert leaves it unchanged.
            Label label = new Label { Code = "herb", Note = "kitchen" };
            Assert.AreEqual(1, label.Save());
            Assert.AreEqual("herb", label.Code);
            Label loaded = Access.FetechEntity<Label>("herb");
            Assert.AreEqual("kitchen", loaded.Note);
            // The key changes twice, yet the update still finds the row by the loaded "herb" and
            // writes "spice"; the intermediate "salt" is never used to locate it.
            loaded.Code = "salt";
            loaded.Code = "spice";
            loaded.Note = "shelf";
            Assert.AreEqual(1, loaded.Save());
            Assert.IsNull(Access.FetechEntity<Label>("herb"));
            Assert.AreEqual("shelf", Access.FetechEntity<Label>("spice").Note);
            loaded.IsDelete = true;
            Assert.AreEqual(1, loaded.Save());
            Assert.IsNull(Access.FetechEntity<Label>("spice"));

            // Row and Col together form the key; Crop = row + col concatenates, so 1 and "b" give
            // "1b".
            foreach (var (row, col) in new[] { (1L, "a"), (1L, "b"), (2L, "a") })
                new Bed { Row = row, Col = col, Crop = row + col }.Save();
            // Key values are passed in key order, Row then Col.
            Bed bed = Access.FetechEntity<Bed>(1L, "b");
            Assert.AreEqual("1b", bed.Crop);
            bed.Crop = "bean";
            Assert.AreEqual(1, bed.Save());
            Assert.AreEqual("bean", Access.FetechEntity<Bed>(1L, "b").Crop);
            // The update touched only (1, "b"); (1, "a") still holds "1a".
            Assert.AreEqual("1a", Access.FetechEntity<Bed>(1L, "a").Crop);
            bed.IsDelete = true;
            Assert.AreEqual(1, bed.Save());
            Assert.IsNull(Access.FetechEntity<Bed>(1L, "b"));
            // The delete removed one row, leaving two of the three.
            Assert.AreEqual(2, Access.SearchEntities<Bed>("").Count);
        }

        [TestMethod]
        public void TemplateNeedsItsArgumentsAndNullLoadsAsNull()
        {
            // A template naming {1} with only one argument throws; ThrowsException matches the
            // exact type Exception.
            Assert.ThrowsException<Exception>(() => Access.SearchEntities<Item>("WHERE Name = {1}", "a"));

            new Item { Name = "n" }.Save();
            Item item = Access.FindEntity<Item>("WHERE Name = 'n'");
            // Columns never set load back as null.
            Assert.IsNull(item.Amount);
            Assert.IsNull(item.Note);
        }
    }

    /// <summary>Setters record the old value once the entity is loaded or saved, so Save knows to update.</summary>
    public class Item : EntityBase<Item>
    {
        private long id;
        private string name;
        private long? amount;
        private string note;

        /// <summary>
        /// Bound to the shared Access, so an Item works only after CreateDatabase.
        /// </summary>
        public Item() : base(SQLiteAccessTest.Access) { }

        public long Id { get { return id; } set { Track("Id", id); id = value; } }
        public string Name { get { return name; } set { Track("Name", name); name = value; } }
        public long? Amount { get { return amount; } set { Track("Amount", amount); amount = value; } }
        public string Note { get { return note; } set { Track("Note", note); note = value; } }

        private void Track(string property, object oldValue)
        {
            // Nothing is recorded while the entity is new, so values set in an object initializer
            // before the first Save are not tracked.
            if (!IsNew) ChangePropertyValue(property, oldValue);
        }
    }

    /// <summary>
    /// Maps no key property; its setters track changes the same way as Item, inline.
    /// </summary>
    public class Tag : EntityBase<Tag>
    {
        private string name;
        private long? weight;

        public Tag() : base(SQLiteAccessTest.Access) { }

        public string Name { get { return name; } set { if (!IsNew) ChangePropertyValue("Name", name); name = value; } }
        public long? Weight { get { return weight; } set { if (!IsNew) ChangePropertyValue("Weight", weight); weight = value; } }
    }

    /// <summary>
    /// Code is its key, a text column that is not the rowid.
    /// </summary>
    public class Label : EntityBase<Label>
    {
        private string code;
        private string note;

        public Label() : base(SQLiteAccessTest.Access) { }

        public string Code { get { return code; } set { if (!IsNew) ChangePropertyValue("Code", code); code = value; } }
        public string Note { get { return note; } set { if (!IsNew) ChangePropertyValue("Note", note); note = value; } }
    }

    /// <summary>
    /// Row and Col together form its key.
    /// </summary>
    public class Bed : EntityBase<Bed>
    {
        private long row;
        private string col;
        private string crop;

        public Bed() : base(SQLiteAccessTest.Access) { }

        public long Row { get { return row; } set { if (!IsNew) ChangePropertyValue("Row", row); row = value; } }
        public string Col { get { return col; } set { if (!IsNew) ChangePropertyValue("Col", col); col = value; } }
        public string Crop { get { return crop; } set { if (!IsNew) ChangePropertyValue("Crop", crop); crop = value; } }
    }
}
