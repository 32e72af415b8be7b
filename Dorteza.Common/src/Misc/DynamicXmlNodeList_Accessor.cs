/*
 * Lets test code reach the non-public members of DynamicXmlNodeList and its nested NodeEnumerator
 * through the MSTest reflection helpers. Each accessor wraps one PrivateObject, held by the
 * BaseShadow base, and forwards every member by name: fields go through GetField and SetField, and
 * methods go through Invoke with an explicit array of parameter types, so overloads are picked by
 * signature. The static constructor binds m_privateType before AttachShadow can wrap an existing
 * instance. Values that are accessors themselves are unwrapped to their Target on the way in and
 * rewrapped on the way out, so tests can pass shadows where real objects are expected.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Reflection;

namespace Dorteza.Misc
{
    [ShadowingAttribute(@"Dorteza.Misc.DynamicXmlNodeList")]
    public partial class DynamicXmlNodeList_Accessor : BaseShadow, System.Collections.IEnumerable
{

    #region Field
    /// <summary>
    /// Read/write view of the private _elements field, resolved by its string name on every access.
    /// </summary>
    [ShadowingAttribute(@"_elements")]
    public System.Collections.Generic.List<System.Xml.Linq.XElement> _elements
        {
            get
            {
                // The field is looked up by name at run time, so a misspelled or renamed field
                // fails only when this getter runs, not at compile time.
                object v = m_privateObject.GetField("_elements");
                Type resultType = typeof(System.Collections.Generic.List<System.Xml.Linq.XElement>);

                // The value is rewrapped only when the declared result type is itself a shadow
                // class, by calling that type's static AttachShadow through reflection.
                if (resultType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)))
                {
                    v = resultType.GetMethod(@"AttachShadow").Invoke(null, new[] { v });
                }

                return (System.Collections.Generic.List<System.Xml.Linq.XElement>)v;
            }
            set
            {
                // A shadow is replaced by its Target so the private field receives an object of
                // its real type; null and plain values pass through unchanged.
                m_privateObject.SetField("_elements", ((value != null) && value.GetType().IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) ? ((BaseShadow)value).Target : value);
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Reflection handle for the shadowed type, shared by every instance of this accessor;
        /// NodeEnumerator declares its own separate handle.
        /// </summary>
        protected static PrivateType m_privateType;
        #endregion

        #region Initialize
        static DynamicXmlNodeList_Accessor()
        {
            // Binds to the type by assembly name and full type name; if either fails to resolve,
            // the type initializer fails and no member of this accessor can be used.
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"Dorteza.Misc.DynamicXmlNodeList");
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The PrivateObject must refer to an instance of the shadowed type, or the forwarded field
        /// and method calls will not resolve.
        /// </summary>
        public DynamicXmlNodeList_Accessor(PrivateObject a)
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
        /// Wraps a live DynamicXmlNodeList, typing it against m_privateType so member lookups run
        /// on the shadowed class.
        /// </summary>
        public static DynamicXmlNodeList_Accessor AttachShadow(object a)
        {
            return new DynamicXmlNodeList_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion

        #region Methods

        /// <summary>
        /// The number after @ matches the method's parameter count: two here, three for
        /// TryInvokeMember, zero for GetEnumerator.
        /// </summary>
        [ShadowingAttribute(@"TryConvert@2")]
    public virtual bool TryConvert(System.Dynamic.ConvertBinder binder, out object result)
    {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];

            paramTypes[0] = typeof(System.Dynamic.ConvertBinder);
            // The out parameter is declared as a by-ref object type so reflection matches the
            // (ConvertBinder, out object) signature instead of a by-value overload.
            paramTypes[1] = BaseShadow.MakeByRefType(typeof(object));
            // Slot 1 stays null going in, and after the call reflection writes the out value back
            // into paramValues[1].
            paramValues[0] = binder;

            Boolean retValue = (Boolean)m_privateObject.Invoke("TryConvert", paramTypes, paramValues);
            // Picks up the value the target wrote to its out parameter, so the bool result and
            // this value come from the same call.
            result = (object)
paramValues[1]
;
            return retValue;
    }

        [ShadowingAttribute(@"TryInvokeMember@3")]
    public virtual bool TryInvokeMember(System.Dynamic.InvokeMemberBinder binder, object[] args, out object result)
    {
            Type[] paramTypes = new Type[3];
            object[] paramValues = new object[3];

            paramTypes[0] = typeof(System.Dynamic.InvokeMemberBinder);
            paramTypes[1] = typeof(object[]);
            // Only the last parameter is by-ref; args is passed as one object[] value and is not
            // spread into separate arguments.
            paramTypes[2] = BaseShadow.MakeByRefType(typeof(object));
            paramValues[0] = binder;
            paramValues[1] = args;

            Boolean retValue = (Boolean)m_privateObject.Invoke("TryInvokeMember", paramTypes, paramValues);
            // The out value comes back in slot 2, the last position in the array.
            result = (object)
paramValues[2]
;
            return retValue;
    }

        [ShadowingAttribute(@"TryGetMember@2")]
    public virtual bool TryGetMember(System.Dynamic.GetMemberBinder binder, out object result)
    {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];

            paramTypes[0] = typeof(System.Dynamic.GetMemberBinder);
            paramTypes[1] = BaseShadow.MakeByRefType(typeof(object));
            paramValues[0] = binder;

            // Same pattern as TryConvert: the bool comes from the call's return and the member
            // value from the written-back slot 1.
            Boolean retValue = (Boolean)m_privateObject.Invoke("TryGetMember", paramTypes, paramValues);
            result = (object)
paramValues[1]
;
            return retValue;
    }

        /// <summary>
        /// Forwards to the explicit interface implementation, which reflection names by its full
        /// interface-qualified name.
        /// </summary>
        [ShadowingAttribute(@"System.Collections.IEnumerable.GetEnumerator@0")]
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];

               // The target's own enumerator is returned without a NodeEnumerator wrapper, so its
               // private state is reachable only after passing it to NodeEnumerator.AttachShadow.
               return (System.Collections.IEnumerator)m_privateObject.Invoke("System.Collections.IEnumerable.GetEnumerator", paramTypes, paramValues)
;
    }
    #endregion

    [ShadowingAttribute(@"Dorteza.Misc.DynamicXmlNodeList+NodeEnumerator")]
    public partial class NodeEnumerator : BaseShadow, System.Collections.IEnumerator
{

        #region Field
        /// <summary>
        /// Read/write view of the private _elementEnumerator field, following the same unwrap and
        /// rewrap rules as _elements.
        /// </summary>
        [ShadowingAttribute(@"_elementEnumerator")]
        public System.Collections.Generic.IEnumerator<System.Xml.Linq.XElement> _elementEnumerator
        {
            get
            {
                object v = m_privateObject.GetField("_elementEnumerator");
                Type resultType = typeof(System.Collections.Generic.IEnumerator<System.Xml.Linq.XElement>);

                if (resultType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)))
                {
                    v = resultType.GetMethod(@"AttachShadow").Invoke(null, new[] { v });
                }

                return (System.Collections.Generic.IEnumerator<System.Xml.Linq.XElement>)v;
            }
            set
            {
                m_privateObject.SetField("_elementEnumerator", ((value != null) && value.GetType().IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) ? ((BaseShadow)value).Target : value);
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Kept separate from the outer class's handle because this nested accessor shadows the
        /// nested type, which reflection spells with '+'.
        /// </summary>
        protected static PrivateType m_privateType;
        #endregion

        #region Initialize
        static NodeEnumerator()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"Dorteza.Misc.DynamicXmlNodeList+NodeEnumerator");
        }
        #endregion

        #region Constructor
        public NodeEnumerator(PrivateObject a)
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
        /// Wraps a live enumerator, for example the one returned by the outer accessor's
        /// GetEnumerator.
        /// </summary>
        public static NodeEnumerator AttachShadow(object a)
        {
            return new NodeEnumerator(new PrivateObject(a, m_privateType));
        }
        #endregion

        #region Methods

        [ShadowingAttribute(@"MoveNext@0")]
        public bool MoveNext()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];

            // The result is the target's own MoveNext answer; the accessor keeps no iteration
            // state of its own.
            return (bool)m_privateObject.Invoke("MoveNext", paramTypes, paramValues)
            ;
        }

        [ShadowingAttribute(@"Reset@0")]
        public void Reset()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];

            // Invoke returns nothing useful for a void method, so its result is discarded.
            m_privateObject.Invoke("Reset", paramTypes, paramValues)
            ;
        }
        #endregion

    }
}
}
