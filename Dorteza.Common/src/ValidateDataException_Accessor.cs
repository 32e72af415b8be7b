/*
 * Exposes the explicit ISerializable.GetObjectData of ValidateDataException to tests through
 * reflection. The static constructor binds m_privateType, AttachShadow wraps an existing
 * exception, and GetObjectData forwards on the wrapped instance with both parameter types spelled
 * out.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;


namespace Dorteza
{
    [ShadowingAttribute(@"Dorteza.ValidateDataException")]
    public class ValidateDataException_Accessor : BaseShadow
    {

        #region Fields
        protected static PrivateType m_privateType;
        #endregion

        #region Initialize
        static ValidateDataException_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"Dorteza.ValidateDataException");
        }
        #endregion

        #region Constructor
        public ValidateDataException_Accessor(PrivateObject a)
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
        public static ValidateDataException_Accessor AttachShadow(object a)
        {
            return new ValidateDataException_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion

        #region Methods

        /// <summary>
        /// Explicit implementations are not reachable as public members, so the method is found by
        /// its interface-qualified name.
        /// </summary>
        [ShadowingAttribute(@"System.Runtime.Serialization.ISerializable.GetObjectData@2")]
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];

            paramTypes[0] = typeof(System.Runtime.Serialization.SerializationInfo);
            paramTypes[1] = typeof(System.Runtime.Serialization.StreamingContext);
            paramValues[0] = info;
            // StreamingContext is a value type, so it is boxed here and the target sees its own
            // copy.
            paramValues[1] = context;

            // The return value of Invoke is discarded, and the results stay in the
            // SerializationInfo the caller supplied.
            m_privateObject.Invoke("System.Runtime.Serialization.ISerializable.GetObjectData", paramTypes, paramValues)
            ;
        }
        #endregion

    }
}
