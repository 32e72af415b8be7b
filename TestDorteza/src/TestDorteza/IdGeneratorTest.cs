/*
 * Checks the identifier generator through an accessor type for its zero-length case. The DLL it
 * needs is deployed beside the test.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Dorteza.Misc;

namespace TestDorteza
{
    /// <summary>
    ///这是 IdGeneratorTest 的测试类，旨在
    ///包含所有 IdGeneratorTest 单元测试
    ///</summary>
    [TestClass]
    public class IdGeneratorTest
    {
        private TestContext testContextInstance;

        /// <summary>
        ///获取或设置测试上下文，该上下文提供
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
        ///Id 的测试
        ///</summary>
        [TestMethod()]
        [DeploymentItem("Dorteza.Common.dll")]
        public void IdTest()
        {
            IdGenerator_Accessor target = new IdGenerator_Accessor(); 
            // Zero length is the only case checked, and it must return an empty string rather than
            // null.
            int length = 0;
            string expected = string.Empty; 
            string actual;
            actual = target.Id(length);
            Assert.AreEqual(expected, actual);
        }
    }
}
