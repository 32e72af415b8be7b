/*
 * Opens the non-public members of Dorteza.HostServer.FixedHostServerContext to tests by
 * reflection, building on HostServerContext_Accessor. This class hides the base m_privateType and
 * ShadowedType with its own, which point at the derived class. The base class's statics stay bound
 * to HostServerContext. AttachShadow wraps a target in a PrivateObject of the derived type and
 * hands it to the base constructor, so instance calls made through either class act on that one
 * wrapped object.
 */
#pragma warning disable 1591

namespace Dorteza.HostServer {
    
    
    /// <summary>
    ///FixedHostServerContext 的 Accessor 类
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.HostServer.FixedHostServerContext")]
    public class FixedHostServerContext_Accessor : HostServerContext_Accessor {
        
        /// <summary>
        /// The new modifier hides the base field: static code in this class resolves on
        /// FixedHostServerContext, while static code in the base class still resolves on
        /// HostServerContext.
        /// </summary>
        new protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        ///初始化 FixedHostServerContext_Accessor 类的新实例
        ///</summary>
        static FixedHostServerContext_Accessor() {
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.HostServer.FixedHostServerContext");
        }
        
        /// <summary>
        ///初始化 FixedHostServerContext_Accessor 类的新实例
        ///</summary>
        public FixedHostServerContext_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        
        /// <summary>
        ///获取用于访问已访问类的完全限定名称的 PrivateType 对象。
        ///</summary>
        public static new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        ///为使用指定为类类型的类型创建 FixedHostServerContext_Accessor 类的新实例
        ///</summary>
        public static FixedHostServerContext_Accessor AttachShadow(object a) {
            // Use this rather than the base AttachShadow when the object is a
            // FixedHostServerContext, so lookups bind to the derived type.
            return new FixedHostServerContext_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        /// <summary>
        ///GetCurrentSiteWare (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetCurrentSiteWare@0")]
        public override SiteWare GetCurrentSiteWare() {
            // Overrides the base method, but both forward by name to the same PrivateObject, so
            // the member that runs is looked up on the wrapped object. A result that is not a
            // SiteWare makes the cast throw InvalidCastException.
            return ((SiteWare)(this.m_privateObject.Invoke("GetCurrentSiteWare", new System.Type[0], new object[0])));
        }

        /// <summary>
        ///GetCurrentWareName (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetCurrentWareName@0")]
        public static string GetCurrentWareName() {
            // Uses this class's hiding m_privateType, so the static method is looked up on
            // FixedHostServerContext and needs no wrapped object.
            return ((string)(m_privateType.InvokeStatic("GetCurrentWareName", new System.Type[0], new object[0])));
        }

        /// <summary>
        ///siteware (字段) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("siteware")]
        public SiteWare siteware {
            get {
                // Reads the private field straight from the wrapped object, without going through
                // any of the target's methods.
                return ((SiteWare)(this.m_privateObject.GetField("siteware")));
            }
            set {
                // Lets a test put a SiteWare, or null, directly into the field of the wrapped
                // object.
                this.m_privateObject.SetField("siteware", value);
            }
        }
    }
}
#pragma warning restore 1591
