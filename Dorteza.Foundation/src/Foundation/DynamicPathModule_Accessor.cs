/*
 * Lets test code reach the non-public members of Dorteza.Foundation.DynamicPathModule through
 * reflection, while itself implementing IHttpModule. The static constructor binds one PrivateType
 * to the target class by assembly-qualified name. AttachShadow wraps a live module in a
 * PrivateObject of that type. Each instance member then forwards to the member of the same name on
 * the wrapped object, passing an explicit parameter type list. Warning 1591 (missing XML comments)
 * is turned off for the file and restored at its end.
 */
#pragma warning disable 1591

namespace Dorteza.Foundation {
    
    
    /// <summary>
    ///DynamicPathModule 的 Accessor 类
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.Foundation.DynamicPathModule")]
    public class DynamicPathModule_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, global::System.Web.IHttpModule {
        
        /// <summary>
        /// Shared by every instance of this class; it is set once in the static constructor and
        /// then read by ShadowedType and AttachShadow.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        ///初始化 DynamicPathModule_Accessor 类的新实例
        ///</summary>
        static DynamicPathModule_Accessor() {
            // The class is looked up by name at run time, so a renamed type or a changed assembly
            // identity only shows up when this class is first touched.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Foundation.DynamicPathModule");
        }
        
        /// <summary>
        ///初始化 DynamicPathModule_Accessor 类的新实例
        ///</summary>
        public DynamicPathModule_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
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
        ///为使用指定为类类型的类型创建 DynamicPathModule_Accessor 类的新实例
        ///</summary>
        public static DynamicPathModule_Accessor AttachShadow(object a) {
            // Binding the wrapped object to m_privateType makes the later name lookups run against
            // DynamicPathModule rather than the object's runtime type.
            return new DynamicPathModule_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        /// <summary>
        ///Dispose (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dispose@0")]
        public void Dispose() {
            // The empty type array selects the parameterless Dispose; the number after @ in each
            // ShadowingAttribute matches the parameter count.
            this.m_privateObject.Invoke("Dispose", new System.Type[0], new object[0]);
        }

        /// <summary>
        ///Init (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Init@1")]
        public void Init(global::System.Web.HttpApplication context) {
            // Forwards the HttpApplication unchanged; the one-element type array picks the
            // one-argument Init.
            this.m_privateObject.Invoke("Init", new System.Type[] {
                        typeof(global::System.Web.HttpApplication)}, new object[] {
                        context});
        }

        /// <summary>
        ///context_BeginRequest (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("context_BeginRequest@2")]
        public void context_BeginRequest(object sender, global::System.EventArgs e) {
            // A shadow passed as sender is replaced by its Target, so the private handler sees the
            // real object rather than this wrapper; any other sender, null included, goes through
            // as is.
            this.m_privateObject.Invoke("context_BeginRequest", new System.Type[] {
                        typeof(object),
                        typeof(global::System.EventArgs)}, new object[] {
                        ((sender is global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow) ? ((global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)(sender)).Target : sender),
                        e});
        }
    }
}
#pragma warning restore 1591
