/*
 * Lets unit tests call the non-public members of a DortezaMembershipProvider instance by name,
 * using the MSTest PrivateObject and PrivateType helpers. The static constructor resolves the
 * target type once. Each accessor instance wraps one PrivateObject, either passed to the
 * constructor or built by AttachShadow around an existing provider. Every method puts its
 * parameter types into an array a and its arguments, in the same order, into b, then passes both
 * to m_privateObject.Invoke; Invoke picks the target overload by those types and returns the
 * result as object, which the wrapper casts. The two properties at the end read and write target
 * fields directly with GetField and SetField.
 */
using System;
using System.Reflection;
using System.Collections.Specialized;
using System.Web.Security;
using System.Web.Hosting;
using System.Web.Configuration;

using System.Configuration;
using System.Security.Cryptography;
using  Dorteza.HostServer;
using Dorteza.Account.EntityAccess;

namespace Dorteza.Account {
    /// <summary>
    /// DortezaMembershipProvider_Accessor 用于 DortezaMembershipProvider 单元测试的存根(stub)
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.Account.DortezaMembershipProvider")]
    public class DortezaMembershipProvider_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        #region 所替代的成员
        /// <summary>
        /// Shared by every accessor instance and by the static ShadowedType. It holds the resolved
        /// target type, which AttachShadow pairs with each wrapped object.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        /// <summary>
        /// Runs once, before the class is first used, so m_privateType is set before any member can
        /// read it. Any exception thrown here surfaces as a TypeInitializationException on that
        /// first use.
        /// </summary>
        static DortezaMembershipProvider_Accessor() {
            // The assembly display name and the full type name must both match the built target.
            // Renaming the assembly or the class means changing this string.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Account.DortezaMembershipProvider");
        }
        /// <summary>
        /// The base class keeps the PrivateObject as m_privateObject, and every instance member
        /// below invokes through it. An accessor stays bound to one target object for its whole
        /// life.
        /// </summary>
        public DortezaMembershipProvider_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        /// <summary>
        /// Returns the same PrivateType the static constructor built, so tests can create a
        /// PrivateObject for a fresh target or reach static members.
        /// </summary>
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        /// <summary>
        /// Wraps an existing object as the shadowed type without creating a new provider. State
        /// changed through the returned accessor belongs to that object, so any other code holding
        /// the object sees it.
        /// </summary>
        public static DortezaMembershipProvider_Accessor AttachShadow(object a) {
            return new DortezaMembershipProvider_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        /// <summary>
        /// In every ShadowingAttribute here, the number after @ equals the parameter count of the
        /// wrapped member; here it is two.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Initialize@2")]
        public void Initialize(string name, global::System.Collections.Specialized.NameValueCollection config) {
            // a[i] holds the declared type of parameter i and b[i] holds its value. Invoke matches
            // the overload by a, so a null argument in b still resolves, because its type comes
            // from a.
            global::System.Type[] a = new System.Type[2];
            object[] b = new object[2];
            a[0] = typeof(string);
            a[1] = typeof(global::System.Collections.Specialized.NameValueCollection);
            b[0] = name;
            b[1] = config;
            // Initialize returns nothing, so the object that Invoke returns is dropped.
            m_privateObject.Invoke("Initialize", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetConfigValue@2")]
        
        public string GetConfigValue(string configValue, string defaultValue) {
            global::System.Type[] a = new System.Type[2];
            object[] b = new object[2];
            a[0] = typeof(string);
            a[1] = typeof(string);
            b[0] = configValue;
            b[1] = defaultValue;
            // The cast takes the target's string result as is; a null return stays null.
            return (string)m_privateObject.Invoke("GetConfigValue", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetAccountContext@0")]
        
        public global::Dorteza.Account.EntityAccess.AccountContextEntity GetAccountContext() {
            // Empty type and argument arrays select the parameterless overload.
            global::System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            return (global::Dorteza.Account.EntityAccess.AccountContextEntity)m_privateObject.Invoke("GetAccountContext", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ApplicationName")]
        public string ApplicationName {
            // Property accessors are methods named get_X and set_X, so the property is reached by
            // invoking its getter as an ordinary method with no parameters.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ApplicationName@0")]
            get {
                global::System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return (string)m_privateObject.Invoke("get_ApplicationName", a, b);
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_ApplicationName@1")]
            set {
                global::System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(string);
                b[0] = value;
                // Writes through the target's own setter, so any logic in that setter runs. The
                // field properties at the end of the class differ: they write the field directly.
                m_privateObject.Invoke("set_ApplicationName", a, b);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("EnablePasswordReset")]
        public bool EnablePasswordReset {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_EnablePasswordReset@0")]
            get {
                global::System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // Invoke returns the bool boxed as object, and the cast unboxes it. This works
                // because the getter's return type is exactly bool.
                return (bool)m_privateObject.Invoke("get_EnablePasswordReset", a, b);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("EnablePasswordRetrieval")]
        public bool EnablePasswordRetrieval {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_EnablePasswordRetrieval@0")]
            get {
                global::System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return (bool)m_privateObject.Invoke("get_EnablePasswordRetrieval", a, b);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RequiresQuestionAndAnswer")]
        public bool RequiresQuestionAndAnswer {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_RequiresQuestionAndAnswer@0")]
            get {
                global::System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return (bool)m_privateObject.Invoke("get_RequiresQuestionAndAnswer", a, b);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RequiresUniqueEmail")]
        public bool RequiresUniqueEmail {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_RequiresUniqueEmail@0")]
            get {
                global::System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return (bool)m_privateObject.Invoke("get_RequiresUniqueEmail", a, b);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MaxInvalidPasswordAttempts")]
        public int MaxInvalidPasswordAttempts {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_MaxInvalidPasswordAttempts@0")]
            get {
                global::System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // Unboxing needs the exact boxed type, so (int) succeeds only because the getter
                // returns int. A boxed long or short would throw InvalidCastException here.
                return (int)m_privateObject.Invoke("get_MaxInvalidPasswordAttempts", a, b);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PasswordAttemptWindow")]
        public int PasswordAttemptWindow {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PasswordAttemptWindow@0")]
            get {
                global::System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return (int)m_privateObject.Invoke("get_PasswordAttemptWindow", a, b);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PasswordFormat")]
        public global::System.Web.Security.MembershipPasswordFormat PasswordFormat {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PasswordFormat@0")]
            get {
                global::System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // A boxed enum unboxes to its own enum type, so this returns the
                // MembershipPasswordFormat value unchanged.
                return (global::System.Web.Security.MembershipPasswordFormat)m_privateObject.Invoke("get_PasswordFormat", a, b);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MinRequiredNonAlphanumericCharacters")]
        public int MinRequiredNonAlphanumericCharacters {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_MinRequiredNonAlphanumericCharacters@0")]
            get {
                global::System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return (int)m_privateObject.Invoke("get_MinRequiredNonAlphanumericCharacters", a, b);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MinRequiredPasswordLength")]
        public int MinRequiredPasswordLength {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_MinRequiredPasswordLength@0")]
            get {
                global::System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return (int)m_privateObject.Invoke("get_MinRequiredPasswordLength", a, b);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PasswordStrengthRegularExpression")]
        public string PasswordStrengthRegularExpression {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PasswordStrengthRegularExpression@0")]
            get {
                global::System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return (string)m_privateObject.Invoke("get_PasswordStrengthRegularExpression", a, b);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ChangePassword@3")]
        public bool ChangePassword(string username, string oldPwd, string newPwd) {
            // Three string types in a identify the overload. username, oldPwd and newPwd must go
            // into b in the target's parameter order.
            global::System.Type[] a = new System.Type[3];
            object[] b = new object[3];
            a[0] = typeof(string);
            a[1] = typeof(string);
            a[2] = typeof(string);
            b[0] = username;
            b[1] = oldPwd;
            b[2] = newPwd;
            return (bool)m_privateObject.Invoke("ChangePassword", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ChangePasswordQuestionAndAnswer@4")]
        public bool ChangePasswordQuestionAndAnswer(string username, string password, string newPwdQuestion, string newPwdAnswer) {
            global::System.Type[] a = new System.Type[4];
            object[] b = new object[4];
            a[0] = typeof(string);
            a[1] = typeof(string);
            a[2] = typeof(string);
            a[3] = typeof(string);
            b[0] = username;
            b[1] = password;
            b[2] = newPwdQuestion;
            b[3] = newPwdAnswer;
            // All four parameters are strings, so swapping two entries in b would still match the
            // overload by type and hand the values to the wrong parameters.
            return (bool)m_privateObject.Invoke("ChangePasswordQuestionAndAnswer", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateRegisterUser@7")]
        
        public void CreateRegisterUser(string username, string encodedPassword, string email, string passwordQuestion, string encodedPasswordAnswer, bool isApproved, global::System.Guid userGuid) {
            // Seven slots: five strings, then a bool and a Guid, in the target method's parameter
            // order.
            global::System.Type[] a = new System.Type[7];
            object[] b = new object[7];
            a[0] = typeof(string);
            a[1] = typeof(string);
            a[2] = typeof(string);
            a[3] = typeof(string);
            a[4] = typeof(string);
            a[5] = typeof(bool);
            // Guid and bool are value types. Storing them in b boxes them, and a must state their
            // exact types for the overload to match.
            a[6] = typeof(global::System.Guid);
            b[0] = username;
            b[1] = encodedPassword;
            b[2] = email;
            b[3] = passwordQuestion;
            b[4] = encodedPasswordAnswer;
            b[5] = isApproved;
            b[6] = userGuid;
            m_privateObject.Invoke("CreateRegisterUser", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteUser@2")]
        
        public bool DeleteUser(string username, bool deleteAllRelatedData) {
            // The bool in a[1] selects the overload that takes a string and a bool.
            global::System.Type[] a = new System.Type[2];
            object[] b = new object[2];
            a[0] = typeof(string);
            a[1] = typeof(bool);
            b[0] = username;
            b[1] = deleteAllRelatedData;
            return (bool)m_privateObject.Invoke("DeleteUser", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetNumberOfUsersOnline@0")]
        public int GetNumberOfUsersOnline() {
            global::System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            // Unboxes the int count returned by the target.
            return (int)m_privateObject.Invoke("GetNumberOfUsersOnline", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetPassword@2")]
        public string GetPassword(string username, string answer) {
            global::System.Type[] a = new System.Type[2];
            object[] b = new object[2];
            a[0] = typeof(string);
            a[1] = typeof(string);
            b[0] = username;
            b[1] = answer;
            return (string)m_privateObject.Invoke("GetPassword", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetUser@2")]
        public MembershipUser GetUser(string username, bool userIsOnline) {
            // typeof(string) in a[0] selects the username overload. The object overload below
            // differs only in this entry.
            global::System.Type[] a = new System.Type[2];
            object[] b = new object[2];
            a[0] = typeof(string);
            a[1] = typeof(bool);
            b[0] = username;
            b[1] = userIsOnline;
            return (MembershipUser)m_privateObject.Invoke("GetUser", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetUser@2")]
        public MembershipUser GetUser(object providerUserKey, bool userIsOnline) {
            global::System.Type[] a = new System.Type[2];
            object[] b = new object[2];
            // typeof(object) always selects the object-key overload. A string passed here as
            // providerUserKey still reaches that overload, not the username one.
            a[0] = typeof(object);
            a[1] = typeof(bool);
            // argument starts as the raw key, so a null key passes through as null.
            object argument = providerUserKey;
            if (providerUserKey != null) {
                // When the key is itself an accessor, its Target is passed instead, so the wrapped
                // method receives the real object rather than the wrapper. For example, passing
                // AttachShadow(x) sends x.
                global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow shadow = providerUserKey as global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow;
                if ((providerUserKey is global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)) {
                    argument = shadow.Target;
                }
                else {
                    // Any other non-null key is passed unchanged.
                    argument = providerUserKey;
                }
            }
            b[0] = argument;
            b[1] = userIsOnline;
            return (MembershipUser)m_privateObject.Invoke("GetUser", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetMembershipUser@1")]
        
        public MembershipUser GetMembershipUser(global::Dorteza.Account.EntityAccess.RegisterUserEntity rue) {
            global::System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            // Matches the overload whose one parameter is a RegisterUserEntity.
            a[0] = typeof(global::Dorteza.Account.EntityAccess.RegisterUserEntity);
            b[0] = rue;
            return (MembershipUser)m_privateObject.Invoke("GetMembershipUser", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UnlockUser@1")]
        public bool UnlockUser(string username) {
            global::System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(string);
            b[0] = username;
            return (bool)m_privateObject.Invoke("UnlockUser", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetUserNameByEmail@1")]
        public string GetUserNameByEmail(string email) {
            global::System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(string);
            b[0] = email;
            return (string)m_privateObject.Invoke("GetUserNameByEmail", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ResetPassword@2")]
        public string ResetPassword(string username, string answer) {
            global::System.Type[] a = new System.Type[2];
            object[] b = new object[2];
            a[0] = typeof(string);
            a[1] = typeof(string);
            b[0] = username;
            b[1] = answer;
            return (string)m_privateObject.Invoke("ResetPassword", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UpdateUser@1")]
        public void UpdateUser(global::System.Web.Security.MembershipUser user) {
            global::System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(global::System.Web.Security.MembershipUser);
            b[0] = user;
            // UpdateUser returns nothing, so a test can only check its effects afterwards.
            m_privateObject.Invoke("UpdateUser", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ValidateUser@2")]
        public bool ValidateUser(string username, string password) {
            global::System.Type[] a = new System.Type[2];
            object[] b = new object[2];
            a[0] = typeof(string);
            a[1] = typeof(string);
            b[0] = username;
            b[1] = password;
            // Returns the target's bool verdict for the username and password pair.
            return (bool)m_privateObject.Invoke("ValidateUser", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UpdatePasswordFailureCount@1")]
        
        public void UpdatePasswordFailureCount(string username) {
            global::System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(string);
            b[0] = username;
            // Like the other void wrappers, this drops Invoke's return value, so only side effects
            // can be observed.
            m_privateObject.Invoke("UpdatePasswordFailureCount", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UpdatePasswordAnswerFailureCount@1")]
        
        public void UpdatePasswordAnswerFailureCount(string username) {
            global::System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(string);
            b[0] = username;
            m_privateObject.Invoke("UpdatePasswordAnswerFailureCount", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CheckPassword@2")]
        
        public bool CheckPassword(string password, string dbpassword) {
            global::System.Type[] a = new System.Type[2];
            object[] b = new object[2];
            a[0] = typeof(string);
            a[1] = typeof(string);
            b[0] = password;
            b[1] = dbpassword;
            // password goes first and dbpassword second. Both are strings, so overload matching
            // cannot catch a swap.
            return (bool)m_privateObject.Invoke("CheckPassword", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("EncodePassword@1")]
        
        public string EncodePassword(string password) {
            global::System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(string);
            b[0] = password;
            return (string)m_privateObject.Invoke("EncodePassword", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UnEncodePassword@1")]
        
        public string UnEncodePassword(string encodedPassword) {
            global::System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(string);
            b[0] = encodedPassword;
            return (string)m_privateObject.Invoke("UnEncodePassword", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HexToByte@1")]
        
        public byte[] HexToByte(string hexString) {
            global::System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(string);
            b[0] = hexString;
            // Invoke returns the array reference; the cast only re-types it.
            return (byte[])m_privateObject.Invoke("HexToByte", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetUserByName@1")]
        
        public global::Dorteza.Account.EntityAccess.RegisterUserEntity GetUserByName(string username) {
            global::System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(string);
            b[0] = username;
            // Returns whatever entity the target yields, including null.
            return (global::Dorteza.Account.EntityAccess.RegisterUserEntity)m_privateObject.Invoke("GetUserByName", a, b);
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetUserByEmail@1")]
        
        public global::Dorteza.Account.EntityAccess.RegisterUserEntity GetUserByEmail(string email) {
            global::System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(string);
            b[0] = email;
            return (global::Dorteza.Account.EntityAccess.RegisterUserEntity)m_privateObject.Invoke("GetUserByEmail", a, b);
        }
        #endregion
        /// <summary>
        /// 获取或设置 newPasswordLength 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("newPasswordLength")]
        public int newPasswordLength {
            // Reads the wrapped object's field named newPasswordLength directly, without running
            // any target code; the cast unboxes an int.
            get {
                return ((int)(m_privateObject.GetField("newPasswordLength")));
            }
            set {
                // Writes the field on the wrapped object itself, bypassing any property or check
                // on the target. Later calls through this accessor see the new value.
                m_privateObject.SetField("newPasswordLength", value);
            }
        }
        /// <summary>
        /// 获取或设置 machineKey 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("machineKey")]
        
        public global::System.Web.Configuration.MachineKeySection machineKey {
            get {
                // The cast only re-types the stored reference, so an unset field comes back as
                // null.
                return ((global::System.Web.Configuration.MachineKeySection)(m_privateObject.GetField("machineKey")));
            }
            set {
                // Replaces the field value on the wrapped object itself, so every holder of that
                // object sees the change.
                m_privateObject.SetField("machineKey", value);
            }
        }
    }
}
