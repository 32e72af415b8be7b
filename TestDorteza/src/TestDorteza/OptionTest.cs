/*
 * Tests how an option value is resolved from three sources: the initial values declared in
 * settings.xml, a system-wide row and a per-user row. A user's own copy wins over the system copy,
 * and the system copy wins over the initial value. The second test first ensures its account
 * context and user exist and deletes their option rows, then runs inside WebHost.Run so that a
 * request and a signed-in user are present. Each assertion relies on what the preceding Save,
 * SaveSystem, Reset, Delete or ResetSystem left in the tables, so the steps cannot be reordered.
 */
using System;
using System.Web.Security;
using Dorteza.Account.EntityAccess;
using Dorteza.HostServer;
using Dorteza.Setting;
using Dorteza.Setting.EntityAccess;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestDorteza
{
    /// <summary>
    /// Initial option values from settings.xml, and OptionData's system and per-user copies of the
    /// option "demo" that it declares, for a signed-in user of the default membership provider.
    /// </summary>
    [TestClass]
    public class OptionTest
    {
        /// <summary>
        /// Returns null for a null option, so a missing value fails an AreEqual instead of throwing
        /// in the cast.
        /// </summary>
        static string One(OptionData option) { return option == null ? null : ((OptionDemo)option).OneProperty; }

        [TestMethod]
        public void InitialSettings_FromSettingsXml()
        {
            OptionDemo initial = InitialSettings.Instance.GetInitialValue<OptionDemo>("demo");
            Assert.AreEqual("initial value", initial.OneProperty);
            // The non-generic overload returns the OptionData base type, which One casts back to
            // read the property.
            Assert.AreEqual("initial value", One(OptionData.GetInitialValue("demo")), "asked for as the base type");
            // A name that settings.xml does not declare yields null, not an exception.
            Assert.IsNull(OptionData.GetInitialValue("undeclared"));
        }

        [TestMethod]
        public void OptionData_UserThenSystemThenInitial()
        {
            // Created only when missing, so repeated runs reuse the same account context.
            if (AccountContextEntity.Fetch("TestClear") == null)
                new AccountContextEntity { AccountContextCode = "TestClear", PasswordFormat = "Clear", MaxInvalidPasswordAttempts = 3, PasswordAttemptWindow = 10 }.Save();
            // Fetching before creating lets the user survive from one run to the next.
            MembershipUser user = Membership.GetUser("OptionUser") ?? Membership.CreateUser("OptionUser", "pass#OptionUser", "optionuser@example.com");
            // No rows for the option yet.
            SettingAccess.GetInstance().DeleteEntities<UserSettingEntity>("WHERE UserGuid = {0}", user.ProviderUserKey);
            // With both the user's rows and the system row for "demo" under the current ware
            // removed, the option starts from its initial value.
            SettingAccess.GetInstance().DeleteEntities<SettingEntity>("WHERE WareName = {0} AND Name = {1}", SiteWare.Current.Ware.WareName, "demo");

            WebHost.Run("http://localhost/site/", "OptionUser", () =>
            {
                // Inside the host, GetUser with no arguments returns the signed-in OptionUser.
                Guid userGuid = (Guid)Membership.GetUser().ProviderUserKey;
                var option = new OptionDemo("demo");
                // No rows exist yet, so the user's current option falls back to the initial value.
                var mine = (OptionDemo)option.CurrentOption();
                Assert.AreEqual("initial value", mine.OneProperty);
                mine.OneProperty = "mine";
                mine.Save();
                Assert.AreEqual("initial value", One(option.FetchSystem()), "a new system row holds the initial value");
                Assert.AreEqual("initial value", One(option.CurrentOption(Guid.NewGuid())), "another user");
                Assert.AreEqual("initial value", One(OptionData.GetInitialValue("demo")), "the defaults, as anonymous requests read them");
                Assert.AreEqual("mine", One(option.CurrentOption()));
                // A separate instance saved with SaveSystem changes only the system value: the
                // user who saved "mine" keeps it, while any other guid now sees "system".
                new OptionDemo("demo") { OneProperty = "system" }.SaveSystem();
                Assert.AreEqual("mine", One(option.CurrentOption(userGuid)));
                Assert.AreEqual("system", One(option.CurrentOption(Guid.NewGuid())), "another user");

                // Reset overwrites the user's copy with the system value rather than removing the
                // row.
                option.Reset();
                Assert.AreEqual("system", One(option.Fetch(userGuid)), "the user's copy now holds the system value");
                // Delete removes the user's row, so Fetch gives null and CurrentOption falls back
                // to the system value.
                option.Delete();
                Assert.IsNull(option.Fetch());
                Assert.AreEqual("system", One(option.CurrentOption()));
                // ResetSystem returns the system value to the initial one, and with no user row
                // that is what CurrentOption yields.
                option.ResetSystem();
                Assert.AreEqual("initial value", One(option.CurrentOption()));
            });
        }
    }
}
