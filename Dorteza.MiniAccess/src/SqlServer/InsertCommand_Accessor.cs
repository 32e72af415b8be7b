/*
 * Gives unit tests reflective access to the insert command: its Execute and update paths, its
 * loading from an XML node, the helpers that build the update text and key condition, and its
 * private table, columns, values and update-column fields. Each helper forwards a call or field
 * access by name to the wrapped instance and casts the result, keeping no state of its own. Tests
 * can load the fields with SetFromXmlNode or set them directly. They can then inspect the derived
 * text through GetUpdateCommand and GetCondition, or run Execute and ExecuteUpdate.
 */
namespace Dorteza.MiniAccess.SqlServer {
    using System;
    using System.Xml;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Dorteza.MiniAccess;
    
    
    /// <summary>
    ///InsertCommand_Accessor 的 Accessor
    ///</summary>
    [ShadowingAttribute("Dorteza.MiniAccess.SqlServer.InsertCommand")]
    public class InsertCommand_Accessor : SqlCommandBase_Accessor {
        /// <summary>
        /// Hidden per class, so ShadowedType and AttachShadow here refer to the insert command
        /// type.
        /// </summary>
        protected new static PrivateType m_privateType;
        static InsertCommand_Accessor() {
            m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.SqlServer.InsertCommand");
        }

		public InsertCommand_Accessor(PrivateObject a) : 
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
		public static InsertCommand_Accessor AttachShadow(object a) {
			// Builds the PrivateObject from the insert command type, so inherited helpers resolve
			// against it too.
			return new InsertCommand_Accessor(new PrivateObject(a, m_privateType));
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
            paramobj[0] = node;
			m_privateObject.Invoke("SetFromXmlNode", paramtypes, paramobj);
		}
        
		/// <summary>
		///  ExecuteUpdate@0 的 Shadow，定义 ExecuteUpdate 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("ExecuteUpdate@0")]
		public void ExecuteUpdate() {
            Type[] paramtypes = new Type[0];
            object[] paramobj = new object[0];
			// Parameterless like Execute but looked up under its own name, so the two are separate
			// targets even though the accessor packs them the same way.
			m_privateObject.Invoke("ExecuteUpdate", paramtypes, paramobj);
		}
        
		/// <summary>
		///  IsText@1 的 Shadow，定义 IsText 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("IsText@1")]
		public bool IsText(global::System.String column) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(String);
            paramobj[0] = column;
			return ((bool)(m_privateObject.Invoke("IsText", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  GetUpdateCommand@0 的 Shadow，定义 GetUpdateCommand 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("GetUpdateCommand@0")]
		public global::System.String GetUpdateCommand() {
            Type[] paramtypes = new Type[0];
            object[] paramobj = new object[0];
			return ((string)(m_privateObject.Invoke("GetUpdateCommand", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  GetCondition@1 的 Shadow，定义 GetCondition 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("GetCondition@1")]
		public global::System.String GetCondition(global::System.Collections.Generic.IList<Dorteza.MiniAccess.ColumnMap> primaryKeys) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            // The declared type is the IList of ColumnMap interface, so the target's overload with
            // exactly that parameter type is found. Any list or array of ColumnMap can be passed
            // as the value.
            paramtypes[0] = typeof(System.Collections.Generic.IList<Dorteza.MiniAccess.ColumnMap>);
            paramobj[0] = primaryKeys;
			return ((string)(m_privateObject.Invoke("GetCondition", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  ColumnValueDictionary 的 Shadow，定义 ColumnValueDictionary 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("ColumnValueDictionary")]
		public global::System.Collections.Generic.Dictionary<global::System.String, global::System.String> ColumnValueDictionary {
			[ShadowingAttribute("get_ColumnValueDictionary@0")]
			get {
                Type[] paramtypes = new Type[0];
                object[] paramobj = new object[0];
				// The property getter is called by its compiled name. There is no setter here, so
				// a test can only read the property or work on the dictionary it returns.
				return ((System.Collections.Generic.Dictionary<string, string>)(m_privateObject.Invoke("get_ColumnValueDictionary", paramtypes, paramobj)));
			}
		}
        
		/// <summary>
		///  IncludeIdentityColumn@0 的 Shadow，定义 IncludeIdentityColumn 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("IncludeIdentityColumn@0")]
		public bool IncludeIdentityColumn() {
            Type[] paramtypes = new Type[0];
            object[] paramobj = new object[0];
			return ((bool)(m_privateObject.Invoke("IncludeIdentityColumn", paramtypes, paramobj)));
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
        
		/// <summary>
		///  columns 的 Shadow，定义 columns 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("columns")]
		public new string columns {
			get {
				return ((string)(m_privateObject.GetField("columns")));
			}
			set {
				// Writing this field leaves values untouched; the two are stored independently and
				// set one at a time.
				m_privateObject.SetField("columns", value);
			}
		}
        
		/// <summary>
		///  values 的 Shadow，定义 values 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("values")]
		public new string values {
			get {
				return ((string)(m_privateObject.GetField("values")));
			}
			set {
				m_privateObject.SetField("values", value);
			}
		}
        
		/// <summary>
		///  updateColumns 的 Shadow，定义 updateColumns 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("updateColumns")]
		public new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.String>> updateColumns {
			get {
				// The raw field value is read first. The type check below wraps it with that
				// type's static AttachShadow only when the declared type is an accessor class;
				// otherwise it is returned as read.
				object value = m_privateObject.GetField("updateColumns");
                Type type = typeof(global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.String>>);
                if (type.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo attachShadow = type.GetMethod("AttachShadow");
                    object[] args = new object[1];
                    args[0] = value;
                    value = attachShadow.Invoke(null, args);
                }
				// The list returned is the object held in the field, so adding or removing pairs
				// through it changes the wrapped instance's state directly.
				return ((global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.String>>)(value));
			}
			set {
				// Replaces the whole list reference; a null value is stored as is.
				m_privateObject.SetField("updateColumns", value);
			}
		}
    }
}
