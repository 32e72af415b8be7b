/*
 * Unit test for the integer array intersection helper. It feeds two sorted arrays that share three
 * values and checks the exact result.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Dorteza.Misc;

namespace TestDorteza
{
    /// <summary>
    ///这是 ArithmeticKitTest 的测试类，旨在
    ///包含所有 ArithmeticKitTest 单元测试
    ///</summary>
    [TestClass]
    public class ArithmeticKitTest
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
        ///IntArrayIntersection 的测试
        ///</summary>
        [TestMethod()]
        public void IntArrayIntersection_Test()
        {
            int[] a = new int[] { 1, 2, 3, 5, 6, 7, 9 };
            int[] b = new int[] { 3, 6, 7, 11, 22, 55, 99 };
            // CollectionAssert.AreEqual compares element by element in order, so the result must
            // be exactly 3, 6, 7 in that sequence. Both inputs are ascending, and only 3, 6 and 7
            // appear in both.
            int[] expected = new int[] { 3, 6, 7 };
            int[] actual = ArithmeticKit.IntArrayIntersection(a, b);
            CollectionAssert.AreEqual(expected, actual, "Dorteza.Misc.ArithmeticKit.IntArrayIntersection 未返回所需的值。");
        }
    }
}
