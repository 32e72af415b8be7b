/*
 * Opens Dorteza.Setting.EntityAccess.UserSettingEntity to tests through reflection, following the
 * same two-way pattern as SettingEntity_Accessor. The UserGuid, SettingId and Data properties
 * invoke the target's accessor methods by name. userGuid, settingId and data read and write the
 * fields directly. The static Fetch, Delete, GetAllEntities and SearchEntities go through a
 * PrivateType set up in the static constructor. GetSetting runs on the object wrapped by
 * AttachShadow and returns a real SettingEntity, not a wrapper.
 */
#pragma warning disable 1591

namespace Dorteza.Setting.EntityAccess {
    
    
    /// <summary>
    ///UserSettingEntity 的 Accessor 类
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.Setting.EntityAccess.UserSettingEntity")]
    public class UserSettingEntity_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Set once by the static constructor and used by both AttachShadow and the static calls.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        ///初始化 UserSettingEntity_Accessor 类的新实例
        ///</summary>
        static UserSettingEntity_Accessor() {
            // Resolved by name when the class is first used, so a mismatch surfaces then and not
            // at build time.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Setting.EntityAccess.UserSettingEntity");
        }
        
        /// <summary>
        ///初始化 UserSettingEntity_Accessor 类的新实例
        ///</summary>
        public UserSettingEntity_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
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
        ///为使用指定为类类型的类型创建 UserSettingEntity_Accessor 类的新实例
        ///</summary>
        public static UserSettingEntity_Accessor AttachShadow(object a) {
            // Wraps an existing entity so that the instance properties, fields and GetSetting can
            // act on it.
            return new UserSettingEntity_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        /// <summary>
        ///UserGuid (属性) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UserGuid")]
        public System.Guid UserGuid {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_UserGuid@0")]
            get {
                // Guid is a value type, so the result is unboxed; a null result would make the
                // unboxing throw NullReferenceException.
                return ((System.Guid)(this.m_privateObject.Invoke("get_UserGuid", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_UserGuid@1")]
            set {
                // The Guid type array picks the one-argument set_UserGuid; the value is boxed for
                // the call.
                this.m_privateObject.Invoke("set_UserGuid", new System.Type[] {
                            typeof(System.Guid)}, new object[] {
                            value});
            }
        }

        /// <summary>
        ///SettingId (属性) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SettingId")]
        public int SettingId {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_SettingId@0")]
            get {
                // Calls get_SettingId by name and unboxes the int.
                return ((int)(this.m_privateObject.Invoke("get_SettingId", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_SettingId@1")]
            set {
                // Runs the target's setter, so any logic it holds applies to the value.
                this.m_privateObject.Invoke("set_SettingId", new System.Type[] {
                            typeof(int)}, new object[] {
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
                // A null result stays null through the byte[] cast.
                return ((byte[])(this.m_privateObject.Invoke("get_Data", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Data@1")]
            set {
                // typeof(byte[]) fixes the signature, so null still resolves to set_Data.
                this.m_privateObject.Invoke("set_Data", new System.Type[] {
                            typeof(byte[])}, new object[] {
                            value});
            }
        }

        /// <summary>
        ///GetSetting (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetSetting@0")]
        public SettingEntity GetSetting() {
            // Returns the target's own SettingEntity; to reach its non-public members, wrap it
            // with SettingEntity_Accessor.AttachShadow.
            return ((SettingEntity)(this.m_privateObject.Invoke("GetSetting", new System.Type[0], new object[0])));
        }

        /// <summary>
        ///Fetch (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Fetch@2")]
        public static UserSettingEntity Fetch(System.Guid userGuid, int settingId) {
            // The (Guid, int) type array picks the two-argument Fetch; both values are boxed and
            // passed in that order.
            return ((UserSettingEntity)(m_privateType.InvokeStatic("Fetch", new System.Type[] {
                            typeof(System.Guid),
                            typeof(int)}, new object[] {
                            userGuid,
                            settingId})));
        }

        /// <summary>
        ///Delete (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Delete@2")]
        public static int Delete(System.Guid userGuid, int settingId) {
            // Same signature as Fetch; the target's int result is returned unchanged.
            return ((int)(m_privateType.InvokeStatic("Delete", new System.Type[] {
                            typeof(System.Guid),
                            typeof(int)}, new object[] {
                            userGuid,
                            settingId})));
        }

        /// <summary>
        ///GetAllEntities (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetAllEntities@0")]
        public static System.Collections.Generic.IList<UserSettingEntity> GetAllEntities() {
            // Takes no arguments and casts the result to IList<UserSettingEntity>.
            return ((System.Collections.Generic.IList<UserSettingEntity>)(m_privateType.InvokeStatic("GetAllEntities", new System.Type[0], new object[0])));
        }

        /// <summary>
        ///SearchEntities (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SearchEntities@1")]
        public static System.Collections.Generic.IList<UserSettingEntity> SearchEntities(string condition) {
            // condition reaches the target untouched; its meaning is decided there.
            return ((System.Collections.Generic.IList<UserSettingEntity>)(m_privateType.InvokeStatic("SearchEntities", new System.Type[] {
                            typeof(string)}, new object[] {
                            condition})));
        }

        /// <summary>
        ///userGuid (字段) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("userGuid")]
        public System.Guid userGuid {
            get {
                // Reads the field directly; unboxing to Guid throws if the field holds something
                // else.
                return ((System.Guid)(this.m_privateObject.GetField("userGuid")));
            }
            set {
                // Writes the field without calling set_UserGuid.
                this.m_privateObject.SetField("userGuid", value);
            }
        }

        /// <summary>
        ///settingId (字段) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("settingId")]
        public int settingId {
            get {
                // Direct read of settingId, skipping get_SettingId.
                return ((int)(this.m_privateObject.GetField("settingId")));
            }
            set {
                // Direct write of settingId, skipping set_SettingId.
                this.m_privateObject.SetField("settingId", value);
            }
        }

        /// <summary>
        ///data (字段) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("data")]
        public byte[] data {
            get {
                // Read as object first so the null case can be checked before the cast.
                object field = this.m_privateObject.GetField("data");
                // A null field stays null after the cast, so null is returned.
                if ((field == null)) {
                    field = ((byte[])(field));
                }
                // A non-null value that is not a byte[] throws InvalidCastException here.
                return ((byte[])(field));
            }
            set {
                // Stores the array, or null, in the field without going through set_Data.
                this.m_privateObject.SetField("data", value);
            }
        }
    }
}
#pragma warning restore 1591
