/*
 * Exposes the static helpers of UtilityFunction to tests: a MIME type lookup from a file name, and
 * two joiners, one for file paths and one for URLs. Each wrapper builds a type array and a value
 * array and calls InvokeStatic on the shared m_privateType, which the static constructor binds
 * before first use.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;

namespace Dorteza.Misc
{
    [ShadowingAttribute(@"Dorteza.Misc.UtilityFunction")]
    public class UtilityFunction_Accessor : BaseShadow
    {

        #region Fields
        protected static PrivateType m_privateType;
        #endregion

        #region Initialize
        static UtilityFunction_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"Dorteza.Misc.UtilityFunction");
        }
        #endregion

        #region Constructor
        public UtilityFunction_Accessor(PrivateObject a)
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
        public static UtilityFunction_Accessor AttachShadow(object a)
        {
            return new UtilityFunction_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion

        #region Methods

        [ShadowingAttribute(@"MimeType@1")]
        public static string MimeType(string strFileName)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(string);
            // The file name is forwarded unchanged, so null or extension-less names are handled by
            // the target alone.
            paramValues[0] = strFileName;

            return (string)m_privateType.InvokeStatic("MimeType", paramTypes, paramValues)
            ;
        }

        [ShadowingAttribute(@"CombinePath@1")]
        public static string CombinePath(params string[] paths)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(string[]);
            paramValues[0] = paths;

            return (string)m_privateType.InvokeStatic("CombinePath", paramTypes, paramValues)
            ;
        }

        [ShadowingAttribute(@"CombineUrl@1")]
        public static string CombineUrl(params string[] paths)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(string[]);
            paramValues[0] = paths;

            // The result is cast to string, and a null from the target comes back as null.
            return (string)m_privateType.InvokeStatic("CombineUrl", paramTypes, paramValues);
        }
        #endregion

    }
}
