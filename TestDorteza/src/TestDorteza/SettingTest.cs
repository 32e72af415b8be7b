/*
 * Tests saving and re-reading system-level option data inside an ASP.NET host. Before each test it
 * installs a fake principal on the current thread. The test then saves an OptionDemo and fetches
 * it back, checking the property survives the round trip.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Microsoft.VisualStudio.TestTools.UnitTesting.Web;
using Dorteza.Setting;
using System.Security.Principal;
using System.Web;

namespace TestDorteza
{
    /// <summary>
    ///这是 SettingTest 的测试类，旨在
    ///包含所有 SettingTest 单元测试
    ///</summary>
    [TestClass()]
    public class SettingTest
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
        /// 模拟当前用户的身份验证信息
        /// </summary>
        [TestInitialize()]
        public void MyTestInitialize()
        {
            string userName = "Bob"; 
            // The single role is an empty string. IsInRole("") is therefore true, while any named
            // role check returns false.
            string[] role = new string[]{""}; 
            // Set on the thread before each test, so code that reads Thread.CurrentPrincipal sees
            // user Bob as authenticated.
            System.Threading.Thread.CurrentPrincipal = new PrincipalForTest(userName,role);
        }

        /// <summary>
        ///SaveSystem 的测试
        ///</summary>
        [TestMethod()]
        [HostType("Asp.Net")]
        [UrlToTest("http://localhost/FoundationSite/UnitTest/Index.aspx")]
        public void SaveSystemTest()
        {
            OptionDemo option = new OptionDemo("testOption");
            option.OneProperty = "System One Value...";
            option.SaveSystem();

            // The fetch returns the base type. The cast below throws InvalidCastException if
            // something other than an OptionDemo comes back.
            OptionData obj = option.FetchSystem();
            Assert.AreEqual("System One Value...", ((OptionDemo)obj).OneProperty);
        }
    }
}
