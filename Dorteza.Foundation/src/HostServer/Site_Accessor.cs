using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Dorteza.HostServer
{
    [ShadowingAttribute("Dorteza.HostServer.Site")]
    public class Site_Accessor : BaseShadow
    {
        #region Fu8dMsaDXo3hN0c7W7Zv
        
        static Site_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.HostServer.Site");
        }
        
        public Site_Accessor(PrivateObject a):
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
        
        public static Site_Accessor AttachShadow(object a)
        {
            return new Site_Accessor(new PrivateObject(a, m_privateType));
        }
        
        #endregion
        #region 5D3E3B9368555231A8138040BCC7878B
        [ShadowingAttribute("SiteGuid")]
        public Guid SiteGuid
        {
            [ShadowingAttribute("get_SiteGuid@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((Guid)(m_privateObject.Invoke("get_SiteGuid", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_SiteGuid@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(Guid)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_SiteGuid", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region DA92D04280B8F42C24DA3B1C93F5C11F
        [ShadowingAttribute("SiteCode")]
        public string SiteCode
        {
            [ShadowingAttribute("get_SiteCode@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((string)(m_privateObject.Invoke("get_SiteCode", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_SiteCode@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_SiteCode", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region 1B1C86BF48F9FCB570FA5C2536A1970D
        [ShadowingAttribute("Title")]
        public string Title
        {
            [ShadowingAttribute("get_Title@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((string)(m_privateObject.Invoke("get_Title", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_Title@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_Title", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region 384145F87478227EDFFB44CA2F5DAB3F
        [ShadowingAttribute("OwnerGuid")]
        public Guid OwnerGuid
        {
            [ShadowingAttribute("get_OwnerGuid@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((Guid)(m_privateObject.Invoke("get_OwnerGuid", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_OwnerGuid@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(Guid)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_OwnerGuid", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region A7091AC1FF7BF66116D16DF1B8755A7A
        [ShadowingAttribute("UserLevel")]
        public string UserLevel
        {
            [ShadowingAttribute("get_UserLevel@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((string)(m_privateObject.Invoke("get_UserLevel", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_UserLevel@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_UserLevel", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region 1550CC39C53C217C0EBB93DEFD71BF73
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
        #region ED7A58FFD3C53822AEA153FC62334860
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
        #region B2EDC44F54C2079E943BB56A34A43E30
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
        #region 565BF64B6302DAF9B9FC51BAC31D0470
        [ShadowingAttribute("StorageLocation")]
        public string StorageLocation
        {
            [ShadowingAttribute("get_StorageLocation@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((string)(m_privateObject.Invoke("get_StorageLocation", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_StorageLocation@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_StorageLocation", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region FBEC37221C04600E71DD8545CA84E043
        [ShadowingAttribute("Domain")]
        public string Domain
        {
            [ShadowingAttribute("get_Domain@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                return ((string)(m_privateObject.Invoke("get_Domain", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_Domain@1")]
            set
            {
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_Domain", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
    }
}
