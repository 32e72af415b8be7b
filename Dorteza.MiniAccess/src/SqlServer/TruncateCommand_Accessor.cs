/*
 * Gives unit tests reflective access to the truncate command's Execute, its loading from an XML
 * node and its private table field, on top of the shared command-base helpers. The table field can
 * be read after SetFromXmlNode to check what was loaded. It can also be written before Execute to
 * drive the command without XML.
 */
namespace Dorteza.MiniAccess.SqlServer {
    using System;
    using System.Xml;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Dorteza.MiniAccess;
    
    
    /// <summary>
    ///TruncateCommand_Accessor 的 Accessor
    ///</summary>
    [ShadowingAttribute("Dorteza.MiniAccess.SqlServer.TruncateCommand")]
    public class TruncateCommand_Accessor : SqlCommandBase_Accessor {
        /// <summary>
        /// Hidden per class, so ShadowedType and AttachShadow here refer to the truncate command
        /// type.
        /// </summary>
        protected new static PrivateType m_privateType;
        static TruncateCommand_Accessor() {
            m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.SqlServer.TruncateCommand");
        }

		public TruncateCommand_Accessor(PrivateObject a) : 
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
		public static TruncateCommand_Accessor AttachShadow(object a) {
			return new TruncateCommand_Accessor(new PrivateObject(a, m_privateType));
		}
        
		/// <summary>
		///  Execute@0 的 Shadow，定义 Execute 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("Execute@0")]
		public override void Execute() {
            Type[] paramtypes = new Type[0];
            object[] paramobj = new object[0];
			// Overrides the base accessor's virtual Execute, so a call through a base-typed
			// reference also reaches the wrapped truncate command.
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
            paramobj[0] = node;
			m_privateObject.Invoke("SetFromXmlNode", paramtypes, paramobj);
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
				// Writes the field directly, skipping whatever the target does when it loads from
				// XML.
				m_privateObject.SetField("table", value);
			}
		}
    }
}
