/*
 * Tests the two parsers that pull parameter tokens out of SQL text, calling them through a
 * SqlDatabase_Accessor built fresh before each test from the TestMiniAccessConnection string. Each
 * test feeds in one query with string literals, duplicates and mixed operators, and compares the
 * result to an expected list of eight tokens in order.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Configuration;
using Dorteza.MiniAccess;
using Dorteza.MiniAccess.SqlServer;


namespace TestMiniAccess
{
    /// <summary>
    ///这是 SqlDatabaseTest 的测试类，旨在
    ///包含所有 SqlDatabaseTest 单元测试
    ///</summary>
    [TestClass()]
    public class SqlDatabaseTest
    {
        private TestContext testContextInstance;

        /// <summary>
        ///获取或设置测试上下文，上下文提供
        ///有关当前测试运行及其功能的信息。
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }

        /// <summary>
        /// Replaced in MyTestInitialize before every test, so no state carries over between tests.
        /// </summary>
        private SqlDatabase_Accessor sqlDatabase;


        //使用 TestInitialize 在运行每个测试前先运行代码
        [TestInitialize()]
        public void MyTestInitialize()
        {
             string connectionString = ConfigurationManager.ConnectionStrings["TestMiniAccessConnection"].ConnectionString;
            sqlDatabase = new SqlDatabase_Accessor(connectionString);
       }

        [TestMethod()]
        [DeploymentItem("Dorteza.MiniAccess.dll")]
        public void ParseAtParameterTest()
        {
            // The text has nine @name occurrences, but @type appears twice, so eight distinct
            // names are expected in order of first appearance. @@identity and the @ inside the
            // quoted e-mail literal must not be taken as parameters, and names must end at commas
            // and at the closing parenthesis.
            string text = "select @@identity,* from master where id = '1' and type=@type and email = 'someone@mail.example' and type=@type and a<@a and about like @about or animal<=@animal or people > @people country in(@china,@usa,@uk)";
            string[] expected = new string[]{
                "@type",
                "@a",
                "@about",
                "@animal",
                "@people",
                "@china",
                "@usa",
                "@uk"
            };

            string[] actual = sqlDatabase.ParseAtParameter(text);

            Assert.AreEqual(8, actual.Length);
            Assert.AreEqual(expected[0], actual[0]);
            Assert.AreEqual(expected[1], actual[1]);
            Assert.AreEqual(expected[2], actual[2]);
            Assert.AreEqual(expected[3], actual[3]);
            Assert.AreEqual(expected[4], actual[4]);
            Assert.AreEqual(expected[5], actual[5]);
            Assert.AreEqual(expected[6], actual[6]);
            Assert.AreEqual(expected[7], actual[7]);
        }

        [DeploymentItem("Dorteza.MiniAccess.dll")]
        [TestMethod()]
        public void ParseFormatStringParameterTest()
        {
            // Tokens appear as {1},{0},{3},{2},{4},{5},{5},{6},{7}: nine occurrences, eight
            // distinct. The expected result lists them in numeric order from {0} to {7}, not in
            // order of appearance.
            string text = "select @@identity,* from master where id = '1' and type={1} and email = 'someone@mail.example' and type={0} and a<{3} and type1 like {2} or type3<={4} or type3 > {5} country in({5},{6},{7})";
            string[] expected = new string[]{
                "{0}",
                "{1}",
                "{2}",
                "{3}",
                "{4}",
                "{5}",
                "{6}",
                "{7}"
            };

            string[] actual = sqlDatabase.ParseFormatStringParameter(text);

            Assert.AreEqual(8, actual.Length);
            Assert.AreEqual(expected[0], actual[0]);
            Assert.AreEqual(expected[1], actual[1]);
            Assert.AreEqual(expected[2], actual[2]);
            Assert.AreEqual(expected[3], actual[3]);
            Assert.AreEqual(expected[4], actual[4]);
            Assert.AreEqual(expected[5], actual[5]);
            Assert.AreEqual(expected[6], actual[6]);
            Assert.AreEqual(expected[7], actual[7]);
        }
    }
}
