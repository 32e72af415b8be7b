/*
 * Gives test code typed access to the non-public members of RoleEntity through the MSTest
 * reflection helpers. The static constructor builds one shared PrivateType, and the static methods
 * call through it with InvokeStatic. Each instance wraps one target object in a PrivateObject and
 * sends its properties and methods through Invoke, GetField and SetField on that object. You get
 * an instance from AttachShadow on an existing object, or by passing a ready PrivateObject to the
 * constructor. Every call is matched by a string name and a list of parameter types, so renaming
 * or retyping a RoleEntity member breaks the matching call only at run time.
 */
namespace Dorteza.Account.EntityAccess
{
    
    
    /// <summary>
    ///RoleEntity_Accessor 类旨在允许私有或受保护的成员访问。
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.Account.EntityAccess.RoleEntity")]
    public class RoleEntity_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        
        /// <summary>
        /// Shared by every instance and by all the static forwarders; it is assigned only in the
        /// static constructor and names the target type by assembly and type name.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static RoleEntity_Accessor()
        {
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Account.EntityAccess.RoleEntity");
        }
        
        /// <summary>
        /// BaseShadow keeps the PrivateObject as m_privateObject, which every instance member below
        /// uses. It should wrap a RoleEntity, or the lookups by name will not find their members.
        /// </summary>
        public RoleEntity_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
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
        /// Ties the target to the shared PrivateType, so member lookups resolve against the
        /// RoleEntity type rather than the runtime type of whatever object is passed.
        /// </summary>
        public static RoleEntity_Accessor AttachShadow(object target)
        {
            return new RoleEntity_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }

        /// <summary>
        /// The attribute string names the shadowed member. On accessors and methods, the number
        /// after @ matches the parameter count in every case here: get_Id@0 takes no parameters and
        /// set_Id@1 takes one.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Id")]
        public int Id
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Id@0")]
            get
            {
                // Empty type and argument arrays select the parameterless get_Id. The cast then
                // unboxes the object result back to int.
                System.Type[] param = new System.Type[0];
                object[] args = new object[0];
                return ((int)(this.m_privateObject.Invoke("get_Id", param, args)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Id@1")]
            set
            {
                System.Type[] param = new System.Type[1];
                object[] args = new object[1];
                // The parameter type is given explicitly, so the lookup resolves set_Id(int) from
                // this array and not from the argument value.
                param[0] = typeof(int);
                args[0] = value;
                this.m_privateObject.Invoke("set_Id", param, args);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Name")]
        public string Name
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Name@0")]
            get
            {
                System.Type[] param = new System.Type[0];
                object[] args = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Name", param, args)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Name@1")]
            set
            {
                System.Type[] param = new System.Type[1];
                object[] args = new object[1];
                // The declared type matters for strings: a null value gives nothing to infer a
                // type from, but typeof(string) still lets the lookup find set_Name.
                param[0] = typeof(string);
                args[0] = value;
                this.m_privateObject.Invoke("set_Name", param, args);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("WareName")]
        public string WareName
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_WareName@0")]
            get
            {
                System.Type[] param = new System.Type[0];
                object[] args = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_WareName", param, args)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_WareName@1")]
            set
            {
                System.Type[] param = new System.Type[1];
                object[] args = new object[1];
                param[0] = typeof(string);
                args[0] = value;
                this.m_privateObject.Invoke("set_WareName", param, args);
            }
        }
        
        /// <summary>
        /// Reads and writes go through the target's property accessors, so any logic inside them
        /// runs. The lowercase loweredName property further down reaches the field directly
        /// instead.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LoweredName")]
        public string LoweredName
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LoweredName@0")]
            get
            {
                System.Type[] param = new System.Type[0];
                object[] args = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_LoweredName", param, args)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LoweredName@1")]
            set
            {
                System.Type[] param = new System.Type[1];
                object[] args = new object[1];
                param[0] = typeof(string);
                args[0] = value;
                this.m_privateObject.Invoke("set_LoweredName", param, args);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Title")]
        public string Title
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Title@0")]
            get
            {
                System.Type[] param = new System.Type[0];
                object[] args = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Title", param, args)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Title@1")]
            set
            {
                System.Type[] param = new System.Type[1];
                object[] args = new object[1];
                param[0] = typeof(string);
                args[0] = value;
                this.m_privateObject.Invoke("set_Title", param, args);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Description")]
        public string Description
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Description@0")]
            get
            {
                System.Type[] param = new System.Type[0];
                object[] args = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Description", param, args)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Description@1")]
            set
            {
                System.Type[] param = new System.Type[1];
                object[] args = new object[1];
                param[0] = typeof(string);
                args[0] = value;
                this.m_privateObject.Invoke("set_Description", param, args);
            }
        }
        
        /// <summary>
        /// Runs against the wrapped instance. The result is cast to
        /// IList&lt;UsersInRolesEntity&gt;, so a different return type from the target method shows
        /// up here as an InvalidCastException.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetUsersInRolesEntities@0")]
        public System.Collections.Generic.IList<UsersInRolesEntity> GetUsersInRolesEntities()
        {
            System.Type[] param = new System.Type[0];
            object[] args = new object[0];
            return ((System.Collections.Generic.IList<UsersInRolesEntity>)(this.m_privateObject.Invoke("GetUsersInRolesEntities", param, args)));
        }
        
        /// <summary>
        /// The static forwarders need no instance because they call through the shared PrivateType.
        /// They can therefore be used without AttachShadow.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Fetch@1")]
        public static RoleEntity Fetch(int id)
        {
            System.Type[] param = new System.Type[1];
            object[] args = new object[1];
            param[0] = typeof(int);
            args[0] = id;
            // This is a reference cast, so a null result from the target passes through as null.
            return ((RoleEntity)(m_privateType.InvokeStatic("Fetch", param, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Delete@1")]
        public static int Delete(int id)
        {
            System.Type[] param = new System.Type[1];
            object[] args = new object[1];
            param[0] = typeof(int);
            args[0] = id;
            // The result is unboxed to int, so the target must return an int value for the cast to
            // succeed.
            return ((int)(m_privateType.InvokeStatic("Delete", param, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FetchByWareName_LoweredRoleName@2")]
        public static RoleEntity FetchByWareName_LoweredRoleName(string wareName, string loweredName)
        {
            // The type array and the argument array are filled in the same order, wareName then
            // loweredName. The lookup matches parameter types position by position, so both arrays
            // must stay aligned with the target signature.
            System.Type[] param = new System.Type[2];
            object[] args = new object[2];
            param[0] = typeof(string);
            param[1] = typeof(string);
            args[0] = wareName;
            args[1] = loweredName;
            return ((RoleEntity)(m_privateType.InvokeStatic("FetchByWareName_LoweredRoleName", param, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteByWareName_LoweredRoleName@2")]
        public static int DeleteByWareName_LoweredRoleName(string wareName, string loweredName)
        {
            System.Type[] param = new System.Type[2];
            object[] args = new object[2];
            param[0] = typeof(string);
            param[1] = typeof(string);
            args[0] = wareName;
            args[1] = loweredName;
            // Same argument layout as FetchByWareName_LoweredRoleName, and the int result is
            // unboxed in the same way as Delete.
            return ((int)(m_privateType.InvokeStatic("DeleteByWareName_LoweredRoleName", param, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetAllEntities@0")]
        public static System.Collections.Generic.IList<RoleEntity> GetAllEntities()
        {
            System.Type[] param = new System.Type[0];
            object[] args = new object[0];
            // Takes no arguments; the list returned by the target is only cast here, not copied or
            // filtered.
            return ((System.Collections.Generic.IList<RoleEntity>)(m_privateType.InvokeStatic("GetAllEntities", param, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SearchEntities@1")]
        public static System.Collections.Generic.IList<RoleEntity> SearchEntities(string condition)
        {
            // The condition string goes through unchanged, so any format it must follow is set by
            // the target's SearchEntities.
            System.Type[] param = new System.Type[1];
            object[] args = new object[1];
            param[0] = typeof(string);
            args[0] = condition;
            return ((System.Collections.Generic.IList<RoleEntity>)(m_privateType.InvokeStatic("SearchEntities", param, args)));
        }

        /// <summary>
        /// Unlike Id, this property reads and writes the field named id directly through GetField
        /// and SetField. Code in the Id accessors does not run, which lets a test set state that
        /// bypasses them.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("id")]
        public int id
        {
            get
            {
                // The field comes back as an object and is unboxed to int, so the target field
                // must keep the int type.
                return ((int)(m_privateObject.GetField("id")));
            }
            set
            {
                m_privateObject.SetField("id", value);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("name")]
        public string name
        {
            get
            {
                return ((string)(m_privateObject.GetField("name")));
            }
            set
            {
                // Writes the field directly; a null string is stored as given, and nothing in the
                // Name accessors runs.
                m_privateObject.SetField("name", value);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("wareName")]
        public string wareName
        {
            get
            {
                return ((string)(m_privateObject.GetField("wareName")));
            }
            set
            {
                m_privateObject.SetField("wareName", value);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("loweredName")]
        public string loweredName
        {
            get
            {
                return ((string)(m_privateObject.GetField("loweredName")));
            }
            set
            {
                m_privateObject.SetField("loweredName", value);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("title")]
        public string title
        {
            get
            {
                return ((string)(m_privateObject.GetField("title")));
            }
            set
            {
                m_privateObject.SetField("title", value);
            }
        }
        
        /// <summary>
        /// Like the other lowercase members, this pairs with the Description property above but
        /// reaches the field named description directly.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("description")]
        public string description
        {
            get
            {
                return ((string)(m_privateObject.GetField("description")));
            }
            set
            {
                m_privateObject.SetField("description", value);
            }
        }
    }
}
