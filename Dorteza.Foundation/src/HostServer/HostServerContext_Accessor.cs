/*
 * Gives tests reflective access to the non-public members of Dorteza.HostServer.HostServerContext.
 * A PrivateType built once in the static constructor serves the static members CreateInstance and
 * Instance. AttachShadow wraps an existing object so that GetCurrentSiteWare can run on it.
 * GetCurrentSiteWare is virtual so that FixedHostServerContext_Accessor can override it.
 */
#pragma warning disable 1591

namespace Dorteza.HostServer {
    
    
    /// <summary>
    ///HostServerContext 的 Accessor 类
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.HostServer.HostServerContext")]
    public class HostServerContext_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Protected so that derived wrappers can see it; FixedHostServerContext_Accessor hides it
        /// with a field of its own.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        ///初始化 HostServerContext_Accessor 类的新实例
        ///</summary>
        static HostServerContext_Accessor() {
            // The type is resolved by assembly-qualified name, so a change to the assembly's name,
            // version or key makes this lookup fail at run time.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.HostServer.HostServerContext");
        }
        
        /// <summary>
        ///初始化 HostServerContext_Accessor 类的新实例
        ///</summary>
        public HostServerContext_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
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
        ///为使用指定为类类型的类型创建 HostServerContext_Accessor 类的新实例
        ///</summary>
        public static HostServerContext_Accessor AttachShadow(object a) {
            // The object is always bound to HostServerContext here, even when it is of a derived
            // type.
            return new HostServerContext_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        /// <summary>
        ///CreateInstance (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateInstance@0")]
        public static HostServerContext CreateInstance() {
            // Runs the static CreateInstance with no arguments; a result of another type makes the
            // cast throw.
            return ((HostServerContext)(m_privateType.InvokeStatic("CreateInstance", new System.Type[0], new object[0])));
        }

        /// <summary>
        ///GetCurrentSiteWare (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetCurrentSiteWare@0")]
        public virtual SiteWare GetCurrentSiteWare() {
            // Virtual so the derived wrapper's override is chosen when a test holds a
            // FixedHostServerContext_Accessor through a base reference.
            return ((SiteWare)(this.m_privateObject.Invoke("GetCurrentSiteWare", new System.Type[0], new object[0])));
        }

        /// <summary>
        ///Instance (属性) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Instance")]
        public static HostServerContext Instance {
            get {
                // Instance is a static field on the target, read directly rather than through a
                // property.
                return ((HostServerContext)(m_privateType.GetStaticField("Instance")));
            }
            set {
                // Writes the static field, so the new value stays for all later code in the same
                // AppDomain; a test that changes it leaves it changed for later tests unless it
                // writes the old value back.
                m_privateType.SetStaticField("Instance", value);
            }
        }
    }
}
#pragma warning restore 1591
