/*
 * Lets tests call two non-public static members of Dorteza.Setting.EntityAccess.SettingAccess,
 * GetInstance and GetConnectionString, through reflection. Both go through the PrivateType set up
 * once in the static constructor. AttachShadow can also wrap an existing SettingAccess, though no
 * instance member is forwarded here.
 */
#pragma warning disable 1591

namespace Dorteza.Setting.EntityAccess {
    
    
    /// <summary>
    ///SettingAccess 的 Accessor 类
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.Setting.EntityAccess.SettingAccess")]
    public class SettingAccess_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Set once per AppDomain by the static constructor; both static calls below resolve
        /// through it.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        ///初始化 SettingAccess_Accessor 类的新实例
        ///</summary>
        static SettingAccess_Accessor() {
            // Lookup is by the type's full name within the named assembly; a mismatch fails only
            // when the class is first used.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Setting.EntityAccess.SettingAccess");
        }
        
        /// <summary>
        ///初始化 SettingAccess_Accessor 类的新实例
        ///</summary>
        public SettingAccess_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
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
        ///为使用指定为类类型的类型创建 SettingAccess_Accessor 类的新实例
        ///</summary>
        public static SettingAccess_Accessor AttachShadow(object a) {
            // Only needed to reach inherited BaseShadow members on a real object, since both
            // forwarded members are static.
            return new SettingAccess_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        /// <summary>
        ///GetInstance (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetInstance@0")]
        public static SettingAccess GetInstance() {
            // No PrivateObject is involved, so this works without calling AttachShadow first.
            return ((SettingAccess)(m_privateType.InvokeStatic("GetInstance", new System.Type[0], new object[0])));
        }

        /// <summary>
        ///GetConnectionString (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetConnectionString@0")]
        public static string GetConnectionString() {
            // The result is cast to string; a null result stays null.
            return ((string)(m_privateType.InvokeStatic("GetConnectionString", new System.Type[0], new object[0])));
        }
    }
}
#pragma warning restore 1591
