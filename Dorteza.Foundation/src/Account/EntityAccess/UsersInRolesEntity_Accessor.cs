/*
 * Gives test code typed access to the non-public members of UsersInRolesEntity, whose static Fetch
 * and Delete take a Guid and an int together. A static PrivateType, built once, serves the static
 * calls. Each instance wraps one target object in a PrivateObject for the instance calls.
 * GetRegisterUser and GetRole run on the wrapped object and return the related entities as typed
 * results. The lowercase members reach the fields directly, bypassing the UserGuid and RoleId
 * accessors.
 */
namespace Dorteza.Account.EntityAccess
{
    
    
    /// <summary>
    ///UsersInRolesEntity_Accessor 类旨在允许私有或受保护的成员访问。
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.Account.EntityAccess.UsersInRolesEntity")]
    public class UsersInRolesEntity_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        
        /// <summary>
        /// Assigned only in the static constructor and used by AttachShadow and every static
        /// forwarder, so they all resolve members against one target type.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static UsersInRolesEntity_Accessor()
        {
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Account.EntityAccess.UsersInRolesEntity");
        }
        
        public UsersInRolesEntity_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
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
        
        public static UsersInRolesEntity_Accessor AttachShadow(object target)
        {
            // Binds the target to the shared PrivateType; later lookups by name assume it is a
            // UsersInRolesEntity.
            return new UsersInRolesEntity_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }

        /// <summary>
        /// The number after @ in each attribute matches the parameter count of the shadowed
        /// accessor or method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UserGuid")]
        public System.Guid UserGuid
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_UserGuid@0")]
            get
            {
                System.Type[] param = new System.Type[0];
                object[] args = new object[0];
                // Empty arrays select the parameterless getter, and the cast unboxes the Guid
                // result.
                return ((System.Guid)(this.m_privateObject.Invoke("get_UserGuid", param, args)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_UserGuid@1")]
            set
            {
                System.Type[] param = new System.Type[1];
                object[] args = new object[1];
                param[0] = typeof(System.Guid);
                args[0] = value;
                this.m_privateObject.Invoke("set_UserGuid", param, args);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RoleId")]
        public int RoleId
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_RoleId@0")]
            get
            {
                System.Type[] param = new System.Type[0];
                object[] args = new object[0];
                // Unboxed to int in the same way; the setter below picks set_RoleId(int) by its
                // declared type.
                return ((int)(this.m_privateObject.Invoke("get_RoleId", param, args)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_RoleId@1")]
            set
            {
                System.Type[] param = new System.Type[1];
                object[] args = new object[1];
                param[0] = typeof(int);
                args[0] = value;
                this.m_privateObject.Invoke("set_RoleId", param, args);
            }
        }
        
        /// <summary>
        /// Runs on the wrapped instance and returns the target's result cast to RegisterUserEntity;
        /// a null result passes through.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetRegisterUser@0")]
        public RegisterUserEntity GetRegisterUser()
        {
            System.Type[] param = new System.Type[0];
            object[] args = new object[0];
            return ((RegisterUserEntity)(this.m_privateObject.Invoke("GetRegisterUser", param, args)));
        }
        
        /// <summary>
        /// Like GetRegisterUser, this is forwarded with no arguments and the reference result is
        /// cast to RoleEntity.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetRole@0")]
        public RoleEntity GetRole()
        {
            System.Type[] param = new System.Type[0];
            object[] args = new object[0];
            return ((RoleEntity)(this.m_privateObject.Invoke("GetRole", param, args)));
        }
        
        /// <summary>
        /// Both key parts are passed together, with the Guid first and the int second.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Fetch@2")]
        public static UsersInRolesEntity Fetch(System.Guid userGuid, int roleId)
        {
            System.Type[] param = new System.Type[2];
            object[] args = new object[2];
            // The type order must match the target signature exactly; swapping the Guid and int
            // entries here, or in the argument array, would make the lookup fail.
            param[0] = typeof(System.Guid);
            param[1] = typeof(int);
            args[0] = userGuid;
            args[1] = roleId;
            return ((UsersInRolesEntity)(m_privateType.InvokeStatic("Fetch", param, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Delete@2")]
        public static int Delete(System.Guid userGuid, int roleId)
        {
            System.Type[] param = new System.Type[2];
            object[] args = new object[2];
            param[0] = typeof(System.Guid);
            param[1] = typeof(int);
            args[0] = userGuid;
            args[1] = roleId;
            // The same two-part key as Fetch; the result is unboxed to int.
            return ((int)(m_privateType.InvokeStatic("Delete", param, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetAllEntities@0")]
        public static System.Collections.Generic.IList<UsersInRolesEntity> GetAllEntities()
        {
            System.Type[] param = new System.Type[0];
            object[] args = new object[0];
            // Takes no arguments and casts the list the target returns to
            // IList<UsersInRolesEntity>.
            return ((System.Collections.Generic.IList<UsersInRolesEntity>)(m_privateType.InvokeStatic("GetAllEntities", param, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SearchEntities@1")]
        public static System.Collections.Generic.IList<UsersInRolesEntity> SearchEntities(string condition)
        {
            System.Type[] param = new System.Type[1];
            object[] args = new object[1];
            param[0] = typeof(string);
            args[0] = condition;
            // The condition string is passed to the target's SearchEntities unchanged.
            return ((System.Collections.Generic.IList<UsersInRolesEntity>)(m_privateType.InvokeStatic("SearchEntities", param, args)));
        }

        /// <summary>
        /// Reads and writes the field named userGuid directly through the wrapped object, skipping
        /// the UserGuid accessors.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("userGuid")]
        public System.Guid userGuid
        {
            get
            {
                return ((System.Guid)(m_privateObject.GetField("userGuid")));
            }
            set
            {
                m_privateObject.SetField("userGuid", value);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("roleId")]
        public int roleId
        {
            get
            {
                return ((int)(m_privateObject.GetField("roleId")));
            }
            set
            {
                // Stores the int straight into the field named roleId, so nothing in the RoleId
                // setter runs.
                m_privateObject.SetField("roleId", value);
            }
        }
    }
}
