/*
 * Wraps a SiteWare for unit tests through MSTest's PrivateType and PrivateObject, reaching its
 * members by name through reflection. The static constructor loads the shadowed type once into
 * m_privateType. AttachShadow or the constructor then wraps an object in a PrivateObject, which
 * BaseShadow holds as m_privateObject. Each instance property forwards its getter or setter to
 * Invoke with the accessor's name, a parameter-type array and an argument array. The static
 * Current goes through InvokeStatic, and the two lower-case properties read and write backing
 * fields with GetField and SetField.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Dorteza.HostServer
{
    /// <summary>
    /// The attribute names the shadowed type by its full name, the same name the static constructor
    /// loads.
    /// </summary>
    [ShadowingAttribute("Dorteza.HostServer.SiteWare")]
    public class SiteWare_Accessor : BaseShadow
    {
        #region 所替代的成员
        
        /// <summary>
        /// Runs once before first use, so every accessor instance shares one PrivateType.
        /// </summary>
        static SiteWare_Accessor()
        {
            // The type is found by assembly display name plus type name, so the test run must be
            // able to load the Dorteza.Foundation assembly under exactly that identity.
            m_privateType = new PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.HostServer.SiteWare");
        }
        
        /// <summary>
        /// Takes an existing PrivateObject; AttachShadow builds one from a plain object.
        /// </summary>
        public SiteWare_Accessor(PrivateObject a):
            base(a)
        {
        }
        
        /// <summary>
        /// Protected and static: all accessor instances share it, and only the static constructor
        /// here sets it.
        /// </summary>
        protected static PrivateType m_privateType;
        
        public static PrivateType ShadowedType
        {
            // Lets tests reach SiteWare's static members through the same PrivateType.
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps a, normally a SiteWare, with m_privateType given as its type, so members resolve
        /// against SiteWare instead of a's runtime type.
        /// </summary>
        public static SiteWare_Accessor AttachShadow(object a)
        {
            return new SiteWare_Accessor(new PrivateObject(a, m_privateType));
        }
        
        #endregion
        #region ConnectionString
        /// <summary>
        /// In each ShadowingAttribute here, the number after @ matches the member's parameter
        /// count: 0 for getters, 1 for setters and SiteWareMapPath.
        /// </summary>
        [ShadowingAttribute("ConnectionString")]
        public string ConnectionString
        {
            [ShadowingAttribute("get_ConnectionString@0")]
            get
            {
                // An empty type array selects the parameterless get_ConnectionString. The real
                // getter returns the ware's own connectionString or, when that is null,
                // Site.ConnectionString.
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                // Invoke looks the method up by name and parameter types at run time. A renamed or
                // retyped member on SiteWare shows up only when this line runs, not at compile
                // time.
                return ((string)(m_privateObject.Invoke("get_ConnectionString", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_ConnectionString@1")]
            set
            {
                // typeof(string) makes Invoke bind to set_ConnectionString(string); setting null
                // here makes the getter fall back to the site again.
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                // Nothing is returned; the effect shows only through the wrapped object.
                m_privateObject.Invoke("set_ConnectionString", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region ProviderName
        [ShadowingAttribute("ProviderName")]
        public string ProviderName
        {
            [ShadowingAttribute("get_ProviderName@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                // Same ?? fallback as ConnectionString: a null providerName returns
                // Site.ProviderName, which throws NullReferenceException if Site is also null.
                return ((string)(m_privateObject.Invoke("get_ProviderName", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_ProviderName@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_ProviderName", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region StoragePath
        /// <summary>
        /// Getter only: this shadow offers no set_StoragePath.
        /// </summary>
        [ShadowingAttribute("StoragePath")]
        public string StoragePath
        {
            [ShadowingAttribute("get_StoragePath@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((string)(m_privateObject.Invoke("get_StoragePath", privateMethodTypeArray, privateMethodParameterArray)));
            }
        }
        #endregion
        #region SiteWareMapPath
        /// <summary>
        /// Forwards url unchanged. The real method dereferences Ware and Site, so both must be set
        /// on the wrapped object, and it resolves "~/" with VirtualPathUtility.
        /// </summary>
        [ShadowingAttribute("SiteWareMapPath@1")]
        public string SiteWareMapPath(string url)
        {
            Type[] privateMethodTypeArray = new Type[] {
                    typeof(string)};
            object[] privateMethodParameterArray = new object[] {
                    url};
            return ((string)(m_privateObject.Invoke("SiteWareMapPath", privateMethodTypeArray, privateMethodParameterArray)));
        }
        #endregion
        #region Current
        /// <summary>
        /// Static, so the call goes through m_privateType instead of an object. It returns the real
        /// SiteWare from HostServerContext.Instance, not a shadow; pass that to AttachShadow to
        /// reach it the same way.
        /// </summary>
        [ShadowingAttribute("Current")]
        public static HostServer.SiteWare Current
        {
            [ShadowingAttribute("get_Current@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                // The result is cast to SiteWare, and a null from the context passes through the
                // cast as null.
                return ((SiteWare)(m_privateType.InvokeStatic("get_Current", privateMethodTypeArray, privateMethodParameterArray)));
            }
        }
        #endregion
        #region Site
        /// <summary>
        /// Setting Site also changes what the ConnectionString and ProviderName fallbacks read.
        /// </summary>
        [ShadowingAttribute("Site")]
        public HostServer.Site Site
        {
            [ShadowingAttribute("get_Site@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((Site)(m_privateObject.Invoke("get_Site", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_Site@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(Site)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_Site", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region Ware
        /// <summary>
        /// Ware supplies DynamicPathMaps to SiteWareMapPath, where the first map key that prefixes
        /// the path wins, so the order of that collection matters.
        /// </summary>
        [ShadowingAttribute("Ware")]
        public HostServer.Ware Ware
        {
            [ShadowingAttribute("get_Ware@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((Ware)(m_privateObject.Invoke("get_Ware", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_Ware@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(Ware)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_Ware", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region AliasName
        [ShadowingAttribute("AliasName")]
        public string AliasName
        {
            [ShadowingAttribute("get_AliasName@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((string)(m_privateObject.Invoke("get_AliasName", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_AliasName@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_AliasName", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region AccountContextName
        [ShadowingAttribute("AccountContextName")]
        public string AccountContextName
        {
            [ShadowingAttribute("get_AccountContextName@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((string)(m_privateObject.Invoke("get_AccountContextName", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_AccountContextName@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_AccountContextName", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region SpecialDomain
        [ShadowingAttribute("SpecialDomain")]
        public string SpecialDomain
        {
            [ShadowingAttribute("get_SpecialDomain@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((string)(m_privateObject.Invoke("get_SpecialDomain", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_SpecialDomain@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_SpecialDomain", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region CreateDate
        [ShadowingAttribute("CreateDate")]
        public System.DateTime CreateDate
        {
            [ShadowingAttribute("get_CreateDate@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                // The object result is unboxed to DateTime, so the invoked getter has to return
                // exactly a DateTime.
                return ((DateTime)(m_privateObject.Invoke("get_CreateDate", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_CreateDate@1")]
            set
            {
                // typeof(DateTime) binds the setter that takes a DateTime; the value is boxed into
                // the argument array.
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(DateTime)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_CreateDate", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region WareFolder
        [ShadowingAttribute("WareFolder")]
        public string WareFolder
        {
            [ShadowingAttribute("get_WareFolder@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((string)(m_privateObject.Invoke("get_WareFolder", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_WareFolder@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_WareFolder", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region AccountContextCode
        [ShadowingAttribute("AccountContextCode")]
        public string AccountContextCode
        {
            [ShadowingAttribute("get_AccountContextCode@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((string)(m_privateObject.Invoke("get_AccountContextCode", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_AccountContextCode@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_AccountContextCode", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region RoleCategory
        [ShadowingAttribute("RoleCategory")]
        public string RoleCategory
        {
            [ShadowingAttribute("get_RoleCategory@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((string)(m_privateObject.Invoke("get_RoleCategory", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_RoleCategory@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_RoleCategory", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region Allow
        /// <summary>
        /// The bool is boxed on the way in and unboxed on the way out, like CreateDate's DateTime.
        /// </summary>
        [ShadowingAttribute("Allow")]
        public bool Allow
        {
            [ShadowingAttribute("get_Allow@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((bool)(m_privateObject.Invoke("get_Allow", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_Allow@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(bool)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_Allow", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region connectionString
        /// <summary>
        /// Reads the private field itself, bypassing the property. With the field null and
        /// Site.ConnectionString "cs", ConnectionString returns "cs" while this returns null.
        /// </summary>
        [ShadowingAttribute("connectionString")]
        public string connectionString
        {
            get
            {
                return ((string)(m_privateObject.GetField("connectionString")));
            }
            set
            {
                // Writes the field directly, which has the same effect as the property setter,
                // since that setter only assigns the field.
                m_privateObject.SetField("connectionString", value);
            }
        }
        #endregion
        #region providerName
        /// <summary>
        /// Like connectionString, this shows providerName without the fallback to
        /// Site.ProviderName.
        /// </summary>
        [ShadowingAttribute("providerName")]
        public string providerName
        {
            get
            {
                return ((string)(m_privateObject.GetField("providerName")));
            }
            set
            {
                // Setting null here restores the fallback to Site.ProviderName in the ProviderName
                // getter.
                m_privateObject.SetField("providerName", value);
            }
        }
        #endregion
    }
}
