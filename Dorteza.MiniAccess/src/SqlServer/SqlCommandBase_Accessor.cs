/*
 * Exposes the non-public members of the shared SQL command base class to unit tests, and serves as
 * the base of the delete, truncate, script and insert command accessors. Each derived accessor
 * passes its PrivateObject up through the constructor. The file-reading helpers and the
 * command-file field here therefore act on the same wrapped instance as the derived class's
 * members.
 */
namespace Dorteza.MiniAccess.SqlServer {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Dorteza.MiniAccess;
    
    
    /// <summary>
    ///SqlCommandBase_Accessor 的 Accessor
    ///</summary>
    [ShadowingAttribute("Dorteza.MiniAccess.SqlServer.SqlCommandBase")]
    public class SqlCommandBase_Accessor : BaseShadow {
        /// <summary>
        /// Each derived accessor hides this with its own field, so ShadowedType and AttachShadow on
        /// a derived class use the derived type.
        /// </summary>
        protected static PrivateType m_privateType;
        static SqlCommandBase_Accessor() {
            m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.SqlServer.SqlCommandBase");
        }

		public SqlCommandBase_Accessor(PrivateObject a) : 
				base(a) {
		}

		/// <summary>
		///  获取正在将原始对象隐藏到 Accessor。
		///</summary>
		public static PrivateType ShadowedType {
			get {
				return m_privateType;
			}
		}
        
		/// <summary>
		///  隐藏一个定制的 Accessor。
		///</summary>
		public static SqlCommandBase_Accessor AttachShadow(object a) {
			return new SqlCommandBase_Accessor(new PrivateObject(a, m_privateType));
		}
        
		/// <summary>
		///  Execute@0 的 Shadow，定义 Execute 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("Execute@0")]
		public virtual void Execute() {
            // Virtual, so calling Execute through a reference of this type runs the derived
            // accessor's override.
            Type[] paramtypes = new Type[0];
            object[] paramobj = new object[0];
			m_privateObject.Invoke("Execute", paramtypes, paramobj);
		}
        
		/// <summary>
		///  ReadBinaryFromFile@1 的 Shadow，定义 ReadBinaryFromFile 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("ReadBinaryFromFile@1")]
		public byte[] ReadBinaryFromFile(global::System.String file) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(String);
            paramobj[0] = file;
			// Returns the bytes the target reads for the given file path; the helper itself does
			// no file access.
			return ((byte[])(m_privateObject.Invoke("ReadBinaryFromFile", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  ReadTextFromFile@1 的 Shadow，定义 ReadTextFromFile 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("ReadTextFromFile@1")]
		public string ReadTextFromFile(global::System.String file) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(String);
            paramobj[0] = file;
			return ((string)(m_privateObject.Invoke("ReadTextFromFile", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  sqlCommandFile 的 Shadow，定义 sqlCommandFile 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("sqlCommandFile")]
		public SqlCommandFile sqlCommandFile {
			get {
				// Returns the stored object as its own library type, not as an accessor.
				return ((SqlCommandFile)(m_privateObject.GetField("sqlCommandFile")));
			}
			set {
				m_privateObject.SetField("sqlCommandFile", value);
			}
		}
    }
}
