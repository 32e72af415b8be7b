using System.Web.Security;
using Dorteza.Account.EntityAccess;

namespace TestDorteza
{
    /// <summary>
    /// The data the role provider tests expect, laid down by the tests (the provider does not):
    /// account context PublicUser with role categories GroupSiteOwner (holding the one role
    /// CreateNewRole) and RuleTests, and the registered users demo1 and demo2.
    /// </summary>
    static class RoleProviderData
    {
        public static void LayDown()
        {
            if (AccountContextEntity.Fetch("PublicUser") == null)
                new AccountContextEntity { AccountContextCode = "PublicUser", PasswordFormat = "Clear", MinRequiredPasswordLength = 1, MaxInvalidPasswordAttempts = 5, PasswordAttemptWindow = 10 }.Save();
            foreach (string title in new[] { "GroupSiteOwner", "RuleTests" })
                if (RoleCategoryEntity.FetchByUIX_AccountContextCode_Title("PublicUser", title) == null)
                    new RoleCategoryEntity { AccountContextCode = "PublicUser", Title = title }.Save();
            int categoryId = RoleCategoryEntity.FetchByUIX_AccountContextCode_Title("PublicUser", "GroupSiteOwner").Id;
            if (RoleEntity.FetchByUIX_RoleCategoryId_LoweredName(categoryId, "createnewrole") == null)
                new RoleEntity { RoleCategoryId = categoryId, Name = "CreateNewRole", LoweredName = "createnewrole" }.Save();
            MembershipCreateStatus status;
            foreach (string name in new[] { "demo1", "demo2" })
                Membership.Providers["Public"].CreateUser(name, "demo-password", name + "@example.com", null, null, true, null, out status);
        }
    }
}
