/*
 * Gives tests access to AccessType's static members by name: GetMap through
 * PrivateType.InvokeStatic and the SqlClient field through GetStaticField, neither needing an
 * instance. The static constructor resolves the type once, before either is used.
 */
using System;
using System.Collections.Generic;

namespace Dorteza.HostServer {
    using System;
    /// <summary>
    /// AccessType_Accessor 用于 AccessType 单元测试的存根(stub)
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.HostServer.AccessType")]
    public class AccessType_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        #region 所替代的成员
        /// <summary>
        /// Set once by the static constructor and shared by the static members below.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        static AccessType_Accessor() {
            // The assembly name and full type name must match the built target, or the static
            // members cannot be resolved.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.HostServer.AccessType");
        }
        public AccessType_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        /// <summary>
        /// Pairs an existing object with the resolved type. GetMap and SqlClient below do not
        /// depend on it.
        /// </summary>
        public static AccessType_Accessor AttachShadow(object a) {
            return new AccessType_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetMap@0")]
        
        public static global::System.Collections.Generic.Dictionary<string, string> GetMap() {
            // InvokeStatic calls GetMap on the type itself. The empty arrays select its
            // parameterless overload, and the cast re-types the returned dictionary.
            global::System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            return (global::System.Collections.Generic.Dictionary<string, string>)m_privateType.InvokeStatic("GetMap", a, b);
        }
        #endregion
        /// <summary>
        /// 获取 SqlClient 的测试存根
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SqlClient")]
        public static string SqlClient {
            get {
                // Reads a static field, so the value is shared by the whole target type. This
                // wrapper only reads it.
                return ((string)(m_privateType.GetStaticField("SqlClient")));
            }
        }
    }
}
