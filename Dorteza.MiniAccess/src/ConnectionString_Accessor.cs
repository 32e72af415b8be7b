/*
 * Lets unit tests read and change the private state of the connection-string class and call its
 * non-public methods by reflection. AttachShadow wraps a real instance. Properties go through
 * their compiled get_ and set_ methods, the private fields are read and written directly, and the
 * delimiter constant is read from the type itself. Setting a field directly bypasses any logic the
 * class runs in its own setters or methods, so related fields change one at a time.
 */
namespace Dorteza.MiniAccess {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Dorteza.MiniAccess;
    
    
    /// <summary>
    ///ConnectionString_Accessor 的 Accessor
    ///</summary>
    [ShadowingAttribute("Dorteza.MiniAccess.ConnectionString")]
    public class ConnectionString_Accessor : BaseShadow {
        /// <summary>
        /// Static, so every accessor of this class shares one PrivateType; it is set once in the
        /// static constructor.
        /// </summary>
        protected static PrivateType m_privateType;
        static ConnectionString_Accessor() {
            m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.ConnectionString");
        }

		public ConnectionString_Accessor(PrivateObject a) : 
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
		public static ConnectionString_Accessor AttachShadow(object a) {
			return new ConnectionString_Accessor(new PrivateObject(a, m_privateType));
		}
        
        /// <summary>
		///  UserName 的 Shadow，定义 UserName 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("UserName")]
		public string UserName {
			[ShadowingAttribute("get_UserName@0")]
			get {
                Type[] paramtypes = new Type[0];
                object[] paramobj = new object[0];
				// Properties are reached by calling their compiled getter and setter by name, so
				// the property's own logic runs, unlike the field helpers further down.
				return ((string)(m_privateObject.Invoke("get_UserName", paramtypes, paramobj)));
			}
			[ShadowingAttribute("set_UserName@1")]
			set {
                Type[] paramtypes = new Type[1];
                object[] paramobj = new object[1];
                paramtypes[0] = typeof(string);
                paramobj[0] = value;
				// A null value is passed on as the argument; the type array still selects the
				// string setter.
				m_privateObject.Invoke("set_UserName", paramtypes, paramobj);
			}
		}
        
		/// <summary>
		///  Password 的 Shadow，定义 Password 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("Password")]
		public string Password {
			[ShadowingAttribute("get_Password@0")]
			get {
                Type[] paramtypes = new Type[0];
                object[] paramobj = new object[0];
				return ((string)(m_privateObject.Invoke("get_Password", paramtypes, paramobj)));
			}
			[ShadowingAttribute("set_Password@1")]
			set {
                Type[] paramtypes = new Type[1];
                object[] paramobj = new object[1];
                paramtypes[0] = typeof(string);
                paramobj[0] = value;
				m_privateObject.Invoke("set_Password", paramtypes, paramobj);
			}
		}
        
		/// <summary>
		///  ToString@0 的 Shadow，定义 ToString 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("ToString@0")]
		public override string ToString() {
            Type[] paramtypes = new Type[0];
            object[] paramobj = new object[0];
			// Override, so calling ToString on the accessor, including implicitly in string
			// concatenation, returns the wrapped connection string's text rather than the
			// accessor's type name.
			return ((string)(m_privateObject.Invoke("ToString", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  ToStringNoCredentials@0 的 Shadow，定义 ToStringNoCredentials 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("ToStringNoCredentials@0")]
		public string ToStringNoCredentials() {
            Type[] paramtypes = new Type[0];
            object[] paramobj = new object[0];
			return ((string)(m_privateObject.Invoke("ToStringNoCredentials", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  CreateNewConnectionString@1 的 Shadow，定义 CreateNewConnectionString 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("CreateNewConnectionString@1")]
		public ConnectionString CreateNewConnectionString(string connectionStringToFormat) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(string);
            paramobj[0] = connectionStringToFormat;
			// Returns the library's own ConnectionString object, not an accessor; wrap it with
			// AttachShadow to inspect its private state.
			return ((ConnectionString)(m_privateObject.Invoke("CreateNewConnectionString", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  RemoveCredentials@1 的 Shadow，定义 RemoveCredentials 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("RemoveCredentials@1")]
		public string RemoveCredentials(string connectionStringToModify) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(string);
            paramobj[0] = connectionStringToModify;
			// Forwards the given text, which need not be the wrapped instance's own string, and
			// returns the target's result unchanged.
			return ((string)(m_privateObject.Invoke("RemoveCredentials", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  connectionString 的 Shadow，定义 connectionString 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("connectionString")]
		public new string connectionString {
			get {
				// Reads the field directly through reflection, so no getter logic runs.
				return ((string)(m_privateObject.GetField("connectionString")));
			}
			set {
				// Writes only this field; the stored string without credentials is not recomputed
				// by this write.
				m_privateObject.SetField("connectionString", value);
			}
		}
        
		/// <summary>
		///  connectionStringWithoutCredentials 的 Shadow，定义 connectionStringWithoutCredentials 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("connectionStringWithoutCredentials")]
		public new string connectionStringWithoutCredentials {
			get {
				return ((string)(m_privateObject.GetField("connectionStringWithoutCredentials")));
			}
			set {
				m_privateObject.SetField("connectionStringWithoutCredentials", value);
			}
		}
        
		/// <summary>
		///  userIdTokens 的 Shadow，定义 userIdTokens 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("userIdTokens")]
		public new string userIdTokens {
			get {
				return ((string)(m_privateObject.GetField("userIdTokens")));
			}
			set {
				m_privateObject.SetField("userIdTokens", value);
			}
		}
        
		/// <summary>
		///  passwordTokens 的 Shadow，定义 passwordTokens 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("passwordTokens")]
		public new string passwordTokens {
			get {
				return ((string)(m_privateObject.GetField("passwordTokens")));
			}
			set {
				m_privateObject.SetField("passwordTokens", value);
			}
		}
        
		/// <summary>
		///  CONNSTRING_DELIM 的 Shadow，定义 CONNSTRING_DELIM 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("CONNSTRING_DELIM")]
		public static char CONNSTRING_DELIM {
			get {
				// Read from the type rather than from an instance, so it needs no wrapped object.
				// There is no setter here, and the cast unboxes the value to char.
				return ((char)(m_privateType.GetStaticField("CONNSTRING_DELIM")));
			}
		}
    }
}
