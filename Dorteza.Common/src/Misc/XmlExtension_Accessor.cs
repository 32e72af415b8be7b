/*
 * Calls the static AsDynamic overloads of XmlExtension by reflection, so tests can turn one
 * XElement or a sequence of them into dynamic wrappers. The two wrappers share the method name and
 * differ only in the declared parameter type, which InvokeStatic uses to choose the overload; the
 * static constructor binds m_privateType first.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;

namespace Dorteza.Misc
{
    [ShadowingAttribute(@"Dorteza.Misc.XmlExtension")]
    public class XmlExtension_Accessor : BaseShadow
    {

        #region Fields
        protected static PrivateType m_privateType;
        #endregion

        #region Initialize
        static XmlExtension_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"Dorteza.Misc.XmlExtension");
        }
        #endregion

        #region Constructor
        public XmlExtension_Accessor(PrivateObject a)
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
        public static XmlExtension_Accessor AttachShadow(object a)
        {
            return new XmlExtension_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion

        #region Methods

        [ShadowingAttribute(@"AsDynamic@1")]
        public static DynamicXmlNode AsDynamic(System.Xml.Linq.XElement source)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            paramTypes[0] = typeof(System.Xml.Linq.XElement);
            paramValues[0] = source;

            // Returns the real DynamicXmlNode object, not an accessor for it.
            return (DynamicXmlNode)m_privateType.InvokeStatic("AsDynamic", paramTypes, paramValues)
            ;
        }

        [ShadowingAttribute(@"AsDynamic@1")]
        public static DynamicXmlNodeList AsDynamic(System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> source)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];

            // Declared as IEnumerable<XElement> instead of the argument's runtime type, so a
            // List<XElement> argument still selects this overload and not the single-element one.
            paramTypes[0] = typeof(System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement>);
            paramValues[0] = source;

            // The result can be passed to DynamicXmlNodeList_Accessor.AttachShadow to inspect its
            // private _elements.
            return (DynamicXmlNodeList)m_privateType.InvokeStatic("AsDynamic", paramTypes, paramValues)
            ;
        }
        #endregion

    }
}
