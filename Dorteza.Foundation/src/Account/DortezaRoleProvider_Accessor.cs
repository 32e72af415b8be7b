/*
 * Lets tests reach members of Dorteza.Account.DortezaRoleProvider through reflection instead of
 * compiled calls. A static PrivateType, built once from the assembly-qualified type name,
 * describes the target type. Each accessor instance wraps a PrivateObject holding one provider
 * instance, supplied either to the constructor or through AttachShadow. Methods and upper-case
 * properties forward to the member of the same name by filling a parameter-type array and an
 * argument array and calling Invoke. The lower-case properties read and write fields directly with
 * GetField and SetField.
 */
namespace Dorteza.Account
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [ShadowingAttribute("Dorteza.Account.DortezaRoleProvider")]
    public class DortezaRoleProvider_Accessor : BaseShadow
    {
        /// <summary>
        /// Shared by every accessor instance and assigned once in the static constructor;
        /// AttachShadow and ShadowedType both rely on it being set.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// Resolves the target by assembly display name and full type name, so Dorteza.Foundation
        /// must be loadable under that name; a failure here reaches callers as a
        /// TypeInitializationException on first use of this class.
        /// </summary>
        static DortezaRoleProvider_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Account.DortezaRoleProvider");
        }

        /// <summary>
        /// Expects a PrivateObject that already wraps a provider instance; BaseShadow keeps it, and
        /// the instance members below call through it as m_privateObject.
        /// </summary>
        public DortezaRoleProvider_Accessor(PrivateObject target)
            : base(target)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Wraps an existing provider object and pairs it with the shared m_privateType, so members
        /// declared on DortezaRoleProvider can be found on it.
        /// </summary>
        public static DortezaRoleProvider_Accessor AttachShadow(object target)
        {
            return new DortezaRoleProvider_Accessor(new PrivateObject(target, m_privateType));
        }

        /// <summary>
        /// The number after @ is the parameter count of the shadowed member: two here, zero for
        /// get_ApplicationName, one for set_ApplicationName.
        /// </summary>
        [ShadowingAttribute("Initialize@2")]
        public virtual void Initialize(string name, System.Collections.Specialized.NameValueCollection config)
        {
            // The types array selects the overload by exact signature, so each entry must match
            // the declared parameter type in order; args holds the values in the same positions.
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(System.Collections.Specialized.NameValueCollection);
            args[0] = name;
            args[1] = config;
            m_privateObject.Invoke("Initialize", types, args);
        }

        [ShadowingAttribute("ApplicationName")]
        public virtual string ApplicationName
        {
            // Properties are reached through their get_ and set_ accessor methods, so any logic in
            // the provider's getter and setter runs.
            [ShadowingAttribute("get_ApplicationName@0")]
            get
            {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // A null return stays null; a non-string return would raise an
                // InvalidCastException at this cast.
                return ((string)(m_privateObject.Invoke("get_ApplicationName", types, args)));
            }
            [ShadowingAttribute("set_ApplicationName@1")]
            set
            {
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_ApplicationName", types, args);
            }
        }

        [ShadowingAttribute("AddUsersToRoles@2")]
        public virtual void AddUsersToRoles(string[] userNames, string[] roleNames)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(string[]);
            types[1] = typeof(string[]);
            args[0] = userNames;
            args[1] = roleNames;
            m_privateObject.Invoke("AddUsersToRoles", types, args);
        }

        [ShadowingAttribute("CreateRole@1")]
        public virtual void CreateRole(string roleName)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = roleName;
            m_privateObject.Invoke("CreateRole", types, args);
        }

        [ShadowingAttribute("DeleteRole@2")]
        public virtual bool DeleteRole(string roleName, bool throwOnPopulatedRole)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(bool);
            args[0] = roleName;
            args[1] = throwOnPopulatedRole;
            // The cast unboxes the result, so a null return throws NullReferenceException instead
            // of yielding false; IsUserInRole and RoleExists behave the same way.
            return ((bool)(m_privateObject.Invoke("DeleteRole", types, args)));
        }

        [ShadowingAttribute("GetAllRoles@0")]
        public virtual string[] GetAllRoles()
        {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((string[])(m_privateObject.Invoke("GetAllRoles", types, args)));
        }

        [ShadowingAttribute("GetRolesForUser@1")]
        public virtual string[] GetRolesForUser(string userName)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = userName;
            return ((string[])(m_privateObject.Invoke("GetRolesForUser", types, args)));
        }

        [ShadowingAttribute("GetUsersInRole@1")]
        public virtual string[] GetUsersInRole(string roleName)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = roleName;
            return ((string[])(m_privateObject.Invoke("GetUsersInRole", types, args)));
        }

        [ShadowingAttribute("IsUserInRole@2")]
        public virtual bool IsUserInRole(string userName, string roleName)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(string);
            args[0] = userName;
            args[1] = roleName;
            return ((bool)(m_privateObject.Invoke("IsUserInRole", types, args)));
        }

        [ShadowingAttribute("RemoveUsersFromRoles@2")]
        public virtual void RemoveUsersFromRoles(string[] userNames, string[] roleNames)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(string[]);
            types[1] = typeof(string[]);
            args[0] = userNames;
            args[1] = roleNames;
            m_privateObject.Invoke("RemoveUsersFromRoles", types, args);
        }

        [ShadowingAttribute("RoleExists@1")]
        public virtual bool RoleExists(string roleName)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = roleName;
            return ((bool)(m_privateObject.Invoke("RoleExists", types, args)));
        }

        /// <summary>
        /// Both parameters are strings, so swapping roleName and userNameToMatch would still bind
        /// to this overload but query the wrong values.
        /// </summary>
        [ShadowingAttribute("FindUsersInRole@2")]
        public virtual string[] FindUsersInRole(string roleName, string userNameToMatch)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(string);
            args[0] = roleName;
            args[1] = userNameToMatch;
            return ((string[])(m_privateObject.Invoke("FindUsersInRole", types, args)));
        }

        /// <summary>
        /// Field members read and write the private field by name, so no property logic in the
        /// provider runs.
        /// </summary>
        [ShadowingAttribute("roleCatalogTitle")]
        public string roleCatalogTitle
        {
            get
            {
                return ((string)(m_privateObject.GetField("roleCatalogTitle")));
            }
            set
            {
                m_privateObject.SetField("roleCatalogTitle", value);
            }
        }

        [ShadowingAttribute("accountRoleSetter")]
        public string accountRoleSetter
        {
            get
            {
                return ((string)(m_privateObject.GetField("accountRoleSetter")));
            }
            set
            {
                m_privateObject.SetField("accountRoleSetter", value);
            }
        }
        
        /// <summary>
        /// Unlike ApplicationName above, which goes through set_ApplicationName, this writes the
        /// field named applicationName directly.
        /// </summary>
        [ShadowingAttribute("applicationName")]
        public string applicationName
        {
            get
            {
                return ((string)(m_privateObject.GetField("applicationName")));
            }
            set
            {
                m_privateObject.SetField("applicationName", value);
            }
        }
    }
}
