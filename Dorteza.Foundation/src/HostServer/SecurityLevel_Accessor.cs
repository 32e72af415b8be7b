/*
 * Lets tests read SecurityLevel's static members by name: GetMap is invoked on the type, and the
 * three static string fields Low, Medium and High are read with GetStaticField. The PrivateType
 * behind all of them is built once by the static constructor.
 */
using System;
using System.Collections.Generic;

namespace Dorteza.HostServer {
    /// <summary>
    /// SecurityLevel_Accessor 用于 SecurityLevel 单元测试的存根(stub)
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.HostServer.SecurityLevel")]
    public class SecurityLevel_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        #region 所替代的成员
        /// <summary>
        /// Shared by all static members of this accessor and set only in the static constructor.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        static SecurityLevel_Accessor() {
            // The string pairs the assembly display name with the full type name; both must match
            // the built target.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.HostServer.SecurityLevel");
        }
        public SecurityLevel_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        /// <summary>
        /// Pairs an existing object with the resolved type. The static members below work without
        /// it.
        /// </summary>
        public static SecurityLevel_Accessor AttachShadow(object a) {
            return new SecurityLevel_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetMap@0")]
        
        public static global::System.Collections.Generic.Dictionary<string, string> GetMap() {
            global::System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            // No parameters, so both arrays are empty. The returned dictionary is cast from
            // object.
            return (global::System.Collections.Generic.Dictionary<string, string>)m_privateType.InvokeStatic("GetMap", a, b);
        }
        #endregion
        /// <summary>
        /// 获取 Low 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Low")]
        public static string Low {
            get {
                // Reads the static field Low by name. The value belongs to the type, so every
                // caller sees the same one.
                return ((string)(m_privateType.GetStaticField("Low")));
            }
        }
        /// <summary>
        /// 获取 Medium 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Medium")]
        public static string Medium {
            get {
                // Same lookup, keyed by the name Medium.
                return ((string)(m_privateType.GetStaticField("Medium")));
            }
        }
        /// <summary>
        /// 获取 High 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("High")]
        public static string High {
            get {
                // Read-only wrapper: High can be read but not set through this accessor.
                return ((string)(m_privateType.GetStaticField("High")));
            }
        }
    }
}
