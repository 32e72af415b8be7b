/*
 * Forwards to the static helpers of TypeUtil: property copying between objects, property type
 * lookup, and conversions between ints, int arrays, objects and byte arrays. Each wrapper packs
 * its arguments into parallel type and value arrays and calls InvokeStatic on m_privateType, which
 * finds the private method by name and signature. Arguments typed object are unwrapped first, so a
 * test may hand in another accessor and the target still sees the real object behind it.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Reflection;

namespace Dorteza.Misc
{
    [ShadowingAttribute(@"Dorteza.Misc.TypeUtil")]
    public class TypeUtil_Accessor : BaseShadow
    {

        #region Fields
        protected static PrivateType m_privateType;
        #endregion

        #region Initialize
        static TypeUtil_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"Dorteza.Misc.TypeUtil");
        }
        #endregion

        #region Constructor
        public TypeUtil_Accessor(PrivateObject a)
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
        public static TypeUtil_Accessor AttachShadow(object a)
        {
            return new TypeUtil_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion

        #region Methods

        [ShadowingAttribute(@"MapProperty@3")]
        public static void MapProperty(object source, object target, params string[] propertyList)
        {
            Type[] paramTypes = new Type[3];
            object[] paramValues = new object[3];

            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(object);
            paramTypes[2] = typeof(string[]);
            // Accessors are unwrapped to their Target so that property mapping runs on the real
            // instances; null stays null.
            paramValues[0] = (((source != null) && source.GetType().IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) ? ((BaseShadow)source).Target : source);
            paramValues[1] = (((target != null) && target.GetType().IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) ? ((BaseShadow)target).Target : target);
            // Passed as is, because a string array cannot be a shadow.
            paramValues[2] = propertyList;

            m_privateType.InvokeStatic("MapProperty", paramTypes, paramValues)
            ;
        }

        [ShadowingAttribute(@"GetSourceProperties@1")]
        public static System.Reflection.PropertyInfo[] GetSourceProperties(Type sourceType)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(Type);
            paramValues[0] = sourceType;

            // The cast matches the declared return type, so a result of any other runtime type
            // throws InvalidCastException here.
            return (System.Reflection.PropertyInfo[])m_privateType.InvokeStatic("GetSourceProperties", paramTypes, paramValues)
            ;
        }

        [ShadowingAttribute(@"SetPropertyValue@3")]
        public static void SetPropertyValue(object target, string propertyName, object value)
        {
            Type[] paramTypes = new Type[3];
            object[] paramValues = new object[3];

            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(string);
            paramTypes[2] = typeof(object);
            // Both the target object and the assigned value are unwrapped, so assigning a shadow
            // stores the real object in the property.
            paramValues[0] = (((target != null) && target.GetType().IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) ? ((BaseShadow)target).Target : target);
            paramValues[1] = propertyName;
            paramValues[2] = (((value != null) && value.GetType().IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) ? ((BaseShadow)value).Target : value);

            m_privateType.InvokeStatic("SetPropertyValue", paramTypes, paramValues)
            ;
        }

        [ShadowingAttribute(@"GetPropertyType@1")]
        public static System.Type GetPropertyType(Type propertyType)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(Type);
            paramValues[0] = propertyType;

            // Explicitly typed as Type so the call resolves to the one-parameter overload taking a
            // Type.
            return (System.Type)m_privateType.InvokeStatic("GetPropertyType", paramTypes, paramValues)
            ;
        }

        [ShadowingAttribute(@"BytesFromInt@1")]
        public static byte[] BytesFromInt(int value)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(int);
            // The int is boxed into the object array, and reflection unboxes it to match the int
            // parameter.
            paramValues[0] = value;

            return (byte[])m_privateType.InvokeStatic("BytesFromInt", paramTypes, paramValues)
            ;
        }

        [ShadowingAttribute(@"IntFromBytes@1")]
        public static int IntFromBytes(byte[] bytes)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(byte[]);
            paramValues[0] = bytes;

            // This is an unboxing cast, so a null result from the target would throw
            // NullReferenceException here.
            return (int)m_privateType.InvokeStatic("IntFromBytes", paramTypes, paramValues);
        }

        [ShadowingAttribute(@"BytesFromIntArray@1")]
        public static byte[] BytesFromIntArray(int[] values)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(int[]);
            paramValues[0] = values;

            return (byte[])m_privateType.InvokeStatic("BytesFromIntArray", paramTypes, paramValues)
            ;
        }

        /// <summary>
        /// The name is spelled exactly as the target spells it, because the lookup is by string.
        /// </summary>
        [ShadowingAttribute(@"IntAarrayFromBytes@1")]
        public static int[] IntAarrayFromBytes(byte[] bytes)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(byte[]);
            paramValues[0] = bytes;

            return (int[])m_privateType.InvokeStatic("IntAarrayFromBytes", paramTypes, paramValues)
            ;
        }

        [ShadowingAttribute(@"ObjectToBytes@1")]
        public static byte[] ObjectToBytes(object data)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(object);
            // data is unwrapped so that the conversion sees the shadowed object instead of the
            // accessor.
            paramValues[0] = (((data != null) && data.GetType().IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) ? ((BaseShadow)data).Target : data);

            return (byte[])m_privateType.InvokeStatic("ObjectToBytes", paramTypes, paramValues)
            ;
        }
        #endregion

    }
}
