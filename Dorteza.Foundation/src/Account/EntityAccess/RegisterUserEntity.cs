/*
 * One registered user of an account context (table RegisterUser): name, password and email data
 * and the membership counters and dates. Fetched by UserGuid, by the unique index
 * UIX_AccountContextCode_LoweredUserName, or by e-mail (unique only when the context's
 * RequiresUniqueEmail is set, so the e-mail index IX_AccountContextCode_LoweredEmail is not unique).
 */
using Dorteza.MiniAccess;

namespace Dorteza.Account.EntityAccess
{
    /// <summary>
    /// Each property keeps one column in a private field, and all setters follow one pattern. A
    /// write to an entity already marked for deletion throws OrMapException. An equal value is
    /// ignored. For an entity that is not new, the old value is passed to ChangePropertyValue under
    /// the field's camel-case name before the field changes. The static methods build WHERE clauses
    /// whose numbered placeholders {0} and {1} match the arguments that follow. The lowered-name
    /// and lowered-email lookups compare against the stored lowered columns, so callers must pass
    /// lower-case text and must keep those columns in step with UserName and Email.
    /// </summary>
    public class RegisterUserEntity : EntityBase<RegisterUserEntity>
    {
        /// <summary>
        /// Guid.Empty until assigned. Fetch uses this value as the key, and UsersInRoles rows refer
        /// to it.
        /// </summary>
        private System.Guid userGuid = System.Guid.Empty;
        /// <summary>
        /// Together with loweredUserName, this forms the pair that
        /// FetchByUIX_AccountContextCode_LoweredUserName and its delete match on.
        /// </summary>
        private string accountContextCode = string.Empty;
        private string userName = string.Empty;
        /// <summary>
        /// Must equal UserName in lower case for the name lookup to find the row. Nothing here
        /// derives it, so code that sets UserName must set this too.
        /// </summary>
        private string loweredUserName = string.Empty;
        /// <summary>
        /// Holds whatever text is assigned; this entity applies no transformation itself.
        /// </summary>
        private string password = string.Empty;
        /// <summary>
        /// Stored alongside password as plain assigned text, independent of it.
        /// </summary>
        private string passwordSalt = string.Empty;
        private string passwordQuestion = string.Empty;
        private string passwordAnswer = string.Empty;
        private string email = string.Empty;
        /// <summary>
        /// Must equal email in lower case for FetchByUIX_AccountContextCode_LoweredEmail to match.
        /// </summary>
        private string loweredEmail = string.Empty;
        private string comment = string.Empty;
        /// <summary>
        /// Defaults to false, so a new entity starts unapproved until set.
        /// </summary>
        private bool isApproved;
        /// <summary>
        /// Defaults to false, so a new entity starts not locked out.
        /// </summary>
        private bool isLockedOut;
        /// <summary>
        /// Every date defaults to DateTime.MaxValue, so a date never assigned reads as MaxValue,
        /// not MinValue.
        /// </summary>
        private System.DateTime createDate = System.DateTime.MaxValue;
        private System.DateTime lastLoginDate = System.DateTime.MaxValue;
        private System.DateTime lastPasswordChangedDate = System.DateTime.MaxValue;
        private System.DateTime lastLockedOutDate = System.DateTime.MaxValue;
        /// <summary>
        /// Counters start at 0 for a new entity.
        /// </summary>
        private int failedPasswordAttemptCount = 0;
        /// <summary>
        /// Like the other dates, this reads as MaxValue until a window is set.
        /// </summary>
        private System.DateTime failedPasswordAttemptWindowStart = System.DateTime.MaxValue;
        private int failedPasswordAnswerAttemptCount = 0;
        private System.DateTime failedPasswordAnswerAttemptWindowStart = System.DateTime.MaxValue;

        /// <summary>
        /// Binds to the AccountAccess.GetInstance() object, the same one the static methods query.
        /// </summary>
        public RegisterUserEntity() : base(AccountAccess.GetInstance())
        {
        }
        #region Properties
        public System.Guid UserGuid
        {
            get
            {
                return userGuid;
            }
            set
            {
                // The IsDelete check comes first, so even assigning the current value throws once
                // the entity is marked for deletion.
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (userGuid != value)
                {
                    // The old value is recorded before the assignment. Example: on a fetched
                    // entity, changing A to B records A under "userGuid" and then stores B;
                    // assigning B again does nothing.
                    if (!IsNew) ChangePropertyValue("userGuid", userGuid);
                    userGuid = value;
                }
            }
        }

        public string AccountContextCode
        {
            get
            {
                return accountContextCode;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (accountContextCode != value)
                {
                    // The key passed is the field name ("accountContextCode"), not the property
                    // name. Every setter here follows that rule.
                    if (!IsNew) ChangePropertyValue("accountContextCode", accountContextCode);
                    accountContextCode = value;
                }
            }
        }

        public string UserName
        {
            get
            {
                return userName;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // String != is ordinal, so changing "Bob" to "bob" counts as a change and is
                // recorded.
                if (userName != value)
                {
                    if (!IsNew) ChangePropertyValue("userName", userName);
                    userName = value;
                }
            }
        }

        public string LoweredUserName
        {
            get
            {
                return loweredUserName;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (loweredUserName != value)
                {
                    // Changing this without UserName, or the reverse, leaves the name lookup out
                    // of step with the displayed name.
                    if (!IsNew) ChangePropertyValue("loweredUserName", loweredUserName);
                    loweredUserName = value;
                }
            }
        }

        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (password != value)
                {
                    // An identical string records nothing, so reassigning the same stored text is
                    // not a change.
                    if (!IsNew) ChangePropertyValue("password", password);
                    password = value;
                }
            }
        }

        public string PasswordSalt
        {
            get
            {
                return passwordSalt;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (passwordSalt != value)
                {
                    // Changes independently of password; a caller replacing one must replace both.
                    if (!IsNew) ChangePropertyValue("passwordSalt", passwordSalt);
                    passwordSalt = value;
                }
            }
        }

        public string PasswordQuestion
        {
            get
            {
                return passwordQuestion;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (passwordQuestion != value)
                {
                    if (!IsNew) ChangePropertyValue("passwordQuestion", passwordQuestion);
                    passwordQuestion = value;
                }
            }
        }

        public string PasswordAnswer
        {
            get
            {
                return passwordAnswer;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (passwordAnswer != value)
                {
                    if (!IsNew) ChangePropertyValue("passwordAnswer", passwordAnswer);
                    passwordAnswer = value;
                }
            }
        }

        public string Email
        {
            get
            {
                return email;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (email != value)
                {
                    // Changing Email does not touch loweredEmail, so the e-mail lookup keeps
                    // matching the old address until LoweredEmail is set as well.
                    if (!IsNew) ChangePropertyValue("email", email);
                    email = value;
                }
            }
        }

        public string LoweredEmail
        {
            get
            {
                return loweredEmail;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (loweredEmail != value)
                {
                    if (!IsNew) ChangePropertyValue("loweredEmail", loweredEmail);
                    loweredEmail = value;
                }
            }
        }

        public string Comment
        {
            get
            {
                return comment;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (comment != value)
                {
                    if (!IsNew) ChangePropertyValue("comment", comment);
                    comment = value;
                }
            }
        }

        public bool IsApproved
        {
            get
            {
                return isApproved;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (isApproved != value)
                {
                    // The old bool is boxed into the value passed to ChangePropertyValue.
                    if (!IsNew) ChangePropertyValue("isApproved", isApproved);
                    isApproved = value;
                }
            }
        }

        public bool IsLockedOut
        {
            get
            {
                return isLockedOut;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (isLockedOut != value)
                {
                    // As with isApproved, only a real flip from false to true or back is recorded.
                    if (!IsNew) ChangePropertyValue("isLockedOut", isLockedOut);
                    isLockedOut = value;
                }
            }
        }

        public System.DateTime CreateDate
        {
            get
            {
                return createDate;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // DateTime != compares ticks only and ignores Kind, so the same instant with a
                // different Kind counts as no change.
                if (createDate != value)
                {
                    if (!IsNew) ChangePropertyValue("createDate", createDate);
                    createDate = value;
                }
            }
        }

        public System.DateTime LastLoginDate
        {
            get
            {
                return lastLoginDate;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (lastLoginDate != value)
                {
                    // Starts at MaxValue, so the first real assignment on a fetched entity records
                    // MaxValue as the old value if the row held it.
                    if (!IsNew) ChangePropertyValue("lastLoginDate", lastLoginDate);
                    lastLoginDate = value;
                }
            }
        }

        public System.DateTime LastPasswordChangedDate
        {
            get
            {
                return lastPasswordChangedDate;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (lastPasswordChangedDate != value)
                {
                    if (!IsNew) ChangePropertyValue("lastPasswordChangedDate", lastPasswordChangedDate);
                    lastPasswordChangedDate = value;
                }
            }
        }

        public System.DateTime LastLockedOutDate
        {
            get
            {
                return lastLockedOutDate;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (lastLockedOutDate != value)
                {
                    if (!IsNew) ChangePropertyValue("lastLockedOutDate", lastLockedOutDate);
                    lastLockedOutDate = value;
                }
            }
        }

        public int FailedPasswordAttemptCount
        {
            get
            {
                return failedPasswordAttemptCount;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (failedPasswordAttemptCount != value)
                {
                    // Assigning the same count again records nothing, so resetting an already-zero
                    // counter does not register as a change.
                    if (!IsNew) ChangePropertyValue("failedPasswordAttemptCount", failedPasswordAttemptCount);
                    failedPasswordAttemptCount = value;
                }
            }
        }

        public System.DateTime FailedPasswordAttemptWindowStart
        {
            get
            {
                return failedPasswordAttemptWindowStart;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (failedPasswordAttemptWindowStart != value)
                {
                    // Together with failedPasswordAttemptCount, this is assigned separately;
                    // neither setter updates the other.
                    if (!IsNew) ChangePropertyValue("failedPasswordAttemptWindowStart", failedPasswordAttemptWindowStart);
                    failedPasswordAttemptWindowStart = value;
                }
            }
        }

        public int FailedPasswordAnswerAttemptCount
        {
            get
            {
                return failedPasswordAnswerAttemptCount;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (failedPasswordAnswerAttemptCount != value)
                {
                    // Kept apart from failedPasswordAttemptCount, with its own window start below.
                    if (!IsNew) ChangePropertyValue("failedPasswordAnswerAttemptCount", failedPasswordAnswerAttemptCount);
                    failedPasswordAnswerAttemptCount = value;
                }
            }
        }

        public System.DateTime FailedPasswordAnswerAttemptWindowStart
        {
            get
            {
                return failedPasswordAnswerAttemptWindowStart;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (failedPasswordAnswerAttemptWindowStart != value)
                {
                    if (!IsNew) ChangePropertyValue("failedPasswordAnswerAttemptWindowStart", failedPasswordAnswerAttemptWindowStart);
                    failedPasswordAnswerAttemptWindowStart = value;
                }
            }
        }
        #endregion
        #region Static Methods
        public static RegisterUserEntity Fetch(System.Guid userGuid)
        {
            // Looks up by primary key; the access method is named FetechEntity.
            return AccountAccess.GetInstance().FetechEntity<RegisterUserEntity>(userGuid);
        }
        public static RegisterUserEntity FetchByUIX_AccountContextCode_LoweredUserName(string accountContextCode, string loweredUserName)
        {
            // Pass the name already lower-cased: "Bob" must be passed as "bob", or nothing
            // matches.
            return AccountAccess.GetInstance().FindEntity<RegisterUserEntity>("WHERE AccountContextCode={0} AND LoweredUserName={1}", accountContextCode, loweredUserName);
        }
        public static int DeleteByUIX_AccountContextCode_LoweredUserName(string accountContextCode, string loweredUserName)
        {
            // Removes rows by condition without loading an entity. The int is whatever
            // DeleteEntities reports.
            return AccountAccess.GetInstance().DeleteEntities<RegisterUserEntity>("WHERE AccountContextCode={0} AND LoweredUserName={1}", accountContextCode, loweredUserName);
        }
        public static RegisterUserEntity FetchByUIX_AccountContextCode_LoweredEmail(string accountContextCode, string loweredEmail)
        {
            // Named UIX, but the e-mail column is unique only when the context requires it. If
            // more than one row matches, still only one entity comes back.
            return AccountAccess.GetInstance().FindEntity<RegisterUserEntity>("WHERE AccountContextCode={0} AND LoweredEmail={1}", accountContextCode, loweredEmail);
        }
        #endregion
    }
}
