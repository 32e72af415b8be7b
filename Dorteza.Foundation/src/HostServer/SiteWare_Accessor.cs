using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Dorteza.HostServer
{
    [ShadowingAttribute("Dorteza.HostServer.SiteWare")]
    public class SiteWare_Accessor : BaseShadow
    {
        #region Fu8dMsaDXo3hN0c7W7Zv
        
        static SiteWare_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.HostServer.SiteWare");
        }
        
        public SiteWare_Accessor(PrivateObject a):
            base(a)
        {
        }
        
        protected static PrivateType m_privateType;
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static SiteWare_Accessor AttachShadow(object a)
        {
            return new SiteWare_Accessor(new PrivateObject(a, m_privateType));
        }
        
        #endregion
        #region CDC57F7704AC8F7B971941F532B5C09F
        [ShadowingAttribute("ConnectionString")]
        public string ConnectionString
        {
            [ShadowingAttribute("get_ConnectionString@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((string)(m_privateObject.Invoke("get_ConnectionString", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_ConnectionString@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_ConnectionString", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region F49C31A189FD7D48D49E3B0675A1F7FD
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
        #region FE6FD67A9C4C2259CE88742A37AB8FD3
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
        #region 56EFD46ACC76B40ED845F561B5295A75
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
        #region 3403116D70F96214E7ECE986009A4C54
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
                return ((SiteWare)(m_privateType.InvokeStatic("get_Current", privateMethodTypeArray, privateMethodParameterArray)));
            }
        }
        #endregion
        #region 41FC6CB33F360E3F7CB46789B1C2993C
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
        #region 01B7C92C84AE54A7B426FA699613EFCD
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
        #region 25FE29C2A02610C731A30D45DC3CD5B8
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
        #region B24CD0EBD77444FF0C4EC3475875A4E2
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
        #region FB06CF7E26119C2C8583885F860FF7A0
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
        #region FE31D21A341C1A846F1DD76A466D00B3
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
                return ((DateTime)(m_privateObject.Invoke("get_CreateDate", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_CreateDate@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(DateTime)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_CreateDate", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region A51F88015B635C2986766C474AAA9DD8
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
        #region 10F9D3AA02D18DB82642D79C38E47922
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
        #region F4F8556CF4F6E0B55225F49A76C0E9AC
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
        #region 88DB2D0D60ADC06B97CC2D9DC29F312C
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
        #region 260361147A3301984E9FFA872301C82B
        [ShadowingAttribute("connectionString")]
        public string connectionString
        {
            get
            {
                return ((string)(m_privateObject.GetField("connectionString")));
            }
            set
            {
                m_privateObject.SetField("connectionString", value);
            }
        }
        #endregion
        #region 7C165CE59B270E9F576727921F60225F
        [ShadowingAttribute("providerName")]
        public string providerName
        {
            get
            {
                return ((string)(m_privateObject.GetField("providerName")));
            }
            set
            {
                m_privateObject.SetField("providerName", value);
            }
        }
        #endregion
    }
}
