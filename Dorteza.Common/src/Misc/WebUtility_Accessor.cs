/*
 * Lets tests call the static URL conversion helpers of WebUtility by reflection. Both wrappers
 * pass the url string unchanged through InvokeStatic on m_privateType and cast the result back to
 * string; the static constructor binds the type on first use.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;

namespace Dorteza.Misc
{
    [ShadowingAttribute(@"Dorteza.Misc.WebUtility")]
    public class WebUtility_Accessor : BaseShadow
    {

        #region Fields
        protected static PrivateType m_privateType;
        #endregion

        #region Initialize
        static WebUtility_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"Dorteza.Misc.WebUtility");
        }
        #endregion

        #region Constructor
        public WebUtility_Accessor(PrivateObject a)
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
        public static WebUtility_Accessor AttachShadow(object a)
        {
            return new WebUtility_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion

        #region Methods

        [ShadowingAttribute(@"ToClientAbsoluteUrl@1")]
        public static string ToClientAbsoluteUrl(string url)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(string);
            // The url is passed as is, and this wrapper supplies no request or application context
            // of its own.
            paramValues[0] = url;

            return (string)m_privateType.InvokeStatic("ToClientAbsoluteUrl", paramTypes, paramValues)
            ;
        }

        [ShadowingAttribute(@"ToServerAppUrl@1")]
        public static string ToServerAppUrl(string url)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(string);
            // Typed explicitly as string so the call resolves to the single-string overload.
            paramValues[0] = url;

            return (string)m_privateType.InvokeStatic("ToServerAppUrl", paramTypes, paramValues)
            ;
        }
        #endregion

    }
}
