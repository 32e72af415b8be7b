/*
 * Gives test code reflective access to non-public members of several types in the Dorteza.Common
 * assembly, with one wrapper class per target type. Each wrapper resolves its target once, in a
 * static constructor, as a PrivateType built from the assembly display name and the type's full
 * name. An instance is then wrapped either through the constructor or through AttachShadow.
 * Instance members forward by name and exact parameter-type list to PrivateObject Invoke, GetField
 * or SetField, while static members go through the shared PrivateType. Arguments that are
 * themselves wrappers are unwrapped to their Target, and out values are read back from the
 * argument array after each call.
 */
namespace Dorteza.Misc
{
    using System;
    using System.Dynamic;
    using System.Linq.Expressions;
    using System.Xml.Linq;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    /// The attribute string names the target type this wrapper stands for; member attributes below
    /// append "@" and the parameter count to tell overloads apart.
    /// </summary>
    [ShadowingAttribute("Dorteza.Misc.DynamicAnonymous")]
    public class DynamicAnonymous_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Shared by every instance of this wrapper and by its static members; it is assigned once
        /// in the static constructor, before any member can run.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static DynamicAnonymous_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Misc.DynamicAnonymous");
        }
        
        public DynamicAnonymous_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Binds the given object to m_privateType, so member lookups use the target type's
        /// declared members rather than whatever the runtime type of a exposes.
        /// </summary>
        public static DynamicAnonymous_Accessor AttachShadow(object a)
        {
            return new DynamicAnonymous_Accessor(new PrivateObject(a, m_privateType));
        }
        
        [ShadowingAttribute("TryGetMember@2")]
        public override bool TryGetMember(System.Dynamic.GetMemberBinder binder, out object result)
        {
            // The Type array picks the exact overload: the second entry is a by-ref object type so
            // it matches the out parameter. b[1] starts null and the invoked method writes its out
            // value into that slot, which is why result is read from b[1] only after Invoke
            // returns.
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(System.Dynamic.GetMemberBinder);
            a[1] = BaseShadow.MakeByRefType(typeof(object));
            b[0] = binder;
            bool c = ((bool)(m_privateObject.Invoke("TryGetMember", a, b)));
            result = ((object)(b[1]));
            return c;
        }
        
        [ShadowingAttribute("baseObject")]
        public object baseObject
        {
            set
            {
                // Write-only field access: a BaseShadow value is replaced by its Target so the
                // field receives the real object, not the wrapper; null is stored as null.
                m_privateObject.SetField("baseObject", value == null ? ((object)(null)) : (value is BaseShadow ? ((BaseShadow)(value)).Target : ((object)(value))));
            }
        }
    }

    /// <summary>
    /// Only resolves the target type and attaches to instances; it forwards no members, so any call
    /// into the target must go through ShadowedType or a PrivateObject directly.
    /// </summary>
    [ShadowingAttribute("Dorteza.Misc.AnonymousObjectExtenstion")]
    public class AnonymousObjectExtenstion_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Assigned once by the static constructor below and shared by all instances and by
        /// AttachShadow.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static AnonymousObjectExtenstion_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Misc.AnonymousObjectExtenstion");
        }
        
        public AnonymousObjectExtenstion_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static AnonymousObjectExtenstion_Accessor AttachShadow(object a)
        {
            return new AnonymousObjectExtenstion_Accessor(new PrivateObject(a, m_privateType));
        }
    }

    /// <summary>
    /// Forwards the dynamic member hooks (invoke, get, set) and the private _element field of its
    /// target.
    /// </summary>
    [ShadowingAttribute("Dorteza.Misc.DynamicXmlNode")]
    public class DynamicXmlNode_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static DynamicXmlNode_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Misc.DynamicXmlNode");
        }
        
        public DynamicXmlNode_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static DynamicXmlNode_Accessor AttachShadow(object a)
        {
            return new DynamicXmlNode_Accessor(new PrivateObject(a, m_privateType));
        }
        
        [ShadowingAttribute("TryInvokeMember@3")]
        public override bool TryInvokeMember(System.Dynamic.InvokeMemberBinder binder, object[] args, out object result)
        {
            // Three-entry signature: binder, the args array as one object[] value, then a by-ref
            // object for the out result. args goes in b[1] as a single element, not spread, so it
            // matches the object[] parameter.
            Type[] a = new Type[3];
            object[] b = new object[3];
            a[0] = typeof(System.Dynamic.InvokeMemberBinder);
            a[1] = typeof(object[]);
            a[2] = BaseShadow.MakeByRefType(typeof(object));
            b[0] = binder;
            b[1] = args;
            bool c = ((bool)(m_privateObject.Invoke("TryInvokeMember", a, b)));
            // The out value lands in b[2] during Invoke; reading it earlier would yield null.
            result = ((object)(b[2]));
            return c;
        }
        
        [ShadowingAttribute("TryGetMember@2")]
        public override bool TryGetMember(System.Dynamic.GetMemberBinder binder, out object result)
        {
            // Same pattern as TryInvokeMember with two slots: the out result is written back into
            // b[1].
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(System.Dynamic.GetMemberBinder);
            a[1] = BaseShadow.MakeByRefType(typeof(object));
            b[0] = binder;
            bool c = ((bool)(m_privateObject.Invoke("TryGetMember", a, b)));
            result = ((object)(b[1]));
            return c;
        }
        
        [ShadowingAttribute("TrySetMember@2")]
        public override bool TrySetMember(System.Dynamic.SetMemberBinder binder, object value)
        {
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(System.Dynamic.SetMemberBinder);
            a[1] = typeof(object);
            b[0] = binder;
            // The value is unwrapped if it is a wrapper, so the target stores the real object; for
            // example passing a DynamicXmlNode_Accessor hands over its underlying DynamicXmlNode.
            b[1] = (value == null ? ((object)(null)) : (value is BaseShadow ? ((BaseShadow)(value)).Target : ((object)(value))));
            return ((bool)(m_privateObject.Invoke("TrySetMember", a, b)));
        }
        
        /// <summary>
        /// Reads and writes the private field directly, bypassing any logic the target applies when
        /// it sets the element itself.
        /// </summary>
        [ShadowingAttribute("_element")]
        public XElement _element
        {
            get
            {
                return ((XElement)(m_privateObject.GetField("_element")));
            }
            set
            {
                m_privateObject.SetField("_element", value);
            }
        }
    }
}

namespace Dorteza
{
    using System;
    using System.Runtime.Serialization;
    using Microsoft.VisualStudio.TestTools.UnitTesting;


    /// <summary>
    /// Exposes only the serialization hook of its target, besides type resolution and attachment.
    /// </summary>
    [ShadowingAttribute("Dorteza.InvalidCodeException")]
    public class InvalidCodeException_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static InvalidCodeException_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.InvalidCodeException");
        }
        
        public InvalidCodeException_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static InvalidCodeException_Accessor AttachShadow(object a)
        {
            return new InvalidCodeException_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// An explicit interface implementation is a private method whose name carries the
        /// interface's full name, so the lookup string must be that qualified name; plain
        /// "GetObjectData" would not match.
        /// </summary>
        [ShadowingAttribute("System.Runtime.Serialization.ISerializable.GetObjectData@2")]
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(System.Runtime.Serialization.SerializationInfo);
            a[1] = typeof(System.Runtime.Serialization.StreamingContext);
            b[0] = info;
            b[1] = context;
            // The return value is discarded because the target method returns void;
            // SerializationInfo is filled in place, so the caller sees the data in info.
            m_privateObject.Invoke("System.Runtime.Serialization.ISerializable.GetObjectData", a, b);
        }
    }


    /// <summary>
    /// Mirrors the InvalidCodeException wrapper for SaveDataException, forwarding only its
    /// explicitly implemented GetObjectData.
    /// </summary>
    [ShadowingAttribute("Dorteza.SaveDataException")]
    public class SaveDataException_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static SaveDataException_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.SaveDataException");
        }
        
        public SaveDataException_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static SaveDataException_Accessor AttachShadow(object a)
        {
            return new SaveDataException_Accessor(new PrivateObject(a, m_privateType));
        }
        
        [ShadowingAttribute("System.Runtime.Serialization.ISerializable.GetObjectData@2")]
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(System.Runtime.Serialization.SerializationInfo);
            a[1] = typeof(System.Runtime.Serialization.StreamingContext);
            b[0] = info;
            b[1] = context;
            // The call fills info in place; nothing is returned.
            m_privateObject.Invoke("System.Runtime.Serialization.ISerializable.GetObjectData", a, b);
        }
    }
}

namespace Dorteza.Misc
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;


    /// <summary>
    /// Exposes the id methods of its target plus its two Random fields and the static chars field.
    /// </summary>
    [ShadowingAttribute("Dorteza.Misc.IdGenerator")]
    public class IdGenerator_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static IdGenerator_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Misc.IdGenerator");
        }
        
        public IdGenerator_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static IdGenerator_Accessor AttachShadow(object a)
        {
            return new IdGenerator_Accessor(new PrivateObject(a, m_privateType));
        }
        
        [ShadowingAttribute("NewId@0")]
        public string NewId()
        {
            // The empty Type array selects the parameterless overload; with no arguments the
            // object array is empty too.
            return ((string)(m_privateObject.Invoke("NewId", new System.Type[] 
                        {
                        }, new object[0])));
        }
        
        [ShadowingAttribute("Id@1")]
        public string Id(int x)
        {
            // x is boxed into the argument array, and the Type array pins the overload taking a
            // single int.
            return ((string)(m_privateObject.Invoke("Id", new System.Type[] {
                            typeof(int)}, new object[] {
                            x})));
        }
        
        /// <summary>
        /// Setting a Random built with a fixed seed here makes any draws the target takes from this
        /// field repeatable across runs.
        /// </summary>
        [ShadowingAttribute("rnd1")]
        public System.Random rnd1
        {
            get
            {
                return ((System.Random)(m_privateObject.GetField("rnd1")));
            }
            set
            {
                m_privateObject.SetField("rnd1", value);
            }
        }
        
        /// <summary>
        /// Same direct field access as rnd1, for the second generator; the two fields can be
        /// replaced independently.
        /// </summary>
        [ShadowingAttribute("rnd2")]
        public System.Random rnd2
        {
            get
            {
                return ((System.Random)(m_privateObject.GetField("rnd2")));
            }
            set
            {
                m_privateObject.SetField("rnd2", value);
            }
        }
        
        /// <summary>
        /// Static field reached through PrivateType, so no instance is needed; a value set here
        /// applies to every instance in the app domain and stays until it is set back.
        /// </summary>
        [ShadowingAttribute("chars")]
        public static string chars
        {
            get
            {
                return ((string)(m_privateType.GetStaticField("chars")));
            }
            set
            {
                m_privateType.SetStaticField("chars", value);
            }
        }
    }
}

namespace Dorteza.Misc
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;


    /// <summary>
    /// Forwards a single static method, so tests can call it through the class without attaching to
    /// an instance.
    /// </summary>
    [ShadowingAttribute("Dorteza.Misc.ArithmeticKit")]
    public class ArithmeticKit_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static ArithmeticKit_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.Misc.ArithmeticKit");
        }
        
        public ArithmeticKit_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static ArithmeticKit_Accessor AttachShadow(object a)
        {
            return new ArithmeticKit_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// Static call through m_privateType with both arrays passed as single elements; the result
        /// is cast to int[], so a null return comes back as null.
        /// </summary>
        [ShadowingAttribute("IntArrayIntersection@2")]
        public static int[] IntArrayIntersection(int[] id1, int[] id2)
        {
            return ((int[])(m_privateType.InvokeStatic("IntArrayIntersection", new System.Type[] {
                            typeof(int[]),
                            typeof(int[])}, new object[] {
                            id1,
                            id2})));
        }
    }
}
