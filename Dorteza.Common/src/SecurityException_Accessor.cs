/*
 * Gives tests reach to the explicitly implemented ISerializable.GetObjectData of
 * Dorteza.SecurityException. A wrapped exception from AttachShadow forwards the call on its
 * PrivateObject, and the type is resolved once in the static constructor.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;


namespace Dorteza
{
    [ShadowingAttribute(@"Dorteza.SecurityException")]
    public class SecurityException_Accessor : BaseShadow
    {

        #region Fields
        protected static PrivateType m_privateType;
        #endregion

        #region Initialize
        static SecurityException_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"Dorteza.SecurityException");
        }
        #endregion

        #region Constructor
        public SecurityException_Accessor(PrivateObject a)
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
        public static SecurityException_Accessor AttachShadow(object a)
        {
            return new SecurityException_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion

        #region Methods

        /// <summary>
        /// The shadowing key and the invoked name both use the full interface-qualified form
        /// required for an explicit implementation.
        /// </summary>
        [ShadowingAttribute(@"System.Runtime.Serialization.ISerializable.GetObjectData@2")]
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];

            paramTypes[0] = typeof(System.Runtime.Serialization.SerializationInfo);
            paramTypes[1] = typeof(System.Runtime.Serialization.StreamingContext);
            paramValues[0] = info;
            // The context is boxed into the object array, so the target receives a copy of the
            // struct.
            paramValues[1] = context;

            // The data the target writes goes into the info object the test passed in, which the
            // test can then read back.
            m_privateObject.Invoke("System.Runtime.Serialization.ISerializable.GetObjectData", paramTypes, paramValues)
            ;
        }
        #endregion

    }
}
