/*
 * One user of an account context (table [User]), registered or anonymous, with the time of its
 * last activity. A registered user's RegisterUser row shares its UserGuid.
 */
using Dorteza.MiniAccess;

namespace Dorteza.Account.EntityAccess
{
    /// <summary>
    /// Maps one [User] row. Every setter below follows one pattern: it throws OrMapException once
    /// IsDelete is set, does nothing when the value is unchanged, and, only for an entity that is
    /// not new, hands ChangePropertyValue the field's name and its value before the change.
    /// </summary>
    public class UserEntity : EntityBase<UserEntity>
    {
        private System.Guid userGuid = System.Guid.Empty;
        private string accountContextCode = string.Empty;
        private bool isAnonymous;
        /// <summary>
        /// A new entity keeps DateTime.MaxValue here until LastActivityDate is set; isAnonymous
        /// likewise starts false and userGuid starts as Guid.Empty.
        /// </summary>
        private System.DateTime lastActivityDate = System.DateTime.MaxValue;

        /// <summary>
        /// Binds each instance to AccountAccess.GetInstance(), the same access object that Fetch
        /// uses.
        /// </summary>
        public UserEntity() : base(AccountAccess.GetInstance())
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
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (userGuid != value)
                {
                    // The old value has to be passed before the field is overwritten, because
                    // after the next line it is gone.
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
                    if (!IsNew) ChangePropertyValue("accountContextCode", accountContextCode);
                    accountContextCode = value;
                }
            }
        }

        public bool IsAnonymous
        {
            get
            {
                return isAnonymous;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (isAnonymous != value)
                {
                    if (!IsNew) ChangePropertyValue("isAnonymous", isAnonymous);
                    isAnonymous = value;
                }
            }
        }

        public System.DateTime LastActivityDate
        {
            get
            {
                return lastActivityDate;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (lastActivityDate != value)
                {
                    if (!IsNew) ChangePropertyValue("lastActivityDate", lastActivityDate);
                    lastActivityDate = value;
                }
            }
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// Passes UserGuid as the only key value to FetechEntity on AccountAccess.GetInstance().
        /// </summary>
        public static UserEntity Fetch(System.Guid userGuid)
        {
            return AccountAccess.GetInstance().FetechEntity<UserEntity>(userGuid);
        }
        #endregion
    }
}
