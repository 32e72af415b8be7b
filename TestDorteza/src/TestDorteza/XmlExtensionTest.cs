/*
 * Checks the dynamic XML wrapper extension on its null-input case only.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Dorteza.Misc;
using System.Collections.Generic;

        
namespace TestDorteza
{
    /// <summary>
    ///这是 XmlExtensionTest 的测试类，旨在
    ///包含所有 XmlExtensionTest 单元测试
    ///</summary>
    [TestClass()]
    public class XmlExtensionTest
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
        ///AsDynamic 的测试
        ///</summary>
        [TestMethod()]
        public void AsDynamicTest()
        {
            IEnumerable<System.Xml.Linq.XElement> source = null;
            DynamicXmlNodeList expected = null;
            DynamicXmlNodeList actual;
            // A null source must give a null result, not an empty list. Assert.AreEqual passes
            // when both values are null.
            actual = XmlExtension.AsDynamic(source);
            Assert.AreEqual(expected, actual);
        }
    }
}
