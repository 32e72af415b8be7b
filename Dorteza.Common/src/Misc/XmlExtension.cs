/*
 * Wraps LINQ to XML elements for dynamic access.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Dorteza.Misc
{
    public static class XmlExtension
    {
        /// <summary>
        /// The elements as a dynamic node list, or null for null.
        /// </summary>
        public static DynamicXmlNodeList AsDynamic(this IEnumerable<XElement> source)
        {
            if (source == null)
                return null;
            return new DynamicXmlNodeList(source);
        }
    }
}
