/*
 * Exposes UserLevel's static GetMap method and its four static string fields Free, Normal, Advance
 * and CustomUser to tests by name. The static constructor resolves the type once, and every member
 * reads through that PrivateType without needing an instance.
 */
using System;
using System.Collections.Generic;

namespace Dorteza.HostServer {
    /// <summary>
    /// UserLevel_Accessor 用于 UserLevel 单元测试的存根(stub)
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.HostServer.UserLevel")]
    public class UserLevel_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        #region 所替代的成员
        /// <summary>
        /// Holds the resolved type; every static member below depends on it being set.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        static UserLevel_Accessor() {
            // Both the assembly display name and the type's full name must match the built target.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.HostServer.UserLevel");
        }
        public UserLevel_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        /// <summary>
        /// Pairs an existing object with the resolved type. The static members here do not use it.
        /// </summary>
        public static UserLevel_Accessor AttachShadow(object a) {
            return new UserLevel_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetMap@0")]
        
        public static global::System.Collections.Generic.Dictionary<string, string> GetMap() {
            global::System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            // InvokeStatic runs GetMap on the type with no arguments, and the result is cast back
            // to the dictionary type.
            return (global::System.Collections.Generic.Dictionary<string, string>)m_privateType.InvokeStatic("GetMap", a, b);
        }
        #endregion
        /// <summary>
        /// 获取 Free 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Free")]
        public static string Free {
            get {
                // Reads the static field Free by its exact name; the cast only re-types the string
                // reference.
                return ((string)(m_privateType.GetStaticField("Free")));
            }
        }
        /// <summary>
        /// 获取 Normal 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Normal")]
        public static string Normal {
            get {
                // Same pattern, keyed by Normal.
                return ((string)(m_privateType.GetStaticField("Normal")));
            }
        }
        /// <summary>
        /// 获取 Advance 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Advance")]
        public static string Advance {
            get {
                // Same pattern, keyed by Advance; there is no setter, so the field cannot be
                // changed through this accessor.
                return ((string)(m_privateType.GetStaticField("Advance")));
            }
        }
        /// <summary>
        /// 获取 CustomUser 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CustomUser")]
        public static string CustomUser {
            get {
                // Reads CustomUser from the type itself, so every caller sees the same static
                // value.
                return ((string)(m_privateType.GetStaticField("CustomUser")));
            }
        }
    }
}
