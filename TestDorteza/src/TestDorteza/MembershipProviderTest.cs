/*
 * Runs DortezaMembershipProvider through one configured provider per password format, each bound
 * to its own "Test" AccountContext row. ClassInitialize wipes every Test-prefixed context with its
 * users and role categories, then writes the three contexts whose settings the tests rely on, so
 * user names can be reused on each run. The Create and Row helpers give every user the password
 * "pass#" plus its name and the answer "blue", and read back the stored RegisterUser row, so tests
 * check both what the provider answers and what it saved.
 */
using System;
using System.Linq;
using System.Web.Security;
using Dorteza.Account.EntityAccess;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestDorteza
{
    /// <summary>
    /// DortezaMembershipProvider's jobs through the providers app.config names (one for each password
    /// format, each with its own AccountContext row), against the SQL Server stand-in.
    /// </summary>
    [TestClass]
    public class MembershipProviderTest
    {
        /// <summary>
        /// These strings are also the configured provider names, so Provider(format) and
        /// user.ProviderName line up with them.
        /// </summary>
        static readonly string[] Formats = { "Clear", "Hashed", "Encrypted" };

        static MembershipProvider Provider(string format) { return Membership.Providers[format]; }

        [ClassInitialize]
        public static void LayDownContexts(TestContext context)
        {
            AccountAccess access = AccountAccess.GetInstance();
            // Rows carrying an AccountContextCode are removed before the context rows themselves;
            // the "Test%" pattern also sweeps up contexts a test adds, such as TestGone.
            access.DeleteEntities<RegisterUserEntity>("WHERE AccountContextCode LIKE {0}", "Test%");
            access.DeleteEntities<UserEntity>("WHERE AccountContextCode LIKE {0}", "Test%");
            access.DeleteEntities<RoleCategoryEntity>("WHERE AccountContextCode LIKE {0}", "Test%");
            access.DeleteEntities<AccountContextEntity>("WHERE AccountContextCode LIKE {0}", "Test%");
            // Clear: unique e-mail, no question; Hashed: e-mail may repeat, answer required; Encrypted: both.
            foreach (string format in Formats)
                new AccountContextEntity
                {
                    // The length and symbol minimums let "pass#" plus any name pass: "pass#A" is
                    // six characters with one symbol.
                    AccountContextCode = "Test" + format, PasswordFormat = format, Title = format + " users",
                    EnablePasswordReset = true, EnablePasswordRetrieval = true,
                    RequiresUniqueEmail = format != "Hashed", RequiresQuestionAndAnswer = format != "Clear",
                    MaxInvalidPasswordAttempts = 3, PasswordAttemptWindow = 10,
                    MinRequiredPasswordLength = 6, MinRequiredPasswordSymbols = 1,
                }.Save();
        }

        static MembershipUser Create(string format, string name, string email = null, object key = null)
        {
            MembershipCreateStatus status;
            // The question and answer are always supplied so the call also works where they are
            // required; "blue" is the answer later reset and retrieval tests use. A failing status
            // fails the test, with the user name as its message.
            MembershipUser user = Provider(format).CreateUser(name, "pass#" + name, email ?? name + "@example.com", "colour?", "blue", true, key, out status);
            Assert.AreEqual(MembershipCreateStatus.Success, status, name);
            return user;
        }

        static RegisterUserEntity Row(string format, string name)
        {
            // The row is keyed by context code and lower-cased name, so callers may pass the name
            // in any case.
            return RegisterUserEntity.FetchByUIX_AccountContextCode_LoweredUserName("Test" + format, name.ToLower());
        }

        [TestMethod]
        public void CreateUser_EachFormat()
        {
            foreach (string format in Formats)
            {
                Guid key = Guid.NewGuid();
                MembershipUser user = Create(format, "New" + format, null, key);
                Assert.AreEqual(key, user.ProviderUserKey);
                Assert.AreEqual(format, user.ProviderName);
                RegisterUserEntity row = Row(format, "new" + format);
                // Only the Clear format stores the password as typed; Hashed and Encrypted must
                // store something else.
                Assert.AreEqual(format == "Clear", row.Password == "pass#New" + format, format);
                Assert.IsNotNull(UserEntity.Fetch(key), format);
                // The user name matches without case but the password with case: "pass#newClear"
                // is refused where "pass#NewClear" was set.
                Assert.IsTrue(Provider(format).ValidateUser("NEW" + format, "pass#New" + format), format);
                Assert.IsFalse(Provider(format).ValidateUser("New" + format, "pass#new" + format), format);
            }
        }

        [TestMethod]
        public void CreateUser_RefusesWithStatus()
        {
            Create("Clear", "Refuser");
            MembershipCreateStatus status;
            // "REFUSER" clashes with "Refuser" because names compare without case.
            Assert.IsNull(Provider("Clear").CreateUser("REFUSER", "pass#1", "other@example.com", null, null, true, null, out status));
            Assert.AreEqual(MembershipCreateStatus.DuplicateUserName, status);
            // 42 is an int, not a Guid, so the key is refused before anything is saved.
            Assert.IsNull(Provider("Clear").CreateUser("Refuser2", "pass#1", "other@example.com", null, null, true, 42, out status));
            Assert.AreEqual(MembershipCreateStatus.InvalidProviderUserKey, status);

            // The handler cancels only the password "weak"; it is removed in finally because the
            // provider instance is shared by every test and would go on refusing "weak" elsewhere.
            MembershipValidatePasswordEventHandler refuse = (s, e) => e.Cancel = e.Password == "weak";
            Provider("Clear").ValidatingPassword += refuse;
            try
            {
                Assert.IsNull(Provider("Clear").CreateUser("Refuser2", "weak", "other@example.com", null, null, true, null, out status));
                Assert.AreEqual(MembershipCreateStatus.InvalidPassword, status);
            }
            finally { Provider("Clear").ValidatingPassword -= refuse; }
            // None of the refused calls left a row behind.
            Assert.IsNull(Row("Clear", "refuser2"));
        }

        [TestMethod]
        public void CreateUser_DuplicateEmailRefusedOnlyWhenUniqueEmailRequired()
        {
            Create("Clear", "MailA", "shared@example.com");
            MembershipCreateStatus status;
            // Clear requires a unique e-mail, and the clash is found despite the different case.
            Assert.IsNull(Provider("Clear").CreateUser("MailB", "pass#1", "SHARED@example.com", null, null, true, null, out status));
            Assert.AreEqual(MembershipCreateStatus.DuplicateEmail, status);

            // Hashed allows repeats, so the same address is accepted twice in either case.
            Create("Hashed", "MailA", "shared@example.com");
            Create("Hashed", "MailB", "Shared@example.com");
            Assert.IsNotNull(Provider("Hashed").CreateUser("NoMail", "pass#1", null, "q", "a", true, null, out status), "an e-mail is optional here");
        }

        [TestMethod]
        public void CreateUser_SavesBothRowsOrNeither()
        {
            MembershipUser first = Create("Encrypted", "Twin");
            Guid key = (Guid)first.ProviderUserKey;
            // A known activity date lets the later check tell whether the failed create left the
            // User row changed.
            SetActivity(key, new DateTime(2020, 1, 1));
            MembershipCreateStatus status;
            // The key's User row exists and its RegisterUser row too: the second insert fails, and
            // the update of the User row made before it in the same transaction is rolled back.
            Assert.ThrowsException<System.Data.SqlClient.SqlException>(() =>
                Provider("Encrypted").CreateUser("Twin2", "pass#1", "twin2@example.com", "q", "a", true, key, out status));
            Assert.IsNull(Row("Encrypted", "twin2"));
            Assert.AreEqual(new DateTime(2020, 1, 1), UserEntity.Fetch(key).LastActivityDate);
        }

        [TestMethod]
        public void ValidateUser_LocksOutAfterConfiguredAttempts_UnlockUser()
        {
            MembershipProvider p = Provider("Hashed");
            Create("Hashed", "Locker");
            // With MaxInvalidPasswordAttempts at 3 the loop runs for attempts 1 and 2, each
            // raising the stored count by one without locking.
            for (int attempt = 1; attempt < p.MaxInvalidPasswordAttempts; attempt++)
            {
                Assert.IsFalse(p.ValidateUser("Locker", "wrong"));
                Assert.AreEqual(attempt, Row("Hashed", "locker").FailedPasswordAttemptCount);
            }
            Assert.IsFalse(p.GetUser("Locker", false).IsLockedOut);
            // The third wrong password reaches the limit and locks the user.
            Assert.IsFalse(p.ValidateUser("Locker", "wrong"));
            Assert.IsTrue(p.GetUser("Locker", false).IsLockedOut, "locked at the configured attempt");
            Assert.IsFalse(p.ValidateUser("Locker", "pass#Locker"), "a locked-out user is refused");

            // Unlocking clears the failure count, so the right password is accepted again.
            Assert.IsTrue(p.UnlockUser("Locker"));
            Assert.AreEqual(0, Row("Hashed", "locker").FailedPasswordAttemptCount);
            Assert.IsTrue(p.ValidateUser("Locker", "pass#Locker"));

            Assert.IsFalse(p.ValidateUser("Locker", "wrong"));
            RegisterUserEntity row = Row("Hashed", "locker");
            // The window start is moved 11 minutes back (window of 10 plus 1), putting the earlier
            // failure outside the window, so the next failure restarts the count at 1 instead of
            // making 2.
            row.FailedPasswordAttemptWindowStart = DateTime.Now.AddMinutes(-p.PasswordAttemptWindow - 1);
            row.Save();
            Assert.IsFalse(p.ValidateUser("Locker", "wrong"));
            Assert.AreEqual(1, Row("Hashed", "locker").FailedPasswordAttemptCount, "past the window the count starts again");
        }

        [TestMethod]
        public void ChangePassword_AndQuestionAndAnswer()
        {
            MembershipProvider p = Provider("Encrypted");
            Create("Encrypted", "Changer");
            // A wrong current password makes ChangePassword return false rather than throw.
            Assert.IsFalse(p.ChangePassword("Changer", "wrong", "pass#2"));
            Assert.IsTrue(p.ChangePassword("Changer", "pass#Changer", "pass#2"));
            Assert.IsTrue(p.ValidateUser("Changer", "pass#2"));

            // Changing the question and answer needs the current password; the new answer "cat"
            // then retrieves the Encrypted password.
            Assert.IsTrue(p.ChangePasswordQuestionAndAnswer("Changer", "pass#2", "pet?", "cat"));
            Assert.AreEqual("pet?", p.GetUser("Changer", false).PasswordQuestion);
            Assert.AreEqual("pass#2", p.GetPassword("Changer", "cat"));
        }

        [TestMethod]
        public void ResetPassword_WithAndWithoutRequiredAnswer()
        {
            Create("Clear", "Resetter");
            // Clear does not require a question and answer, so a null answer is accepted and the
            // generated password returned validates.
            string password = Provider("Clear").ResetPassword("Resetter", null);
            Assert.IsTrue(Provider("Clear").ValidateUser("Resetter", password));

            MembershipProvider p = Provider("Hashed");
            Create("Hashed", "Resetter");
            // Hashed requires an answer: null gives ProviderException and a wrong one
            // MembershipPasswordException; only "blue", set by Create, resets it, after which the
            // old password no longer validates.
            Assert.ThrowsException<System.Configuration.Provider.ProviderException>(() => p.ResetPassword("Resetter", null));
            Assert.ThrowsException<MembershipPasswordException>(() => p.ResetPassword("Resetter", "red"));
            password = p.ResetPassword("Resetter", "blue");
            Assert.IsTrue(p.ValidateUser("Resetter", password));
            Assert.IsFalse(p.ValidateUser("Resetter", "pass#Resetter"));
        }

        [TestMethod]
        public void GetPassword_ClearAndEncrypted_HashedRefuses()
        {
            Create("Clear", "Keeper");
            Assert.AreEqual("pass#Keeper", Provider("Clear").GetPassword("Keeper", null));
            Create("Encrypted", "Keeper");
            Assert.AreEqual("pass#Keeper", Provider("Encrypted").GetPassword("Keeper", "blue"));
            Create("Hashed", "Keeper");
            // A Hashed password can't be read back, so GetPassword throws although retrieval is
            // enabled and the answer is right.
            Assert.ThrowsException<System.Configuration.Provider.ProviderException>(() => Provider("Hashed").GetPassword("Keeper", "blue"));
        }

        static void SetActivity(Guid key, DateTime when)
        {
            UserEntity user = UserEntity.Fetch(key);
            user.LastActivityDate = when;
            user.Save();
        }

        [TestMethod]
        public void GetUser_ByNameAndKey_OnlineUpdatesActivity()
        {
            // The test relies on the default provider reaching the Clear context's users.
            MembershipProvider p = Membership.Provider;
            Guid key = (Guid)Create("Clear", "Getter").ProviderUserKey;
            DateTime old = new DateTime(2020, 1, 1);
            SetActivity(key, old);
            // With userIsOnline false neither lookup, by name or by key, touches LastActivityDate;
            // the name lookup ignores case.
            Assert.AreEqual(old, p.GetUser("getter", false).LastActivityDate);
            Assert.AreEqual("Getter", p.GetUser(key, false).UserName);
            Assert.AreEqual(old, UserEntity.Fetch(key).LastActivityDate);

            // With userIsOnline true the activity date is moved to now, by key and by name;
            // unknown users still give null.
            Assert.IsTrue(p.GetUser(key, true).LastActivityDate > DateTime.Now.AddMinutes(-1));
            SetActivity(key, old);
            Assert.IsTrue(p.GetUser("GETTER", true).LastActivityDate > DateTime.Now.AddMinutes(-1));
            Assert.IsNull(p.GetUser("Nobody", true));
            Assert.IsNull(p.GetUser(Guid.NewGuid(), true));
        }

        [TestMethod]
        public void UpdateUser_GetUserNameByEmail()
        {
            MembershipProvider p = Membership.Provider;
            MembershipUser user = Create("Clear", "Updater", "Old.Updater@example.com");
            // E-mail lookup ignores case.
            Assert.AreEqual("Updater", p.GetUserNameByEmail("old.updater@EXAMPLE.com"));
            user.Email = "New.Updater@example.com";
            user.Comment = "moved";
            user.IsApproved = false;
            // UpdateUser saves the e-mail, comment and approval from the changed MembershipUser;
            // afterwards the old address finds no one.
            p.UpdateUser(user);

            Assert.AreEqual("Updater", p.GetUserNameByEmail("new.updater@example.com"));
            Assert.IsNull(p.GetUserNameByEmail("old.updater@example.com"));
            user = p.GetUser("Updater", false);
            Assert.AreEqual("moved", user.Comment);
            Assert.IsFalse(user.IsApproved);
            Assert.IsFalse(p.ValidateUser("Updater", "pass#Updater"), "an unapproved user is refused");
        }

        [TestMethod]
        public void DeleteUser()
        {
            Create("Clear", "Deleter");
            // The name matches without case; deleting a user already gone returns false.
            Assert.IsTrue(Membership.Provider.DeleteUser("DELETER", true));
            Assert.IsNull(Membership.Provider.GetUser("Deleter", false));
            Assert.IsFalse(Membership.Provider.DeleteUser("Deleter", true));

            // A user in a role goes too, and the role's jobs still answer without the user.
            RoleProviderData.LayDown();
            RoleProvider roles = Roles.Providers["RuleTests"];
            roles.CreateRole("Owner");
            MembershipCreateStatus status;
            Provider("Public").CreateUser("RoleHolder", "demo-password", "holder@example.com", null, null, true, null, out status);
            roles.AddUsersToRoles(new[] { "RoleHolder" }, new[] { "Owner" });
            // Deleted without related data, the user still leaves the role's member list, and
            // DeleteRole with throwOnPopulatedRole set succeeds because the role is then empty.
            Assert.IsTrue(Provider("Public").DeleteUser("RoleHolder", false));
            Assert.AreEqual(0, roles.GetUsersInRole("Owner").Length);
            Assert.IsFalse(roles.IsUserInRole("RoleHolder", "Owner"));
            Assert.IsTrue(roles.DeleteRole("Owner", true));
        }

        [TestMethod]
        public void GetAllUsers_FindUsers_PagedWithTotals()
        {
            MembershipProvider p = Provider("Hashed");
            int before, total;
            // Records the total before adding three users; a one-row page is enough because total
            // counts all users, not just the page.
            p.GetAllUsers(0, 1, out before);
            foreach (string name in new[] { "PageA", "PageB", "PageC" }) Create("Hashed", name, name + "@paging.example.com");

            Assert.AreEqual(1, p.GetAllUsers(0, 1, out total).Count);
            Assert.AreEqual(before + 3, total);
            // The first argument reads total before the lambda's own out writes it again; with one
            // row per page, pages 0 to total-1 must add up to total.
            Assert.AreEqual(total, Enumerable.Range(0, total).Sum(i => p.GetAllUsers(i, 1, out total).Count));
            // "Page" matches PageA, PageB and PageC; page 0 of size 2 holds the first two while
            // total still counts all three.
            string[] byName = p.FindUsersByName("Page", 0, 2, out total).Cast<MembershipUser>().Select(u => u.UserName).ToArray();
            CollectionAssert.AreEqual(new[] { "PageA", "PageB" }, byName);
            Assert.AreEqual(3, total);
            // Page 1 of size 2 starts at the third match, so it holds only PageC; page 2 would
            // start at the fifth and is empty.
            Assert.AreEqual("PageC", p.FindUsersByEmail("paging.example", 1, 2, out total).Cast<MembershipUser>().Single().UserName);
            Assert.AreEqual(3, total);
            Assert.AreEqual(0, p.FindUsersByEmail("paging.example", 2, 2, out total).Count, "past the last page");
            Assert.AreEqual(3, total);
            Assert.AreEqual(0, p.FindUsersByName("NoSuchUser", 0, 2, out total).Count);
            Assert.AreEqual(0, total);
        }

        [TestMethod]
        public void GetNumberOfUsersOnline()
        {
            int before = Membership.Provider.GetNumberOfUsersOnline();
            // A newly created user counts as online; moving its activity back past
            // UserIsOnlineTimeWindow plus a minute drops it from the count.
            Guid key = (Guid)Create("Clear", "Onliner").ProviderUserKey;
            Assert.AreEqual(before + 1, Membership.Provider.GetNumberOfUsersOnline());
            SetActivity(key, DateTime.Now.AddMinutes(-Membership.UserIsOnlineTimeWindow - 1));
            Assert.AreEqual(before, Membership.Provider.GetNumberOfUsersOnline());
        }

        [TestMethod]
        public void Settings_ReadFromAccountContextRow()
        {
            MembershipProvider p = Provider("Hashed");
            // Each value here matches the AccountContext row written in ClassInitialize;
            // MinRequiredPasswordSymbols comes out as MinRequiredNonAlphanumericCharacters.
            Assert.AreEqual(MembershipPasswordFormat.Hashed, p.PasswordFormat);
            Assert.IsTrue(p.EnablePasswordReset && p.EnablePasswordRetrieval && p.RequiresQuestionAndAnswer);
            Assert.IsFalse(p.RequiresUniqueEmail);
            Assert.AreEqual(3, p.MaxInvalidPasswordAttempts);
            Assert.AreEqual(10, p.PasswordAttemptWindow);
            Assert.AreEqual(6, p.MinRequiredPasswordLength);
            Assert.AreEqual(1, p.MinRequiredNonAlphanumericCharacters);
            Assert.IsTrue(Provider("Clear").RequiresUniqueEmail);
            Assert.IsFalse(Provider("Clear").RequiresQuestionAndAnswer);
            Assert.AreEqual(MembershipPasswordFormat.Encrypted, Provider("Encrypted").PasswordFormat);
            // The provider reports the code of the context row it reads its settings from.
            Assert.AreEqual("TestEncrypted", ((Dorteza.Account.DortezaMembershipProvider)Provider("Encrypted")).AccountContextCode);
        }

        [TestMethod]
        public void AccountContextEntity_RelatedRowsAndFinders()
        {
            Guid key = (Guid)Create("Encrypted", "Related").ProviderUserKey;
            new RoleCategoryEntity { AccountContextCode = "TestEncrypted", Title = "Editors" }.Save();

            AccountContextEntity ace = AccountContextEntity.Fetch("TestEncrypted");
            Assert.AreEqual("Encrypted users", ace.Title);
            Assert.IsTrue(ace.GetRegisterUserEntities().Any(u => u.UserName == "Related"));
            Assert.IsTrue(ace.GetUserEntities().Any(u => u.UserGuid == key && !u.IsAnonymous));
            Assert.IsTrue(ace.GetUserEntities().All(u => u.AccountContextCode == "TestEncrypted"));
            Assert.AreEqual("Editors", ace.GetRoleCategoryEntities().Single().Title);

            // Three Test contexts exist at this point because TestGone is only added below; only
            // Hashed has RequiresUniqueEmail off, so the raw WHERE clause returns it alone.
            Assert.AreEqual(3, AccountContextEntity.GetAllEntities().Count(c => c.AccountContextCode.StartsWith("Test")));
            Assert.AreEqual("Hashed", AccountContextEntity.SearchEntities("WHERE RequiresUniqueEmail = 0 AND AccountContextCode LIKE 'Test%'").Single().PasswordFormat);
            new AccountContextEntity { AccountContextCode = "TestGone", PasswordFormat = "Clear" }.Save();
            // Delete returns the number of rows removed, here 1.
            Assert.AreEqual(1, AccountContextEntity.Delete("TestGone"));
            Assert.IsNull(AccountContextEntity.Fetch("TestGone"));
        }
    }
}
