/*
 * Exposes members of Dorteza.HostServer.Ware to tests through reflection on a wrapped instance.
 * The static PrivateType names the target type once. Each accessor holds a PrivateObject for one
 * Ware object and forwards IsDynamicPath and the get_/set_ accessor methods of WareName, AppPath,
 * Port and DynamicPathMaps through Invoke with explicit parameter-type arrays. Unlike the role
 * provider accessor, these members are not virtual, so a derived accessor cannot override them.
 */
namespace Dorteza.HostServer
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [ShadowingAttribute("Dorteza.HostServer.Ware")]
    public class Ware_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;

        static Ware_Accessor()
        {
            // Runs on first use of this class; both the assembly name and the type name must
            // resolve, or no member of the accessor works.
            m_privateType = new PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.HostServer.Ware");
        }

        public Ware_Accessor(PrivateObject target)
            : base(target)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Pairs an existing Ware object with the shared type so members declared on Ware resolve
        /// against it.
        /// </summary>
        public static Ware_Accessor AttachShadow(object target)
        {
            return new Ware_Accessor(new PrivateObject(target, m_privateType));
        }

        [ShadowingAttribute("IsDynamicPath@1")]
        public bool IsDynamicPath(string url)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = url;
            // The cast unboxes the result, so a null return throws NullReferenceException rather
            // than yielding false.
            return ((bool)(m_privateObject.Invoke("IsDynamicPath", types, args)));
        }
        
        [ShadowingAttribute("WareName")]
        public string WareName
        {
            [ShadowingAttribute("get_WareName@0")]
            get
            {
                Type[] types = new Type[0];
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_WareName", types, args)));
            }
            [ShadowingAttribute("set_WareName@1")]
            set
            {
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_WareName", types, args);
            }
        }
        
        [ShadowingAttribute("AppPath")]
        public string AppPath
        {
            [ShadowingAttribute("get_AppPath@0")]
            get
            {
                Type[] types = new Type[0];
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_AppPath", types, args)));
            }
            [ShadowingAttribute("set_AppPath@1")]
            set
            {
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_AppPath", types, args);
            }
        }
        
        [ShadowingAttribute("Port")]
        public string Port
        {
            [ShadowingAttribute("get_Port@0")]
            get
            {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // Port is shadowed as a string, so the value is passed and returned as text with
                // no numeric conversion in this accessor.
                return ((string)(m_privateObject.Invoke("get_Port", types, args)));
            }
            [ShadowingAttribute("set_Port@1")]
            set
            {
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_Port", types, args);
            }
        }
        
        [ShadowingAttribute("DynamicPathMaps")]
        public System.Collections.Generic.Dictionary<string, string> DynamicPathMaps
        {
            [ShadowingAttribute("get_DynamicPathMaps@0")]
            get
            {
                Type[] types = new Type[0];
                object[] args = new object[0];
                return ((System.Collections.Generic.Dictionary<string, string>)(m_privateObject.Invoke("get_DynamicPathMaps", types, args)));
            }
            [ShadowingAttribute("set_DynamicPathMaps@1")]
            set
            {
                Type[] types = new Type[1];
                object[] args = new object[1];
                // The entry must be the closed generic type Dictionary<string, string>; any other
                // type argument would not match the setter's parameter.
                types[0] = typeof(System.Collections.Generic.Dictionary<string, string>);
                args[0] = value;
                m_privateObject.Invoke("set_DynamicPathMaps", types, args);
            }
        }
    }
}
