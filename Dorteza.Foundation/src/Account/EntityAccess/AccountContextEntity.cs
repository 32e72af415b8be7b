/*
 * Holds one account context's settings in fields behind change-tracked properties, built on
 * EntityBase and bound to the shared AccountAccess instance. Every setter follows the same
 * pattern. It refuses the change if the entity is marked deleted and does nothing if the value is
 * unchanged. Otherwise it passes the old value to ChangePropertyValue, but only for entities that
 * are not new, and then stores the new value. The recorded keys are the lowercase field names, not
 * the property names, and fields start at empty strings, zero or false, so a fresh entity holds no
 * nulls until a caller assigns one.
 */
using Dorteza.MiniAccess;

namespace Dorteza.Account.EntityAccess
{
public partial class AccountContextEntity : EntityBase<AccountContextEntity>
    {
        /// <summary>
        /// Binds this entity to the same AccountAccess instance that the static Fetch, Delete and
        /// search methods use.
        /// </summary>
        public AccountContextEntity():base(AccountAccess.GetInstance())
        {
         
        }
        #region 属性
        /// <summary>
        /// Its field supplies the code for the user, registered-user and role-category lookups, and
        /// changing it is tracked like any other property.
        /// </summary>
        public string AccountContextCode
        {
            get
            {
                return accountContextCode;
            }
            set
            {
                // This check runs before the equality test, so even assigning the current value to
                // a deleted entity throws OrMapException.
                if (this.IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // String != compares contents, so assigning an equal string held in a different
                // instance records nothing.
                if (this.accountContextCode != value)
                {
                    // New entities record no prior value, while loaded ones pass the old value
                    // under the field name before it is overwritten.
                    if ( !this.IsNew) 
                        this.ChangePropertyValue("accountContextCode", this.accountContextCode );
                    // This assignment comes after ChangePropertyValue so that the recorded value
                    // is the one being replaced.
                    this.accountContextCode = value;
                } 
            }
        }

        public bool EnablePasswordRetrieval
        {
            get
            {
                return enablePasswordRetrieval;
            }
            set
            {
                if (this.IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // For a loaded entity holding false, setting true records false under
                // enablePasswordRetrieval and then stores true, while setting false again changes
                // nothing.
                if (this.enablePasswordRetrieval != value)
                {
                    if ( !this.IsNew) 
                        this.ChangePropertyValue("enablePasswordRetrieval", this.enablePasswordRetrieval );
                    this.enablePasswordRetrieval = value;
                } 
            }
        }

        public bool EnablePasswordReset
        {
            get
            {
                return enablePasswordReset;
            }
            set
            {
                if (this.IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // Setting true and then back to false makes two ChangePropertyValue calls, and the
                // second one passes true, the value it just replaced.
                if (this.enablePasswordReset != value)
                {
                    if ( !this.IsNew) 
                        this.ChangePropertyValue("enablePasswordReset", this.enablePasswordReset );
                    this.enablePasswordReset = value;
                } 
            }
        }

        public bool RequiresQuestionAndAnswer
        {
            get
            {
                return requiresQuestionAndAnswer;
            }
            set
            {
                if (this.IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (this.requiresQuestionAndAnswer != value)
                {
                    if ( !this.IsNew) 
                        this.ChangePropertyValue("requiresQuestionAndAnswer", this.requiresQuestionAndAnswer );
                    this.requiresQuestionAndAnswer = value;
                } 
            }
        }

        public bool RequiresUniqueEmail
        {
            get
            {
                return requiresUniqueEmail;
            }
            set
            {
                if (this.IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (this.requiresUniqueEmail != value)
                {
                    if ( !this.IsNew) 
                        this.ChangePropertyValue("requiresUniqueEmail", this.requiresUniqueEmail );
                    this.requiresUniqueEmail = value;
                } 
            }
        }

        public string PasswordFormat
        {
            get
            {
                return passwordFormat;
            }
            set
            {
                if (this.IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // Assigning null when the field holds string.Empty counts as a change, because
                // null and empty differ under !=.
                if (this.passwordFormat != value)
                {
                    if ( !this.IsNew) 
                        this.ChangePropertyValue("passwordFormat", this.passwordFormat );
                    this.passwordFormat = value;
                } 
            }
        }

        public int MaxInvalidPasswordAttempts
        {
            get
            {
                return maxInvalidPasswordAttempts;
            }
            set
            {
                if (this.IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // Example: for a loaded entity holding 5, setting 5 does nothing, while setting 3
                // calls ChangePropertyValue("maxInvalidPasswordAttempts", 5) and then stores 3.
                if (this.maxInvalidPasswordAttempts != value)
                {
                    if ( !this.IsNew) 
                        this.ChangePropertyValue("maxInvalidPasswordAttempts", this.maxInvalidPasswordAttempts );
                    this.maxInvalidPasswordAttempts = value;
                } 
            }
        }

        public int PasswordAttemptWindow
        {
            get
            {
                return passwordAttemptWindow;
            }
            set
            {
                if (this.IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // Any int is accepted, including zero or a negative value, because the setter only
                // compares and tracks.
                if (this.passwordAttemptWindow != value)
                {
                    if ( !this.IsNew) 
                        this.ChangePropertyValue("passwordAttemptWindow", this.passwordAttemptWindow );
                    this.passwordAttemptWindow = value;
                } 
            }
        }

        public int MinRequiredPasswordLength
        {
            get
            {
                return minRequiredPasswordLength;
            }
            set
            {
                if (this.IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // No relation to MinRequiredPasswordSymbols or to the strength expression is
                // enforced here.
                if (this.minRequiredPasswordLength != value)
                {
                    if ( !this.IsNew) 
                        this.ChangePropertyValue("minRequiredPasswordLength", this.minRequiredPasswordLength );
                    this.minRequiredPasswordLength = value;
                } 
            }
        }

        public int MinRequiredPasswordSymbols
        {
            get
            {
                return minRequiredPasswordSymbols;
            }
            set
            {
                if (this.IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (this.minRequiredPasswordSymbols != value)
                {
                    if ( !this.IsNew) 
                        this.ChangePropertyValue("minRequiredPasswordSymbols", this.minRequiredPasswordSymbols );
                    this.minRequiredPasswordSymbols = value;
                } 
            }
        }

        public string PasswordStrengthRegularExpression
        {
            get
            {
                return passwordStrengthRegularExpression;
            }
            set
            {
                if (this.IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // The expression is kept as plain text and is neither parsed nor tested when it is
                // set.
                if (this.passwordStrengthRegularExpression != value)
                {
                    if ( !this.IsNew) 
                        this.ChangePropertyValue("passwordStrengthRegularExpression", this.passwordStrengthRegularExpression );
                    this.passwordStrengthRegularExpression = value;
                } 
            }
        }

        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                if (this.IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (this.title != value)
                {
                    if ( !this.IsNew) 
                        this.ChangePropertyValue("title", this.title );
                    this.title = value;
                } 
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                if (this.IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (this.description != value)
                {
                    if ( !this.IsNew) 
                        this.ChangePropertyValue("description", this.description );
                    this.description = value;
                } 
            }
        }
        #endregion 

        #region 成员变量
        /// <summary>
        /// Starts empty like the other string fields, so an unsaved entity's code is empty rather
        /// than null.
        /// </summary>
        private string accountContextCode = string.Empty;
        private bool enablePasswordRetrieval  ;
        private bool enablePasswordReset  ;
        private bool requiresQuestionAndAnswer  ;
        private bool requiresUniqueEmail  ;
        private string passwordFormat = string.Empty;
        /// <summary>
        /// The numeric limits start at zero and the booleans at false until they are set or loaded.
        /// </summary>
        private int maxInvalidPasswordAttempts  = 0;
        private int passwordAttemptWindow  = 0;
        private int minRequiredPasswordLength  = 0;
        private int minRequiredPasswordSymbols  = 0;
        private string passwordStrengthRegularExpression = string.Empty;
        private string title = string.Empty;
        private string description = string.Empty;
        #endregion 
    }
}
