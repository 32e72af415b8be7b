/*
 * Exposes the non-public members of Dorteza.Setting.InitialSettings to tests through reflection. A
 * PrivateType made in the static constructor serves the static SetProperty and the read-only
 * Instance. GetInitialValue, LocateSettingFile and the options field work on an object wrapped by
 * AttachShadow. A test can get the shared object from Instance, wrap it, and then read or replace
 * its options dictionary.
 */
#pragma warning disable 1591

namespace Dorteza.Setting {
    
    
    /// <summary>
    ///InitialSettings 的 Accessor 类
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.Setting.InitialSettings")]
    public class InitialSettings_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Set once per AppDomain; SetProperty and Instance resolve through it.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        ///初始化 InitialSettings_Accessor 类的新实例
        ///</summary>
        static InitialSettings_Accessor() {
            // Resolved by name at first use; a renamed class or changed assembly identity fails
            // only then.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Setting.InitialSettings");
        }
        
        /// <summary>
        ///初始化 InitialSettings_Accessor 类的新实例
        ///</summary>
        public InitialSettings_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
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
        ///为使用指定为类类型的类型创建 InitialSettings_Accessor 类的新实例
        ///</summary>
        public static InitialSettings_Accessor AttachShadow(object a) {
            // Wrapping the object returned by Instance gives a test access to that shared object's
            // private state.
            return new InitialSettings_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }

        /// <summary>
        ///GetInitialValue (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetInitialValue@1")]
        public OptionData GetInitialValue(string name) {
            // The string type array selects the one-argument GetInitialValue; name, null included,
            // is passed unchanged.
            return ((OptionData)(this.m_privateObject.Invoke("GetInitialValue", new System.Type[] {
                        typeof(string)}, new object[] {
                        name})));
        }

        /// <summary>
        ///LocateSettingFile (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LocateSettingFile@0")]
        public string LocateSettingFile() {
            // Runs on the wrapped object with no arguments; the returned path string is whatever
            // the target computes.
            return ((string)(this.m_privateObject.Invoke("LocateSettingFile", new System.Type[0], new object[0])));
        }

        /// <summary>
        ///SetProperty (方法) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SetProperty@4")]
        public static void SetProperty(System.Type optionType, object optionData, string property, string valueString) {
            // If optionData is a shadow it is swapped for its Target, so the target receives the
            // real object; optionType, property and valueString go through unchanged.
            m_privateType.InvokeStatic("SetProperty", new System.Type[] {
                    typeof(System.Type),
                    typeof(object),
                    typeof(string),
                    typeof(string)}, new object[] {
                    optionType,
                    ((optionData is global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow) ? ((global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)(optionData)).Target : optionData),
                    property,
                    valueString});
        }

        /// <summary>
        ///options (字段) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("options")]
        public System.Collections.Generic.Dictionary<string, OptionData> options {
            get {
                // The raw field value comes back as object and is converted below.
                object field = this.m_privateObject.GetField("options");
                System.Type type = typeof(System.Collections.Generic.Dictionary<string, OptionData>);
                // The branch only runs when the declared type is itself a shadow class, and then
                // wraps the value through that type's static AttachShadow; Dictionary<string,
                // OptionData> does not derive from BaseShadow, so here it is skipped.
                if (type.IsSubclassOf(typeof(global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    global::System.Reflection.MethodInfo method = type.GetMethod("AttachShadow");
                    object[] args = new object[] {
                            field};
                    field = method.Invoke(null, args);
                }
                // The field value is cast to the dictionary type and returned; a null field gives
                // null.
                return ((System.Collections.Generic.Dictionary<string, OptionData>)(field));
            }
            set {
                // Replaces the whole dictionary on the wrapped object, so later GetInitialValue
                // calls on it see the new one.
                this.m_privateObject.SetField("options", value);
            }
        }

        /// <summary>
        ///Instance (属性) 的 Shadows 定义
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Instance")]
        public static InitialSettings Instance {
            get {
                // Instance is read through GetStaticProperty, so the target's property getter
                // runs; there is no setter, so tests cannot replace it through this class.
                return ((InitialSettings)(m_privateType.GetStaticProperty("Instance")));
            }
        }
    }
}
#pragma warning restore 1591
