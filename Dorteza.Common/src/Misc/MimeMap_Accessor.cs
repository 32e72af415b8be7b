/*
 * Gives tests access to the static members of MimeMap: the private _map dictionary, the
 * ApplicationOctetStream field and three static methods. Every member is static and goes through
 * GetStaticField or InvokeStatic on m_privateType, so none of them needs an instance or an
 * AttachShadow call. The static constructor binds the type on first use of any member.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Collections.Generic;
using System;
using System.Reflection;

namespace Dorteza.Misc
{
    [ShadowingAttribute(@"Dorteza.Misc.MimeMap")]
    public class MimeMap_Accessor : BaseShadow
{

    #region Field
    /// <summary>
    /// Read-only here: there is no setter, so tests can inspect the shared dictionary but cannot
    /// replace it through this accessor.
    /// </summary>
    [ShadowingAttribute(@"_map")]
    public static System.Collections.Generic.Dictionary<string, string> _map
        {
            get
            {
                object v = m_privateType.GetStaticField("_map");
                Type resultType = typeof(System.Collections.Generic.Dictionary<string, string> );

                if (resultType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)))
                {
                    v = resultType.GetMethod(@"AttachShadow").Invoke(null, new[] { v });
                }

                return (System.Collections.Generic.Dictionary<string, string>)v;
            }
        }

    [ShadowingAttribute(@"ApplicationOctetStream")]
    public static string ApplicationOctetStream
        {
            get
            {
                // Read by name through GetStaticField, which resolves a const field as well as a
                // static one.
                return (string)m_privateType.GetStaticField("ApplicationOctetStream");
            }
        }
        #endregion

        #region Fields
        protected static PrivateType m_privateType;
        #endregion

        #region Initialize
        static MimeMap_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"Dorteza.Misc.MimeMap");
        }
        #endregion

        #region Constructor
        public MimeMap_Accessor(PrivateObject a)
            : base(a)
        {
    }
        #endregion

        #region Base Shortcuts
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        #endregion

        #region Attach Shadow
        /// <summary>
        /// The wrapped instance is not used by any static member below.
        /// </summary>
        public static MimeMap_Accessor AttachShadow(object a)
        {
            return new MimeMap_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion

        #region Methods

        [ShadowingAttribute(@"ContentTypeFromPath@1")]
        public static string ContentTypeFromPath(string path)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(string);
            paramValues[0] = path;

            // The path is passed unchanged, so any handling of null or an empty string is left to
            // the target.
            return (string)m_privateType.InvokeStatic("ContentTypeFromPath", paramTypes, paramValues)
            ;
        }

        [ShadowingAttribute(@"ContentTypeFromExtension@1")]
        public static string ContentTypeFromExtension(string @extension)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(string);
            paramValues[0] = @extension;

            // Declared as a single string parameter so the lookup resolves to the one-string
            // overload.
            return (string)m_privateType.InvokeStatic("ContentTypeFromExtension", paramTypes, paramValues)
            ;
        }

        [ShadowingAttribute(@"CreateDefaultMap@0")]
        public static System.Collections.Generic.Dictionary<string, string> CreateDefaultMap()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];

            // Calls the target's builder directly and does not read or change the _map property.
            return (System.Collections.Generic.Dictionary<string, string> )m_privateType.InvokeStatic("CreateDefaultMap", paramTypes, paramValues)
            ;
        }
        #endregion

    }
}
