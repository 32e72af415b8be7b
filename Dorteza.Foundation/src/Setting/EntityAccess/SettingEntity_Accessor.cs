/*
 * Opens Dorteza.Setting.EntityAccess.SettingEntity to tests through reflection. Instance state can
 * be reached two ways. The capitalised properties call the target's get_ and set_ methods by name,
 * so any logic in them runs. The lower-case members read and write the fields id, wareName, name
 * and data directly and skip that logic. Static lookups and deletes go through the PrivateType
 * made in the static constructor. GetUserSettingEntities and the properties work on the object
 * wrapped by AttachShadow.
 */
#pragma warning disable 1591

namespace Dorteza.Setting.EntityAccess {
    
    
    /// <summary>
    ///SettingEntity 的 Accessor 类
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.Setting.EntityAccess.SettingEntity")]
    public class SettingEntity_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Set once by the static constructor; all static calls in this class resolve through it.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        ///初始化 SettingEntity_Accessor 类的新实例
        ///</summary>
        static SettingEntity_Accessor() {
            // Resolved by name at run time; a renamed entity class breaks this only when the class
            // is first used.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Setting.EntityAccess.SettingEntity");
        }
        
        /// <summary>
        ///初始化 SettingEntity_Accessor 类的新实例
        ///</summary>
        public SettingEntity_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        
        /// <summary>
        ///获取用于访问已访问类的完全限定名称的 PrivateType 对象。
        ///</summary>
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        ///为使用指定为类类型的类型创建 SettingEntity_Accessor 类的新实例
        ///</summary>
        public static SettingEntity_Accessor AttachShadow(object a) {
            // The instance members below act only on the object wrapped here; the static finders
            // and deleters need no wrapped object.
            return new SettingEntity_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        /// <summary>
        ///Id (属性) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Id")]
        public int Id {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Id@0")]
            get {
                // Calls the getter method get_Id by name instead of the property and unboxes the
                // result to int.
                return ((int)(this.m_privateObject.Invoke("get_Id", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Id@1")]
            set {
                // The int type array selects the one-argument set_Id; the value is boxed for the
                // reflective call.
                this.m_privateObject.Invoke("set_Id", new System.Type[] {
                            typeof(int)}, new object[] {
                            value});
            }
        }

        /// <summary>
        ///WareName (属性) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("WareName")]
        public string WareName {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_WareName@0")]
            get {
                // A null WareName comes back as null through the string cast.
                return ((string)(this.m_privateObject.Invoke("get_WareName", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_WareName@1")]
            set {
                // Goes through set_WareName, so whatever that setter does to the value happens
                // here too.
                this.m_privateObject.Invoke("set_WareName", new System.Type[] {
                            typeof(string)}, new object[] {
                            value});
            }
        }

        /// <summary>
        ///Name (属性) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Name")]
        public string Name {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Name@0")]
            get {
                // Same pattern as WareName: the getter method runs on the wrapped object and its
                // result is cast to string.
                return ((string)(this.m_privateObject.Invoke("get_Name", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Name@1")]
            set {
                this.m_privateObject.Invoke("set_Name", new System.Type[] {
                            typeof(string)}, new object[] {
                            value});
            }
        }

        /// <summary>
        ///Data (属性) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Data")]
        public byte[] Data {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Data@0")]
            get {
                // A null result stays null; an object that is not a byte[] makes the cast throw.
                return ((byte[])(this.m_privateObject.Invoke("get_Data", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Data@1")]
            set {
                // typeof(byte[]) fixes the signature, so passing null still resolves to set_Data.
                this.m_privateObject.Invoke("set_Data", new System.Type[] {
                            typeof(byte[])}, new object[] {
                            value});
            }
        }

        /// <summary>
        ///GetUserSettingEntities (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetUserSettingEntities@0")]
        public System.Collections.Generic.IList<UserSettingEntity> GetUserSettingEntities() {
            // The result is cast to IList<UserSettingEntity>; the concrete list type is whatever
            // the target returns.
            return ((System.Collections.Generic.IList<UserSettingEntity>)(this.m_privateObject.Invoke("GetUserSettingEntities", new System.Type[0], new object[0])));
        }

        /// <summary>
        ///Fetch (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Fetch@1")]
        public static SettingEntity Fetch(int id) {
            // Static, so it needs no wrapped object; the type array tells reflection which Fetch
            // signature to use.
            return ((SettingEntity)(m_privateType.InvokeStatic("Fetch", new System.Type[] {
                            typeof(int)}, new object[] {
                            id})));
        }

        /// <summary>
        ///Delete (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Delete@1")]
        public static int Delete(int id) {
            // Returns the target's int result unchanged; what the number counts is decided by the
            // target.
            return ((int)(m_privateType.InvokeStatic("Delete", new System.Type[] {
                            typeof(int)}, new object[] {
                            id})));
        }

        /// <summary>
        ///FetchByWareName_Name (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FetchByWareName_Name@2")]
        public static SettingEntity FetchByWareName_Name(string wareName, string name) {
            // Both parameter types are given, so null arguments still match the (string, string)
            // signature and reach the target unchanged.
            return ((SettingEntity)(m_privateType.InvokeStatic("FetchByWareName_Name", new System.Type[] {
                            typeof(string),
                            typeof(string)}, new object[] {
                            wareName,
                            name})));
        }

        /// <summary>
        ///DeleteByWareName_Name (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteByWareName_Name@2")]
        public static int DeleteByWareName_Name(string wareName, string name) {
            // Resolved the same way as FetchByWareName_Name, with the target's int result unboxed.
            return ((int)(m_privateType.InvokeStatic("DeleteByWareName_Name", new System.Type[] {
                            typeof(string),
                            typeof(string)}, new object[] {
                            wareName,
                            name})));
        }

        /// <summary>
        ///GetAllEntities (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetAllEntities@0")]
        public static System.Collections.Generic.IList<SettingEntity> GetAllEntities() {
            // Takes no arguments and casts the result to IList<SettingEntity>.
            return ((System.Collections.Generic.IList<SettingEntity>)(m_privateType.InvokeStatic("GetAllEntities", new System.Type[0], new object[0])));
        }

        /// <summary>
        ///SearchEntities (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SearchEntities@1")]
        public static System.Collections.Generic.IList<SettingEntity> SearchEntities(string condition) {
            // condition is passed through untouched; how it is read is left to the target.
            return ((System.Collections.Generic.IList<SettingEntity>)(m_privateType.InvokeStatic("SearchEntities", new System.Type[] {
                            typeof(string)}, new object[] {
                            condition})));
        }

        /// <summary>
        ///id (字段) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("id")]
        public int id {
            get {
                // Reads the field id directly and unboxes it; unlike Id, no getter code runs.
                return ((int)(this.m_privateObject.GetField("id")));
            }
            set {
                // Writes the field without calling set_Id, so any checks in that setter are
                // skipped.
                this.m_privateObject.SetField("id", value);
            }
        }

        /// <summary>
        ///wareName (字段) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("wareName")]
        public string wareName {
            get {
                // Direct read of the field; compare with WareName, which runs the getter.
                return ((string)(this.m_privateObject.GetField("wareName")));
            }
            set {
                // Direct write of the field, skipping set_WareName.
                this.m_privateObject.SetField("wareName", value);
            }
        }

        /// <summary>
        ///name (字段) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("name")]
        public string name {
            get {
                // Direct read of the field name, cast to string.
                return ((string)(this.m_privateObject.GetField("name")));
            }
            set {
                // Direct write of the field name, skipping set_Name.
                this.m_privateObject.SetField("name", value);
            }
        }

        /// <summary>
        ///data (字段) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("data")]
        public byte[] data {
            get {
                // The field is first read as object so it can be checked before the cast.
                object field = this.m_privateObject.GetField("data");
                // When the field is null, the cast keeps it null, so an unset array comes back as
                // null.
                if ((field == null)) {
                    field = ((byte[])(field));
                }
                // A non-null value that is not a byte[] makes this cast throw
                // InvalidCastException.
                return ((byte[])(field));
            }
            set {
                // Stores the given array, or null, in the field without going through set_Data.
                this.m_privateObject.SetField("data", value);
            }
        }
    }
}
#pragma warning restore 1591
