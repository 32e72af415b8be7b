/*
 * Gives test code typed access to the non-public members of UserEntity, identified by a Guid,
 * through MSTest reflection. A shared PrivateType, built in the static constructor, serves the
 * static Fetch, Delete, GetAllEntities and SearchEntities calls. Each instance wraps one target in
 * a PrivateObject and sends property and method calls through it by name and parameter types. The
 * capitalized properties go through the target's accessors, while the lowercase ones read and
 * write the fields directly.
 */
namespace Dorteza.Account.EntityAccess
{
    
    
    /// <summary>
    ///UserEntity_Accessor 类旨在允许私有或受保护的成员访问。
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.Account.EntityAccess.UserEntity")]
    public class UserEntity_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        
        /// <summary>
        /// Set only in the static constructor and shared by every instance and static member, so
        /// all of them resolve against the same target type.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static UserEntity_Accessor()
        {
            // If this assembly identity or type name does not resolve, the static constructor
            // throws, and every later use of the class fails with a TypeInitializationException.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Account.EntityAccess.UserEntity");
        }
        
        public UserEntity_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject)
        {
        }
        
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps an existing object with the shared PrivateType so that lookups by name resolve
        /// against UserEntity. The target should be of that type for the member lookups to succeed.
        /// </summary>
        public static UserEntity_Accessor AttachShadow(object target)
        {
            return new UserEntity_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Guid")]
        public System.Guid Guid
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Guid@0")]
            get
            {
                System.Type[] param = new System.Type[0];
                object[] args = new object[0];
                // Guid is a value type, so the object result is unboxed by the cast; a return type
                // other than Guid throws an InvalidCastException here.
                return ((System.Guid)(this.m_privateObject.Invoke("get_Guid", param, args)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Guid@1")]
            set
            {
                System.Type[] param = new System.Type[1];
                object[] args = new object[1];
                // typeof(Guid) picks set_Guid(Guid) by its exact signature; the value is boxed
                // into the argument array.
                param[0] = typeof(System.Guid);
                args[0] = value;
                this.m_privateObject.Invoke("set_Guid", param, args);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsAnonymous")]
        public bool IsAnonymous
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsAnonymous@0")]
            get
            {
                System.Type[] param = new System.Type[0];
                object[] args = new object[0];
                // Unboxed to bool in the same way; the getter takes no parameters, so both arrays
                // are empty.
                return ((bool)(this.m_privateObject.Invoke("get_IsAnonymous", param, args)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_IsAnonymous@1")]
            set
            {
                System.Type[] param = new System.Type[1];
                object[] args = new object[1];
                param[0] = typeof(bool);
                args[0] = value;
                this.m_privateObject.Invoke("set_IsAnonymous", param, args);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LastActivityDate")]
        public System.DateTime LastActivityDate
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LastActivityDate@0")]
            get
            {
                System.Type[] param = new System.Type[0];
                object[] args = new object[0];
                // The DateTime value is unboxed as returned, with no conversion of its Kind or
                // time zone in this layer.
                return ((System.DateTime)(this.m_privateObject.Invoke("get_LastActivityDate", param, args)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LastActivityDate@1")]
            set
            {
                System.Type[] param = new System.Type[1];
                object[] args = new object[1];
                param[0] = typeof(System.DateTime);
                args[0] = value;
                this.m_privateObject.Invoke("set_LastActivityDate", param, args);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetRegisterUserEntities@0")]
        public System.Collections.Generic.IList<RegisterUserEntity> GetRegisterUserEntities()
        {
            System.Type[] param = new System.Type[0];
            object[] args = new object[0];
            // Invoked on the wrapped instance; the list it returns is passed on after a cast to
            // IList<RegisterUserEntity>.
            return ((System.Collections.Generic.IList<RegisterUserEntity>)(this.m_privateObject.Invoke("GetRegisterUserEntities", param, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Fetch@1")]
        public static UserEntity Fetch(System.Guid guid)
        {
            // The static Fetch(Guid) goes through the PrivateType with InvokeStatic, so it needs
            // no wrapped instance.
            System.Type[] param = new System.Type[1];
            object[] args = new object[1];
            param[0] = typeof(System.Guid);
            args[0] = guid;
            return ((UserEntity)(m_privateType.InvokeStatic("Fetch", param, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Delete@1")]
        public static int Delete(System.Guid guid)
        {
            System.Type[] param = new System.Type[1];
            object[] args = new object[1];
            param[0] = typeof(System.Guid);
            args[0] = guid;
            // The result is unboxed to int, so the target's Delete must return an int.
            return ((int)(m_privateType.InvokeStatic("Delete", param, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetAllEntities@0")]
        public static System.Collections.Generic.IList<UserEntity> GetAllEntities()
        {
            System.Type[] param = new System.Type[0];
            object[] args = new object[0];
            // Takes no arguments and only casts the list the target returns.
            return ((System.Collections.Generic.IList<UserEntity>)(m_privateType.InvokeStatic("GetAllEntities", param, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SearchEntities@1")]
        public static System.Collections.Generic.IList<UserEntity> SearchEntities(string condition)
        {
            System.Type[] param = new System.Type[1];
            object[] args = new object[1];
            param[0] = typeof(string);
            args[0] = condition;
            // The condition string passes through as given; its meaning and format belong to the
            // target's SearchEntities.
            return ((System.Collections.Generic.IList<UserEntity>)(m_privateType.InvokeStatic("SearchEntities", param, args)));
        }

        /// <summary>
        /// Reads and writes the field named guid directly, so code in the Guid accessors does not
        /// run.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("guid")]
        public System.Guid guid
        {
            get
            {
                return ((System.Guid)(m_privateObject.GetField("guid")));
            }
            set
            {
                m_privateObject.SetField("guid", value);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("isAnonymous")]
        public bool isAnonymous
        {
            get
            {
                // The field value is unboxed to bool; a test can set it without going through the
                // IsAnonymous setter.
                return ((bool)(m_privateObject.GetField("isAnonymous")));
            }
            set
            {
                m_privateObject.SetField("isAnonymous", value);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("lastActivityDate")]
        public System.DateTime lastActivityDate
        {
            get
            {
                return ((System.DateTime)(m_privateObject.GetField("lastActivityDate")));
            }
            set
            {
                // Writes the field directly, so a test can place any DateTime in it, including
                // default(DateTime), regardless of what the LastActivityDate setter would do.
                m_privateObject.SetField("lastActivityDate", value);
            }
        }
    }
}
