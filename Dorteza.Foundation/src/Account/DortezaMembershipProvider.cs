/*
 * Implements an ASP.NET membership provider whose policy settings (password format, reset and
 * retrieval switches, lockout limits, length rules) are read from an AccountContextEntity on each
 * access. That entity is chosen by a configured context code, or by a role-setter type named in
 * configuration. User data is split between a UserEntity (guid, anonymity, last activity) and a
 * RegisterUserEntity (credentials, approval, lockout counters), looked up by context code plus
 * lowercased user name or email. Passwords go through EncodePassword on write and through
 * CheckPassword or UnEncodePassword on read; all three switch on the context's PasswordFormat
 * string. Initialize must run first, because PasswordFormat and hashing both read the machine key
 * it loads.
 */
using System;
using System.Configuration;
using System.Configuration.Provider;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Security;
using System.Web.Hosting;
using System.Web.Security;
using System.Web.Configuration;
using System.Web.Caching;
using Dorteza.Account.EntityAccess;
using System.Collections.Generic;
using Dorteza.MiniAccess;
using System.Transactions;
using System.Text;

namespace Dorteza.Account
{
    public sealed class DortezaMembershipProvider : MembershipProvider
    {
        /// <summary>
        /// Default context code from the defaultAccountContext setting; it is used only when no
        /// role setter is configured, and stays null if the key is absent.
        /// </summary>
        private String accountContextCode = "";
        /// <summary>
        /// Type name resolved with Type.GetType; when non-empty, its AccountContextCode replaces
        /// the default code on every lookup.
        /// </summary>
        private String accountRoleSetter = "";
        /// <summary>
        /// Length of passwords generated by ResetPassword; fixed here and not read from
        /// configuration.
        /// </summary>
        private int newPasswordLength = 8;
        /// <summary>
        /// Loaded in Initialize; its ValidationKey keys the HMAC used for hashing and decides
        /// whether non-Clear formats are allowed.
        /// </summary>
        private MachineKeySection machineKey;
        /// <summary>
        /// Only stored and returned; no lookup in this class filters by it.
        /// </summary>
        private String _ApplicationName;

        /// <summary>
        /// Fills in a default provider name and description before base.Initialize, which takes the
        /// description from config, then reads the two provider-specific keys and the machine key.
        /// </summary>
        public override void Initialize(string name, NameValueCollection config)
        {
            if (config == null)
                throw new ArgumentNullException("config");
            if (String.IsNullOrEmpty(name))
                name = "DortezaMembershipProvider";
            if (String.IsNullOrEmpty(config["description"]))
            {
                // Remove comes before Add because NameValueCollection.Add appends to an existing
                // key, so an empty description would otherwise be joined with the new one.
                config.Remove("description");
                config.Add("description", "Dorteza Membership provider");
            }
            // Initialize the abstract base class.
            base.Initialize(name, config);
            this.accountContextCode = config["defaultAccountContext"];
            if (!String.IsNullOrEmpty(config["accountRoleSetter"]))
            {
                accountRoleSetter = config["accountRoleSetter"];
            }

            // Opens the configuration of the running application's virtual path, so this needs a
            // hosting environment; outside one the path is not set.
            Configuration cfg = WebConfigurationManager.OpenWebConfiguration(HostingEnvironment.ApplicationVirtualPath);
            machineKey = (MachineKeySection)cfg.GetSection("system.web/machineKey");
        }
        /// <summary>
        /// Falls back to the default for null or empty input, e.g. ("", "8") gives "8" and ("12",
        /// "8") gives "12".
        /// </summary>
        private String GetConfigValue(String configValue, String defaultValue)
        {
            if (String.IsNullOrEmpty(configValue))
                return defaultValue;
            return configValue;
        }

        /// <summary>
        /// Reports the resolved context, so with a role setter it can change between calls; setting
        /// always throws NotSupportedException.
        /// </summary>
        public string AccountContextCode
        {
            get
            {
                return GetAccountContext().AccountContextCode;
            }
            set
            {
                throw new NotSupportedException("MemebershipProvider.AccountContextName属性 不支持set操作。");
            }
        }

        /// <summary>
        /// With a role setter configured, a new instance is created by reflection on every call and
        /// its code wins over the default. No result is kept in a field, so each property read and
        /// each helper call performs a fresh AccountContextEntity.Fetch.
        /// </summary>
        private AccountContextEntity GetAccountContext()
        {
            String contextCode = accountContextCode;
            if (!String.IsNullOrEmpty(accountRoleSetter))
            {
                IAccountRoleSetter setter = Activator.CreateInstance(Type.GetType(accountRoleSetter)) as IAccountRoleSetter;
                contextCode = setter.AccountContextCode;
            }
            return AccountContextEntity.Fetch(contextCode);
        }

        public override String ApplicationName
        {
            get
            {
                return _ApplicationName;
            }
            set
            {
                _ApplicationName = value;
            }
        }

        /// <summary>
        /// These policy properties pass the stored context's values straight through on each read.
        /// </summary>
        public override Boolean EnablePasswordReset
        {
            get
            {
                return GetAccountContext().EnablePasswordReset;
            }
        }

        public override Boolean EnablePasswordRetrieval
        {
            get
            {
                return GetAccountContext().EnablePasswordRetrieval;
            }
        }

        public override Boolean RequiresQuestionAndAnswer
        {
            get
            {
                return GetAccountContext().RequiresQuestionAndAnswer;
            }
        }

        public override Boolean RequiresUniqueEmail
        {
            get
            {
                return GetAccountContext().RequiresUniqueEmail;
            }
        }
        /// <summary>
        /// Also the lockout threshold for both failure counters below, shared between password and
        /// answer failures.
        /// </summary>
        public override int MaxInvalidPasswordAttempts
        {
            get
            {
                return GetAccountContext().MaxInvalidPasswordAttempts;
            }
        }
        /// <summary>
        /// Read as minutes: the failure helpers add it to the window start with AddMinutes.
        /// </summary>
        public override int PasswordAttemptWindow
        {
            get
            {
                return GetAccountContext().PasswordAttemptWindow;
            }
        }

        /// <summary>
        /// Parses the stored string into the enum; Enum.Parse is case-sensitive here and throws
        /// ArgumentException for a name such as "hashed".
        /// </summary>
        public override MembershipPasswordFormat PasswordFormat
        {
            get
            {
                MembershipPasswordFormat format = (MembershipPasswordFormat)Enum.Parse(typeof(MembershipPasswordFormat), GetAccountContext().PasswordFormat);
                if (machineKey.ValidationKey.Contains("AutoGenerate"))
                    if (format != MembershipPasswordFormat.Clear)
                        throw new ProviderException("Hashed or Encrypted passwords are not supported with auto-generated keys.");
                return format;
            }
        }

        /// <summary>
        /// Maps to the context's MinRequiredPasswordSymbols; ResetPassword passes it to the
        /// password generator.
        /// </summary>
        public override int MinRequiredNonAlphanumericCharacters
        {
            get
            {
                return GetAccountContext().MinRequiredPasswordSymbols;
            }
        }

        public override int MinRequiredPasswordLength
        {
            get
            {
                return GetAccountContext().MinRequiredPasswordLength;
            }
        }

        public override string PasswordStrengthRegularExpression
        {
            get
            {
                return GetAccountContext().PasswordStrengthRegularExpression;
            }
        }

        /// <summary>
        /// Returns false without an exception when the old password fails; that failure goes
        /// through ValidateUser, so it also counts toward lockout.
        /// </summary>
        public override bool ChangePassword(string username, string oldPwd, string newPwd)
        {
            if (!ValidateUser(username, oldPwd))
                return false;

            var args = new ValidatePasswordEventArgs(username, newPwd, true);

            // Raises the ValidatingPassword event, whose handlers may set Cancel and supply
            // FailureInformation.
            OnValidatingPassword(args);

            if (args.Cancel)
            {
                if (args.FailureInformation != null)
                    throw args.FailureInformation;
                throw new MembershipPasswordException("Change password canceled due to new password validation failure.");
            }
            // Fetched again after ValidateUser, which saved its own copy of the record with a new
            // LastLoginDate.
            RegisterUserEntity rue = RegisterUserEntity.FetchByUIX_AccountContextCode_LoweredUserName(GetAccountContext().AccountContextCode, username.ToLower());
            rue.Password = EncodePassword(newPwd);
            rue.LastPasswordChangedDate = DateTime.Now;
            // Success requires Save to report exactly one affected record.
            if (rue.Save() == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The answer is encoded with the same format as passwords, so CheckPassword can compare
        /// answers the same way it compares passwords.
        /// </summary>
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPwdQuestion, string newPwdAnswer)
        {
            if (!ValidateUser(username, password))
                return false;
            RegisterUserEntity rue = RegisterUserEntity.FetchByUIX_AccountContextCode_LoweredUserName(GetAccountContext().AccountContextCode, username.ToLower());
            rue.PasswordQuestion = newPwdQuestion;
            rue.PasswordAnswer = EncodePassword(newPwdAnswer);
            if (rue.Save() == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks run in a fixed order: validation event, duplicate email (only when
        /// RequiresUniqueEmail), duplicate name, key type. The first failure sets status and
        /// returns null. Email must be non-null when unique emails are required, since it is
        /// lowercased.
        /// </summary>
        public override MembershipUser CreateUser(String username,
                                                      String password,
                                                      String email,
                                                      String passwordQuestion,
                                                      String passwordAnswer,
                                                      Boolean isApproved,
                                                      Object providerUserKey,
                                                      out MembershipCreateStatus status)
        {
            var args = new ValidatePasswordEventArgs(username, password, true);
            OnValidatingPassword(args);

            if (args.Cancel)
            {
                status = MembershipCreateStatus.InvalidPassword;
                return null;
            }

            if (RequiresUniqueEmail
                && RegisterUserEntity.FetchByUIX_AccountContextCode_LoweredEmail(GetAccountContext().AccountContextCode, email.ToLower()) != null)
            {
                status = MembershipCreateStatus.DuplicateEmail;
                return null;
            }

            if (RegisterUserEntity.FetchByUIX_AccountContextCode_LoweredUserName(GetAccountContext().AccountContextCode, username.ToLower()) != null)
            {
                status = MembershipCreateStatus.DuplicateUserName;
                return null;
            }

            // A null key gets a fresh Guid; any non-Guid key is rejected rather than converted.
            if (providerUserKey == null)
            {
                providerUserKey = Guid.NewGuid();
            }
            else
            {
                if (!(providerUserKey is Guid))
                {
                    status = MembershipCreateStatus.InvalidProviderUserKey;
                    return null;
                }
            }
            try
            {

                // A null password or answer is stored as null instead of being encoded.
                CreateRegisterUser(username,
                                   password == null ? null : EncodePassword(password),
                                   email, passwordQuestion,
                                   passwordAnswer == null ? null : EncodePassword(passwordAnswer),
                                   isApproved, ((Guid)providerUserKey));
            }
            catch (SecurityException)
            {
                // CreateRegisterUser wraps transaction failures in SecurityException, which
                // surfaces here as UserRejected; other exceptions propagate.
                status = MembershipCreateStatus.UserRejected;
                return null;
            }

            status = MembershipCreateStatus.Success;

            // Re-reads the stored user with userIsOnline false, so creation does not also touch
            // the activity date.
            return GetUser(username, false);
        }

        /// <summary>
        /// An existing UserEntity with the same guid is reused and marked non-anonymous; otherwise
        /// a new one is created in the current context. Both records are saved inside one
        /// TransactionScope, so unless Complete is reached neither save is committed.
        /// </summary>
        private void CreateRegisterUser(string username, string encodedPassword, string email, string passwordQuestion, string encodedPasswordAnswer, bool isApproved, Guid userGuid)
        {
            UserEntity ue = UserEntity.Fetch(userGuid);
            if (ue == null)
            {
                ue = new UserEntity();
                ue.AccountContextCode = GetAccountContext().AccountContextCode;
                ue.UserGuid = userGuid;
            }
            ue.IsAnonymous = false;
            ue.LastActivityDate = DateTime.Now;

            RegisterUserEntity rue = new RegisterUserEntity();
            rue.AccountContextCode = GetAccountContext().AccountContextCode;
            rue.UserGuid = userGuid;
            rue.UserName = username;
            rue.LoweredUserName = username.ToLower();
            rue.Password = encodedPassword;
            rue.Email = email;
            // Null email is allowed here and gives a null lowered email.
            rue.LoweredEmail = email?.ToLower();
            rue.PasswordQuestion = passwordQuestion;
            rue.PasswordAnswer = encodedPasswordAnswer;
            rue.IsApproved = isApproved;
            rue.Comment = "";
            rue.CreateDate = DateTime.Now;
            rue.LastPasswordChangedDate = DateTime.Now;
            rue.IsLockedOut = false;
            // Set to now even though the user is not locked, so the date is never left unset.
            rue.LastLockedOutDate = DateTime.Now;

            rue.FailedPasswordAttemptCount = 0;
            rue.FailedPasswordAttemptWindowStart = DateTime.Now;
            rue.FailedPasswordAnswerAttemptCount = 0;
            rue.FailedPasswordAnswerAttemptWindowStart = DateTime.Now;
            rue.LastLoginDate = DateTime.Now;

            rue.PasswordSalt = "s";
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    ue.Save();
                    rue.Save();
                    ts.Complete();
                }
            }
            catch (TransactionException te)
            {
                // Rethrown as SecurityException so CreateUser can map it to UserRejected.
                throw new SecurityException("创建用户" + userGuid.ToString() + "失败", te);
            }
        }

        public override Boolean DeleteUser(String username, Boolean deleteAllRelatedData)
        {
            // Only the registration record matching the context and lowered name is deleted; true
            // when the delete reports a nonzero count.
            return RegisterUserEntity.DeleteByUIX_AccountContextCode_LoweredUserName(GetAccountContext().AccountContextCode, username.ToLower()) != 0;
        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            // Fetches every registration in the context, then pages in memory with
            // PageFromEntities.
            AccountContextEntity ace = AccountContextEntity.Fetch(GetAccountContext().AccountContextCode);
            IList<RegisterUserEntity> allUsers = ace.GetRegisterUserEntities();
            IList<RegisterUserEntity> queryUsers = PageFromEntities<RegisterUserEntity>(allUsers, pageIndex, pageSize, out totalRecords);
            MembershipUserCollection muc = new MembershipUserCollection();
            foreach (RegisterUserEntity rue in queryUsers)
            {
                muc.Add(GetMembershipUser(rue));
            }
            return muc;
        }

        /// <summary>
        /// Counts UserEntity records active within Membership.UserIsOnlineTimeWindow minutes: with
        /// a 15-minute window at 10:30, activity since 10:15 counts. The query has no context
        /// condition, so users of every context are counted. The cutoff is formatted into SQL with
        /// the current culture's DateTime text.
        /// </summary>
        public override int GetNumberOfUsersOnline()
        {
            TimeSpan onlineSpan = new TimeSpan(0, Membership.UserIsOnlineTimeWindow, 0);
            DateTime compareTime = DateTime.Now.Subtract(onlineSpan);
            IList<UserEntity> users = AccountAccess.GetInstance().SearchEntities<UserEntity>("WHERE LastActivityDate >= '"
                + compareTime + "'");
            return users.Count;
        }

        /// <summary>
        /// Checks run in order: retrieval enabled, format not Hashed, user exists, not locked,
        /// answer correct. A Clear password is returned as stored; an Encrypted one is decrypted
        /// first.
        /// </summary>
        public override String GetPassword(String username, String answer)
        {
            if (!GetAccountContext().EnablePasswordRetrieval)
            {
                throw new ProviderException("Password Retrieval Not Enabled.");
            }
            if (GetAccountContext().PasswordFormat == "Hashed")
            {
                throw new ProviderException("Cannot retrieve Hashed passwords.");
            }

            RegisterUserEntity rue = GetUserByName(username);
            if (rue == null)
                throw new MembershipPasswordException("无效的用户名：" + username);
            if (rue.IsLockedOut)
                throw new MembershipPasswordException("The supplied user is locked out.");
            String password = rue.Password;
            if (GetAccountContext().RequiresQuestionAndAnswer
                && !CheckPassword(answer, rue.PasswordAnswer))
            {
                // A wrong answer counts toward the answer-failure lockout before the exception is
                // thrown.
                UpdatePasswordAnswerFailureCount(username);
                throw new MembershipPasswordException("Incorrect password answer.");
            }
            if (GetAccountContext().PasswordFormat == "Encrypted")
            {
                password = UnEncodePassword(rue.Password);
            }
            return password;
        }

        /// <summary>
        /// When userIsOnline is true, the activity date is written to the matching UserEntity
        /// before the result is built.
        /// </summary>
        public override MembershipUser GetUser(string username, Boolean userIsOnline)
        {
            RegisterUserEntity rue = GetUserByName(username);
            if (rue != null)
            {
                if (userIsOnline)
                {
                    UserEntity ue = UserEntity.Fetch(rue.UserGuid);
                    ue.LastActivityDate = DateTime.Now;
                    ue.Save();
                }

                return GetMembershipUser(rue);
            }
            return null;
        }

        public override MembershipUser GetUser(object providerUserKey, Boolean userIsOnline)
        {
            // The key must be a boxed Guid: other types throw InvalidCastException and null throws
            // NullReferenceException. This lookup is not limited to the current context.
            RegisterUserEntity rue = RegisterUserEntity.Fetch((Guid)providerUserKey);
            if (rue != null)
            {
                if (userIsOnline)
                {
                    UserEntity ue = UserEntity.Fetch(rue.UserGuid);
                    ue.LastActivityDate = DateTime.Now;
                    ue.Save();
                }

                return GetMembershipUser(rue);
            }
            return null;
        }

        /// <summary>
        /// Uses this.Name as the provider name. Last activity comes from the matching UserEntity,
        /// so that record must exist for every registration passed in.
        /// </summary>
        private MembershipUser GetMembershipUser(RegisterUserEntity rue)
        {
            return new MembershipUser(this.Name,
                                      rue.UserName,
                                      rue.UserGuid,
                                      rue.Email,
                                      rue.PasswordQuestion,
                                      rue.Comment,
                                      rue.IsApproved,
                                      rue.IsLockedOut,
                                      rue.CreateDate,
                                      rue.LastLoginDate,
                                      UserEntity.Fetch(rue.UserGuid).LastActivityDate,
                                      rue.LastPasswordChangedDate,
                                      rue.LastLockedOutDate);
        }

        /// <summary>
        /// Throws for an unknown name; otherwise clears the lock and both failure counters and
        /// stamps LastLockedOutDate with the unlock time.
        /// </summary>
        public override Boolean UnlockUser(String username)
        {
            RegisterUserEntity rue = GetUserByName(username);
            if (rue == null)
            {
                throw new ProviderException("无效的用户名称：" + username);
            }
            rue.IsLockedOut = false;
            rue.FailedPasswordAttemptCount = 0;
            rue.FailedPasswordAnswerAttemptCount = 0;
            rue.LastLockedOutDate = DateTime.Now;
            return rue.Save() == 1;
        }

        public override String GetUserNameByEmail(String email)
        {
            // Returns null when no registration has that lowered email; a null email throws in
            // GetUserByEmail.
            RegisterUserEntity rue = GetUserByEmail(email);
            if (rue == null)
                return null;
            return rue.UserName;
        }

        /// <summary>
        /// A missing answer counts as a failed answer and throws before a password is generated.
        /// The generated password then passes through the validation event before the user record
        /// is even looked up.
        /// </summary>
        public override string ResetPassword(string username, string answer)
        {
            if (!GetAccountContext().EnablePasswordReset)
            {
                throw new NotSupportedException("Password reset is not enabled.");
            }
            if (answer == null && GetAccountContext().RequiresQuestionAndAnswer)
            {
                UpdatePasswordAnswerFailureCount(username);
                throw new ProviderException("Password answer required for password reset.");
            }

            // GeneratePassword throws ArgumentException when the non-alphanumeric count exceeds
            // the length, so a context requiring more than 8 symbols makes every reset fail here.
            string newPassword = System.Web.Security.Membership.GeneratePassword(newPasswordLength, MinRequiredNonAlphanumericCharacters);
            var args = new ValidatePasswordEventArgs(username, newPassword, true);

            OnValidatingPassword(args);

            if (args.Cancel)
            {
                if (args.FailureInformation != null)
                    throw args.FailureInformation;
                throw new MembershipPasswordException("Reset password canceled due to password validation failure.");
            }

            RegisterUserEntity rue = GetUserByName(username);
            if (rue == null)
                throw new MembershipPasswordException("The supplied user name is not found.");
            if (rue.IsLockedOut)
                throw new MembershipPasswordException("The supplied user is locked out.");
            if (GetAccountContext().RequiresQuestionAndAnswer
                && !CheckPassword(answer, rue.PasswordAnswer))
            {
                UpdatePasswordAnswerFailureCount(username);
                throw new MembershipPasswordException("Incorrect password answer.");
            }
            rue.Password = EncodePassword(newPassword);
            rue.LastPasswordChangedDate = DateTime.Now;

            // A zero result means nothing was written, and the generated password is not returned.
            if (rue.Save() == 0)
            {
                throw new MembershipPasswordException("User not found, or user is locked out. Password not Reset.");
            }
            return newPassword;
        }

        /// <summary>
        /// Copies only email, comment and approval from the given user; password, lock state and
        /// dates are untouched. No uniqueness check is made on the new email, and the user must
        /// already exist.
        /// </summary>
        public override void UpdateUser(MembershipUser user)
        {
            RegisterUserEntity rue = GetUserByName(user.UserName);
            rue.Email = user.Email;
            rue.LoweredEmail = user.Email?.ToLower();
            rue.Comment = user.Comment;
            rue.IsApproved = user.IsApproved;
            rue.Save();
        }

        /// <summary>
        /// Unknown, locked or unapproved users return false without touching any counter. A correct
        /// password updates LastLoginDate; a wrong one counts toward lockout.
        /// </summary>
        public override Boolean ValidateUser(String username, String password)
        {
            RegisterUserEntity rue = GetUserByName(username);
            if (rue == null)
                return false;
            if (rue.IsLockedOut || !rue.IsApproved)
                return false;
            if (CheckPassword(password, rue.Password))
            {
                rue.LastLoginDate = DateTime.Now;
                rue.Save();
                return true;
            }
            else
            {
                UpdatePasswordFailureCount(username);
                return false;
            }
        }

        //
        // Helper methods
        //
        private void UpdatePasswordFailureCount(String username)
        {
            // Works as a fixed window. If the count is 0, or more than PasswordAttemptWindow
            // minutes have passed since the window start, counting restarts at 1 with a new start.
            // Otherwise the count grows, and the user is locked once it reaches
            // MaxInvalidPasswordAttempts. Example with max 5 and window 10: failures at 10:00,
            // 10:02, 10:04, 10:06 and 10:08 give count 5 and lock; a failure at 10:11 after the
            // first restarts at 1.
            RegisterUserEntity rue = GetUserByName(username);
            DateTime windowStart = rue.FailedPasswordAttemptWindowStart.AddMinutes(PasswordAttemptWindow);
            if (rue.FailedPasswordAttemptCount == 0 || DateTime.Now > windowStart)
            {
                rue.FailedPasswordAttemptCount = 1;
                rue.FailedPasswordAttemptWindowStart = DateTime.Now;
                if (rue.Save() == 0)
                    throw new ProviderException("Unable to update password failure count and window start.");
            }
            else
            {
                // The window start is not moved on increments, so the window is measured from the
                // first failure.
                if (++rue.FailedPasswordAttemptCount >= GetAccountContext().MaxInvalidPasswordAttempts)
                {
                    rue.IsLockedOut = true;
                    rue.LastLockedOutDate = DateTime.Now;
                    if (rue.Save() == 0)
                        throw new ProviderException("Unable to lock out user.");
                }
                else
                {
                    if (rue.Save() == 0)
                        throw new ProviderException("Unable to update failure count.");
                }
            }
        }

        private void UpdatePasswordAnswerFailureCount(String username)
        {
            // Same scheme as the password counter but with its own count and start, while sharing
            // the same window length and maximum.
            RegisterUserEntity rue = GetUserByName(username);
            DateTime windowStart = rue.FailedPasswordAnswerAttemptWindowStart.AddMinutes(GetAccountContext().PasswordAttemptWindow);
            if (rue.FailedPasswordAnswerAttemptCount == 0 || DateTime.Now > windowStart)
            {
                rue.FailedPasswordAnswerAttemptCount = 1;
                rue.FailedPasswordAnswerAttemptWindowStart = DateTime.Now;
                if (rue.Save() == 0)
                    throw new ProviderException("Unable to update password failure count and window start.");
            }
            else
            {
                if (++rue.FailedPasswordAnswerAttemptCount >= GetAccountContext().MaxInvalidPasswordAttempts)
                {
                    rue.IsLockedOut = true;
                    rue.LastLockedOutDate = DateTime.Now;
                    if (rue.Save() == 0)
                        throw new ProviderException("Unable to lock out user.");
                }
                else
                {
                    if (rue.Save() == 0)
                        throw new ProviderException("Unable to update failure count.");
                }
            }
        }
        /// <summary>
        /// For Encrypted, the stored value is decrypted and compared as plain text. For Hashed, the
        /// supplied value is hashed and compared with the stored hash. Any other format compares
        /// both values unchanged. The comparison is ordinal and case-sensitive.
        /// </summary>
        private Boolean CheckPassword(String password, String dbpassword)
        {
            String suppliedPassword = password;
            String storedPassword = dbpassword;

            switch ((this.GetAccountContext().PasswordFormat))
            {
                case "Encrypted":
                    storedPassword = UnEncodePassword(dbpassword);
                    break;

                case "Hashed":
                    suppliedPassword = EncodePassword(password);
                    break;

                default:
                    break;
            }
            if (suppliedPassword == storedPassword)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// The text is turned into UTF-16 bytes and the result is stored as Base64. Encrypted uses
        /// the base class's machine-key encryption; Hashed uses HMACSHA1 keyed by the validation
        /// key. The hash is repeatable for the same input, which CheckPassword needs.
        /// </summary>
        private String EncodePassword(String password)
        {
            String encodedPassword = password;
            switch ((GetAccountContext().PasswordFormat))
            {
                case "Clear":
                    break;

                case "Encrypted":
                    encodedPassword =
                      Convert.ToBase64String(EncryptPassword(System.Text.Encoding.Unicode.GetBytes(password)));
                    break;

                case "Hashed":
                    // The parameterless constructor creates a random key; the next line replaces
                    // it, so equal passwords give equal hashes.
                    HMACSHA1 hash = new HMACSHA1();
                    hash.Key = HexToByte(machineKey.ValidationKey);
                    encodedPassword =
                      Convert.ToBase64String(hash.ComputeHash(System.Text.Encoding.Unicode.GetBytes(password)));
                    break;

                default:
                    throw new ProviderException("Unsupported password format.");
            }

            return encodedPassword;
        }
        /// <summary>
        /// Inverse of EncodePassword: Clear passes through, Encrypted is decrypted from Base64 back
        /// to UTF-16 text, and Hashed cannot be reversed, so it throws.
        /// </summary>
        private String UnEncodePassword(String encodedPassword)
        {
            String password = encodedPassword;
            switch (GetAccountContext().PasswordFormat)
            {
                case "Clear":
                    break;

                case "Encrypted":
                    password =
                      System.Text.Encoding.Unicode.GetString(DecryptPassword(Convert.FromBase64String(password)));
                    break;

                case "Hashed":
                    throw new ProviderException("Cannot unencode a hashed password.");

                default:
                    throw new ProviderException("Unsupported password format.");
            }
            return password;
        }

        /// <summary>
        /// Reads two hex digits per byte: "0A1F" gives {0x0A, 0x1F}. With an odd length the last
        /// digit is dropped, and non-hex characters throw FormatException.
        /// </summary>
        private byte[] HexToByte(string hexString)
        {
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a SQL string literal: O'Neil becomes
        /// O''Neil. Null stays null, and concatenating null adds nothing.
        /// </summary>
        private static String EscapeSqlLiteral(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Substring match on UserName. Only quotes are escaped, so % and _ in the input still act
        /// as wildcards. Case sensitivity follows the database collation, since the original-case
        /// column is searched.
        /// </summary>
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            AccountAccess access = AccountAccess.GetInstance();
            IList<RegisterUserEntity> users = access.SearchEntities<RegisterUserEntity>("WHERE AccountContextCode='"
                + EscapeSqlLiteral(GetAccountContext().AccountContextCode)
                + "' AND UserName LIKE '%" + EscapeSqlLiteral(usernameToMatch) + "%'");
            IList<RegisterUserEntity> queryUsers = PageFromEntities<RegisterUserEntity>(users, pageIndex, pageSize, out totalRecords);
            MembershipUserCollection muc = new MembershipUserCollection();
            foreach (RegisterUserEntity rue in queryUsers)
            {
                muc.Add(GetMembershipUser(rue));
            }
            return muc;
        }

        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            AccountAccess access = AccountAccess.GetInstance();
            // Same substring search as FindUsersByName, applied to the stored Email column.
            IList<RegisterUserEntity> users = access.SearchEntities<RegisterUserEntity>("WHERE AccountContextCode='"
                + EscapeSqlLiteral(GetAccountContext().AccountContextCode)
                + "' AND Email LIKE '%" + EscapeSqlLiteral(emailToMatch) + "%'");
            IList<RegisterUserEntity> queryUsers = PageFromEntities<RegisterUserEntity>(users, pageIndex, pageSize, out totalRecords);
            MembershipUserCollection muc = new MembershipUserCollection();
            foreach (RegisterUserEntity rue in queryUsers)
            {
                muc.Add(GetMembershipUser(rue));
            }
            return muc;
        }

        /// <summary>
        /// pageIndex is zero-based: 25 entities with pageIndex 2 and pageSize 10 keep indexes 20 to
        /// 24, five items, with totalRecords 25. A pageSize of 0 or a page past the end gives an
        /// empty list.
        /// </summary>
        private static IList<TEntity> PageFromEntities<TEntity>(IList<TEntity> entities, int pageIndex, int pageSize, out int totalRecords)
        {
            IList<TEntity> page = new List<TEntity>();

            totalRecords = entities.Count;

            for (int i = 0; i < totalRecords; i++)
            {
                if ((i >= pageIndex * pageSize && i < (pageIndex + 1) * pageSize)) page.Add(entities[i]);
            }

            return page;
        }
        /// <summary>
        /// Lowercases with the current culture, matching how CreateRegisterUser stores
        /// LoweredUserName; a null name throws NullReferenceException.
        /// </summary>
        private RegisterUserEntity GetUserByName(String username)
        {
            return RegisterUserEntity.FetchByUIX_AccountContextCode_LoweredUserName(GetAccountContext().AccountContextCode, username.ToLower());
        }

        private RegisterUserEntity GetUserByEmail(String email)
        {
            // Same pattern for email, so lookups only find records whose LoweredEmail was stored
            // in lowercase.
            return RegisterUserEntity.FetchByUIX_AccountContextCode_LoweredEmail(GetAccountContext().AccountContextCode, email.ToLower());
        }

    }
}
