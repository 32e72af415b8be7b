/*
 * Gives tests access to StorageType's static GetMap method and its static string fields Local and
 * Remote, by name, through the PrivateType resolved once in the static constructor. None of these
 * needs an instance.
 */
using System;
using System.Collections.Generic;

namespace Dorteza.HostServer {
    /// <summary>
    /// StorageType_Accessor 用于 StorageType 单元测试的存根(stub)
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.HostServer.StorageType")]
    public class StorageType_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        #region 所替代的成员
        /// <summary>
        /// Set once by the static constructor and read by every static member below.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        static StorageType_Accessor() {
            // The assembly name and full type name must match the built target.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.HostServer.StorageType");
        }
        public StorageType_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        /// <summary>
        /// Wraps an existing object as the shadowed type. It is not needed for the static members.
        /// </summary>
        public static StorageType_Accessor AttachShadow(object a) {
            return new StorageType_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetMap@0")]
        
        public static global::System.Collections.Generic.Dictionary<string, string> GetMap() {
            // Empty arrays match the parameterless GetMap, which InvokeStatic calls on the type
            // rather than on an instance.
            global::System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            return (global::System.Collections.Generic.Dictionary<string, string>)m_privateType.InvokeStatic("GetMap", a, b);
        }
        #endregion
        /// <summary>
        /// 获取 Local 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Local")]
        public static string Local {
            get {
                // Looks up the static field by its exact name Local; renaming it in the target
                // means changing this string too.
                return ((string)(m_privateType.GetStaticField("Local")));
            }
        }
        /// <summary>
        /// 获取 Remote 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Remote")]
        public static string Remote {
            get {
                // Read-only access to the static Remote value shared across the type.
                return ((string)(m_privateType.GetStaticField("Remote")));
            }
        }
    }
}
