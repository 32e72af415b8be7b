/*
 * Checks rules of the RuleTests role provider. AddUsersToRoles throws ProviderException for an
 * unknown user or an unknown role, and DeleteRole with its throw flag set refuses a role that has
 * members. Class setup lays down the shared users and categories once. Each test creates and
 * deletes its own role, so the tests do not depend on one another's order.
 */
using System.Configuration.Provider;
using System.Web.Security;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestDorteza
{
    /// <summary>
    /// Rules of DortezaRoleProvider that DortezaRoleProviderTest does not reach, in the RuleTests
    /// role category so that GroupSiteOwner keeps its one role.
    /// </summary>
    [TestClass]
    public class RoleProviderRulesTest
    {
        /// <summary>
        /// The provider is looked up by its configured name on each access.
        /// </summary>
        static RoleProvider Provider { get { return Roles.Providers["RuleTests"]; } }

        [ClassInitialize]
        public static void LayDown(TestContext context)
        {
            RoleProviderData.LayDown();
        }

        [TestMethod]
        public void AddUsersToRoles_RefusesUnknownUserOrRole()
        {
            Provider.CreateRole("Known");
            Assert.ThrowsException<ProviderException>(() => Provider.AddUsersToRoles(new[] { "nobody" }, new[] { "Known" }));
            Assert.ThrowsException<ProviderException>(() => Provider.AddUsersToRoles(new[] { "demo1" }, new[] { "Unknown" }));
            // Neither failed call added demo1 to the role.
            Assert.IsFalse(Provider.IsUserInRole("demo1", "Known"));
            Assert.IsTrue(Provider.DeleteRole("Known", true));
        }

        [TestMethod]
        public void DeleteRole_HonoursThrowOnPopulatedRole()
        {
            Provider.CreateRole("Populated");
            Provider.AddUsersToRoles(new[] { "demo1", "demo2" }, new[] { "Populated" });
            // The role has two members and the flag is true, so deletion throws and the role
            // stays.
            Assert.ThrowsException<ProviderException>(() => Provider.DeleteRole("Populated", true));
            Assert.IsTrue(Provider.RoleExists("Populated"));
            // With the flag false, the role is deleted despite its members.
            Assert.IsTrue(Provider.DeleteRole("Populated", false));
            Assert.IsFalse(Provider.RoleExists("Populated"));
            // Deleting a role that does not exist returns false rather than throwing.
            Assert.IsFalse(Provider.DeleteRole("Populated", false), "an unknown role");
        }
    }
}
