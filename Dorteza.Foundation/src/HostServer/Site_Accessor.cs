/*
 * Gives code that uses the MSTest PrivateType and PrivateObject helpers typed access to the
 * members of a Dorteza.HostServer.Site instance through reflection. The static constructor
 * resolves the target type once from its assembly and full name. AttachShadow or the constructor
 * wraps a given object, and the base class keeps that wrapper as m_privateObject. Each property
 * then forwards a read or write to the target's get_ or set_ accessor method by name, picking the
 * overload with a Type array and passing arguments in an object array, and casts the returned
 * object back to the declared type. Nothing is stored on this side, so every read goes to the
 * target instance.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Dorteza.HostServer
{
    /// <summary>
    /// The type name given here is the same string the static constructor passes to PrivateType, so
    /// a rename or move of the target type means changing both together.
    /// </summary>
    [ShadowingAttribute("Dorteza.HostServer.Site")]
    public class Site_Accessor : BaseShadow
    {
        #region 所替代的成员
        
        /// <summary>
        /// Runs once, before the first instance is built or any static member is used, so
        /// AttachShadow and ShadowedType always see m_privateType already set. If it throws, for
        /// example because the type cannot be resolved, the runtime reports a
        /// TypeInitializationException, and the class stays unusable for the rest of the
        /// application domain.
        /// </summary>
        static Site_Accessor()
        {
            // The first argument is a full assembly display name and the second a
            // namespace-qualified type name, and member lookups for every property below are made
            // against this type.
            m_privateType = new PrivateType("Dorteza.Foundation, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.HostServer.Site");
        }
        
        /// <summary>
        /// The base constructor stores the given PrivateObject, and every property below reaches
        /// the target instance only through it.
        /// </summary>
        public Site_Accessor(PrivateObject a):
            base(a)
        {
        }
        
        /// <summary>
        /// This is shared by all instances, and within this class it is assigned only in the static
        /// constructor.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>
        /// Returns the same PrivateType instance that the static constructor built, so callers can
        /// create their own PrivateObject for the same target type.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Pairs the given object with the cached PrivateType, so the object is expected to be a
        /// Site, because lookups are made against that type.
        /// </summary>
        public static Site_Accessor AttachShadow(object a)
        {
            return new Site_Accessor(new PrivateObject(a, m_privateType));
        }
        
        #endregion
        #region SiteGuid
        /// <summary>
        /// Reads and writes go through the target's accessor methods by name rather than its
        /// backing field, so any logic in those accessors runs on every access.
        /// </summary>
        [ShadowingAttribute("SiteGuid")]
        public Guid SiteGuid
        {
            // The number after @ in each of these attribute strings equals the member's parameter
            // count: 0 for a getter and 1 for a setter.
            [ShadowingAttribute("get_SiteGuid@0")]
            get
            {
                Type[] privateMethodTypeArray = new Type[] {
                        };
                object[] privateMethodParameterArray = new object[] {
                        };
                // The result arrives boxed as object and is unboxed to Guid. A null result would
                // throw NullReferenceException, and a boxed value of another type would throw
                // InvalidCastException.
                return ((Guid)(m_privateObject.Invoke("get_SiteGuid", privateMethodTypeArray, privateMethodParameterArray)));
            }
            [ShadowingAttribute("set_SiteGuid@1")]
            set
            {
                // The single typeof(Guid) entry selects the one-parameter set_SiteGuid. The Type
                // array and the argument array must stay the same length and in the same order.
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(Guid)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_SiteGuid", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region SiteCode
        /// <summary>
        /// String results are cast rather than unboxed, so a null returned by the target comes back
        /// here as null.
        /// </summary>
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
                // The Type array is what picks the method, so it must list the setter's parameter
                // type for set_SiteCode to be found.
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(string)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_SiteCode", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region Title
        /// <summary>
        /// The name strings passed to Invoke, not the C# property name, decide which member of the
        /// target is called. Renaming a target property therefore means editing both strings in its
        /// region.
        /// </summary>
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
        #region OwnerGuid
        /// <summary>
        /// This is a Guid like SiteGuid, so the same unboxing rules apply to reads.
        /// </summary>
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
        #region UserLevel
        /// <summary>
        /// Whatever the target's get_UserLevel returns must be a string or null. Any other type
        /// makes the cast throw InvalidCastException.
        /// </summary>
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
        #region CreateDate
        /// <summary>
        /// DateTime is a value type, so reads unbox as the Guid properties do, and a null result
        /// throws.
        /// </summary>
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
                // typeof(DateTime) and System.DateTime name the same type, so the setter lookup
                // matches the property's declared type.
                Type[] privateMethodTypeArray = new Type[] {
                        typeof(DateTime)};
                object[] privateMethodParameterArray = new object[] {
                        value};
                m_privateObject.Invoke("set_CreateDate", privateMethodTypeArray, privateMethodParameterArray);
            }
        }
        #endregion
        #region ConnectionString
        /// <summary>
        /// The string is passed through without change in either direction, so the value seen here
        /// is exactly what get_ConnectionString returns.
        /// </summary>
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
        #region ProviderName
        /// <summary>
        /// Each call builds fresh Type and argument arrays, so wrapper instances share nothing
        /// except the static PrivateType.
        /// </summary>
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
        #region StorageLocation
        /// <summary>
        /// Writes take effect at once: set_StorageLocation runs on the target as soon as this
        /// setter is assigned.
        /// </summary>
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
        #region Domain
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
