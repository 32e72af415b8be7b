/*
 * Exercises the role provider configured for Roles against a shared store that is set up once per
 * class. A test initializer puts users demo1 and demo2 in role CreateNewRole before every test, so
 * each test sees the same membership. Several tests assume the store holds exactly that one role.
 * Some tests only check that a call does not throw.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Web.Security;
using Dorteza.Account;
using System.Security.Principal;

namespace TestDorteza
{
    /// <summary>
    ///这是 DortezaRoleProviderTest 的测试类，旨在
    ///包含所有 DortezaRoleProviderTest 单元测试
    ///</summary>
    [TestClass]
    public class DortezaRoleProviderTest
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
        /// Static so the provider fetched once in class setup is shared by every test in this
        /// class.
        /// </summary>
        static DortezaRoleProvider target;

        /// <summary>
        ///可使用 ClassInitialize 运行代码
        ///在运行类中的第一个测试之前先运行该代码
        ///</summary>
        [ClassInitialize()]
        public static void MyClassInitialize(TestContext testContext)
        {
            // Runs before Roles.Provider is read, so the provider is obtained only after this
            // setup step.
            RoleProviderData.LayDown();
            // The cast throws InvalidCastException if the configured default provider is any other
            // type.
            target = (DortezaRoleProvider)Roles.Provider;
        }

        /// <summary>
        /// Each test starts with demo1 and demo2 in CreateNewRole, whichever tests ran before it.
        /// </summary>
        [TestInitialize()]
        public void MyTestInitialize()
        {
            // Checking membership first means a user already in the role is not added again. This
            // matters after RemoveUsersFromRolesTest drops demo1, and it keeps results independent
            // of test order.
            foreach (string username in new string[] { "demo1", "demo2" })
                if (!target.IsUserInRole(username, "CreateNewRole"))
                    target.AddUsersToRoles(new string[] { username }, new string[] { "CreateNewRole" });
        }

        /// <summary>
        ///DortezaRoleProvider 构造函数 的测试
        ///</summary>
        [TestMethod()]
        public void DortezaRoleProviderConstructorTest()
        {
            Assert.AreEqual("Dorteza.Account.DortezaRoleProvider", Roles.Provider.GetType().FullName);
        }

        /// <summary>
        ///AddUsersToRoles 的测试
        ///</summary>
        [TestMethod()]
        public void AddUsersToRolesTest()
        {
            string[] usernames = new string[] { "demo1","demo2" }; 
            string[] roleNames = new string[] { "CreateNewRole" };
            // The initializer has already placed both users in the role. This call therefore
            // re-adds existing members, and the test passes as long as no exception escapes.
            target.AddUsersToRoles(usernames, roleNames);
        }


        /// <summary>
        ///CreateRole 的测试
        ///</summary>
        [TestMethod()]
        public void CreateRoleTest()
        {
            string roleName = "CreateNewRole"; 
            // No assertion: the test passes unless CreateRole throws for a role name that already
            // exists in the store.
            target.CreateRole(roleName);
        }

        /// <summary>
        ///DeleteRole 的测试
        ///</summary>
        [TestMethod()]
        public void DeleteRoleTest()
        {
            // An empty role name is expected to yield false rather than an exception.
            string roleName = string.Empty; 
            bool throwOnPopulatedRole = false; 
            bool expected = false; 
            bool actual;
            actual = target.DeleteRole(roleName, throwOnPopulatedRole);
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///FindUsersInRole 的测试
        ///</summary>
        [TestMethod()]
        public void FindUsersInRoleTest()
        {
            string roleName = "CreateNewRole"; 
            string usernameToMatch = string.Empty; 
            string[] actual, expected = new string[] { "demo1","demo2" };
           
            // An empty match string is passed as the pattern. Only the first two results are
            // compared, so demo1 must come before demo2, and any further entries go unchecked.
            actual = target.FindUsersInRole(roleName, usernameToMatch);
            Assert.AreEqual(expected[0], actual[0]);
            Assert.AreEqual(expected[1], actual[1]);
        }

        /// <summary>
        ///GetAllRoles 的测试
        ///</summary>
        [TestMethod()]
        public void GetAllRolesTest()
        {
            string[] roles = target.GetAllRoles();
            // Assumes the store holds exactly one role. A role under any other name left by
            // another test would make this count 2 and fail.
            Assert.AreEqual(1, roles.Length);

        }

        /// <summary>
        ///GetRolesForUser 的测试
        ///</summary>
        [TestMethod()]
        public void GetRolesForUserTest()
        {
            string username = "demo1";
            string[] expected = new string[] { "CreateNewRole" };
            string[] actual;
            actual = target.GetRolesForUser(username);
            // Only the first returned role is checked, so demo1 may hold other roles after it.
            Assert.AreEqual(expected[0], actual[0]);
        }

        /// <summary>
        ///GetUsersInRole 的测试
        ///</summary>
        [TestMethod()]
        public void GetUsersInRoleTest()
        {
            string roleName = "CreateNewRole"; 
            string[] expected = new string[] { "demo1", "demo2" }, actual;
            actual = target.GetUsersInRole(roleName);

            // Order matters here as well: index 0 must be demo1 and index 1 demo2.
            Assert.AreEqual(expected[0], actual[0]);
            Assert.AreEqual(expected[1], actual[1]);
        }

        /// <summary>
        ///Initialize 的测试
        ///</summary>
        [TestMethod()]
        public void InitializeTest()
        {
            // The name is compared verbatim, so it must match the configured application name
            // character for character.
            Assert.AreEqual("Title(GroupSiteOwner),AccountContext(PublicUser)", target.ApplicationName, "DortezaRoleProvider的Initialize失败。");
        }

        /// <summary>
        ///IsUserInRole 的测试
        ///</summary>
        [TestMethod()]
        public void IsUserInRoleTest()
        {
            string username = "demo1"; 
            string roleName = "CreateNewRole";
            bool expected = true; 
            bool actual;
            // Holds because the test initializer has just ensured demo1's membership.
            actual = target.IsUserInRole(username, roleName);
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///RemoveUsersFromRoles 的测试
        ///</summary>
        [TestMethod()]
        public void RemoveUsersFromRolesTest()
        {
            string[] usernames = new string[] { "demo1" }; 
            string[] roleNames = new string[] { "CreateNewRole" }; 
            target.RemoveUsersFromRoles(usernames, roleNames); 
            // The initializer re-adds demo1 before the next test, so this removal does not leak
            // into other tests.
            Assert.IsFalse(target.IsUserInRole("demo1", "CreateNewRole"));
        }

        /// <summary>
        ///RoleExists 的测试
        ///</summary>
        [TestMethod()]
        public void RoleExistsTest()
        {
            string roleName = "CreateNewRole"; 
            bool expected = true; 
            bool actual;
            actual = target.RoleExists(roleName);
            Assert.AreEqual(expected, actual);
        }
    }
}
