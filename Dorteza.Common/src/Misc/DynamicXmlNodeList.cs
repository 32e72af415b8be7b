/*
 * A dynamic view of a list of XML elements: reading a member named n gives the list of all child
 * elements named n, so list.item.name walks down the tree; enumerating gives the elements.
 */
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Xml.Linq;

namespace Dorteza.Misc
{
    public class DynamicXmlNodeList : DynamicObject, IEnumerable
    {
        private List<XElement> _elements;

        public DynamicXmlNodeList(IEnumerable<XElement> elements)
        {
            _elements = new List<XElement>(elements);
        }

        /// <summary>
        /// The child elements, named as the member, of every element in the list.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = new DynamicXmlNodeList(_elements.SelectMany(e => e.Elements(binder.Name)));
            return true;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _elements.GetEnumerator();
        }
    }
}
