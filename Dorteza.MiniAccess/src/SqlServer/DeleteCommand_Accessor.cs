/*
 * Gives unit tests reflective access to the delete command's Execute, its loading from an XML
 * node, and its private condition and table fields. A test can load a node through SetFromXmlNode
 * and read the fields back. It can also set the fields directly and call Execute without the XML
 * step. Inherited command-base helpers work on the same wrapped instance.
 */
namespace Dorteza.MiniAccess.SqlServer {
    using System;
    using System.Xml;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Dorteza.MiniAccess;
    
    
    /// <summary>
    ///DeleteCommand_Accessor 的 Accessor
    ///</summary>
    [ShadowingAttribute("Dorteza.MiniAccess.SqlServer.DeleteCommand")]
    public class DeleteCommand_Accessor : SqlCommandBase_Accessor {
        /// <summary>
        /// Hides the base accessor's PrivateType, so lookups made by this class's static members
        /// use the delete command type.
        /// </summary>
        protected new static PrivateType m_privateType;
        static DeleteCommand_Accessor() {
            m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.SqlServer.DeleteCommand");
        }

		public DeleteCommand_Accessor(PrivateObject a) : 
				base(a) {
		}

		/// <summary>
		///  获取正在将原始对象隐藏到 Accessor。
		///</summary>
		public new static PrivateType ShadowedType {
			get {
				return m_privateType;
			}
		}
        
		/// <summary>
		///  隐藏一个定制的 Accessor。
		///</summary>
		public static DeleteCommand_Accessor AttachShadow(object a) {
			// Builds the PrivateObject from the delete command type, so both the members here and
			// those inherited from the base accessor resolve against it.
			return new DeleteCommand_Accessor(new PrivateObject(a, m_privateType));
		}
        
		/// <summary>
		///  Execute@0 的 Shadow，定义 Execute 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("Execute@0")]
		public override void Execute() {
            Type[] paramtypes = new Type[0];
            object[] paramobj = new object[0];
			m_privateObject.Invoke("Execute", paramtypes, paramobj);
		}
        
		/// <summary>
		///  SetFromXmlNode@1 的 Shadow，定义 SetFromXmlNode 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("SetFromXmlNode@1")]
		public void SetFromXmlNode(XmlNode node) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(XmlNode);
            // The node is passed as is; the type array selects the overload that takes an XmlNode.
            paramobj[0] = node;
			m_privateObject.Invoke("SetFromXmlNode", paramtypes, paramobj);
		}
        
		/// <summary>
		///  condition 的 Shadow，定义 condition 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("condition")]
		public new string condition {
			get {
				return ((string)(m_privateObject.GetField("condition")));
			}
			set {
				m_privateObject.SetField("condition", value);
			}
		}
        
		/// <summary>
		///  table 的 Shadow，定义 table 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("table")]
		public new string table {
			get {
				return ((string)(m_privateObject.GetField("table")));
			}
			set {
				m_privateObject.SetField("table", value);
			}
		}
    }
}
