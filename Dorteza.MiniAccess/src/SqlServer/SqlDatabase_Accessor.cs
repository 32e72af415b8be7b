/*
 * Gives unit tests access to the non-public members of the SQL Server database class by
 * reflection, through a wrapper derived from the general database accessor. A test builds the
 * wrapper with AttachShadow from a real instance. Each instance helper then forwards its call by
 * name, with an exact parameter-type list, through the wrapped PrivateObject, while the one static
 * helper goes through the shared PrivateType. Results come back as object and are cast to the
 * declared type, so the helpers only pack arguments and unpack the result.
 */
namespace Dorteza.MiniAccess.SqlServer {
    using System;
    using System.Data.Common;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Dorteza.MiniAccess;
    
    
    /// <summary>
    ///SqlDatabase_Accessor 的 Accessor
    ///</summary>
    [ShadowingAttribute("Dorteza.MiniAccess.SqlServer.SqlDatabase")]
    public class SqlDatabase_Accessor : Dorteza.MiniAccess.Database_Accessor {
        /// <summary>
        /// Hides the base accessor's field of the same name, so the static members here resolve
        /// names against the SQL Server type. The static constructor sets it before any member of
        /// this class is used.
        /// </summary>
        protected new static PrivateType m_privateType;
        static SqlDatabase_Accessor() {
            // Loads the type from the assembly display name as written, so the assembly name,
            // version and type name must match the built library or the first use of this class
            // fails.
            m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.SqlServer.SqlDatabase");
        }

		/// <summary>
		/// The base class keeps this PrivateObject and every instance helper below invokes against
		/// it, so it has to wrap an instance of the SQL Server type.
		/// </summary>
		public SqlDatabase_Accessor(PrivateObject a) : 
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
		public static SqlDatabase_Accessor AttachShadow(object a) {
			// Pairs the given instance with this class's PrivateType, so member lookups use the
			// SQL Server type.
			return new SqlDatabase_Accessor(new PrivateObject(a, m_privateType));
		}
        
		/// <summary>
		///  CheckIfSqlCommand@1 的 Shadow，定义 CheckIfSqlCommand 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("CheckIfSqlCommand@1")]
		public static new global::System.Data.SqlClient.SqlCommand CheckIfSqlCommand(global::System.Data.Common.DbCommand command) {
            // The type array picks the overload by exact signature, so even when a test passes a
            // SqlCommand, the target's overload taking DbCommand is the one found.
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(DbCommand);
            paramobj[0] = command;
			// Static call through the PrivateType, so no wrapped instance is needed. A null result
			// passes the cast, but any returned object that is not a SqlCommand throws an invalid
			// cast here.
			return ((global::System.Data.SqlClient.SqlCommand)(m_privateType.InvokeStatic("CheckIfSqlCommand", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  DiscoverParameters@1 的 Shadow，定义 DiscoverParameters 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("DiscoverParameters@1")]
		public override void DiscoverParameters(global::System.Data.Common.DbCommand command) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(DbCommand);
            paramobj[0] = command;
			// This and the other override helpers also run when a test calls them through a
			// general database accessor reference, so such calls reach the SQL Server member of
			// the wrapped instance.
			m_privateObject.Invoke("DiscoverParameters", paramtypes, paramobj);
        }
        
		/// <summary>
		///  GenerateParametersInCommand@1 的 Shadow，定义 GenerateParametersInCommand 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("GenerateParametersInCommand@1")]
		public void GenerateParametersInCommand(global::System.Data.Common.DbCommand cmd) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(DbCommand);
            paramobj[0] = cmd;
			m_privateObject.Invoke("GenerateParametersInCommand", paramtypes, paramobj);
        }
        
		/// <summary>
		///  ParseAtParameter@1 的 Shadow，定义 ParseAtParameter 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("ParseAtParameter@1")]
		public global::System.String[] ParseAtParameter(global::System.String sqlText) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(String);
            paramobj[0] = sqlText;
			// The two parsing helpers have the same signature and differ only in the member name
			// looked up; the result is cast straight to a string array.
			return ((string[])(m_privateObject.Invoke("ParseAtParameter", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  ParseFormatStringParameter@1 的 Shadow，定义 ParseFormatStringParameter 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("ParseFormatStringParameter@1")]
		public global::System.String[] ParseFormatStringParameter(global::System.String sqlText) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(String);
            paramobj[0] = sqlText;
			return ((string[])(m_privateObject.Invoke("ParseFormatStringParameter", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  DeriveParameters@1 的 Shadow，定义 DeriveParameters 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("DeriveParameters@1")]
		public void DeriveParameters(global::System.Data.Common.DbCommand discoveryCommand) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(DbCommand);
            paramobj[0] = discoveryCommand;
			m_privateObject.Invoke("DeriveParameters", paramtypes, paramobj);
        }
        
		/// <summary>
		///  UserParametersStartIndex@0 的 Shadow，定义 UserParametersStartIndex 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("UserParametersStartIndex@0")]
		public override int UserParametersStartIndex() {
            // Empty type and argument arrays select the parameterless overload, and the cast
            // unboxes the int the target returns.
            Type[] paramtypes = new Type[0];
            object[] paramobj = new object[0];
			return ((int)(m_privateObject.Invoke("UserParametersStartIndex", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  BuildParameterName@1 的 Shadow，定义 BuildParameterName 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("BuildParameterName@1")]
		public override string BuildParameterName(string name) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(String);
            paramobj[0] = name;
			return ((string)(m_privateObject.Invoke("BuildParameterName", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  DropProcedure@1 的 Shadow，定义 DropProcedure 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("DropProcedure@1")]
		public void DropProcedure(global::System.String procedure) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(String);
            paramobj[0] = procedure;
			m_privateObject.Invoke("DropProcedure", paramtypes, paramobj);
        }
        
		/// <summary>
		///  ExistsProcedure@1 的 Shadow，定义 ExistsProcedure 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("ExistsProcedure@1")]
		public global::System.Boolean ExistsProcedure(global::System.String procedure) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(String);
            paramobj[0] = procedure;
			return ((bool)(m_privateObject.Invoke("ExistsProcedure", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  CreateProcedure@4 的 Shadow，定义 CreateProcedure 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("CreateProcedure@4")]
		public void CreateProcedure(global::System.String procedureName, global::System.String parametersText, global::System.String bodyText, global::System.Boolean always) {
            // The four types are listed in the target's parameter order (string, string, string,
            // bool), and the values sit at the same indices. Reordering either array alone would
            // select a different overload, or none, or pass values to the wrong parameters.
            Type[] paramtypes = new Type[4];
            object[] paramobj = new object[4];
            paramtypes[0] = typeof(String);
            paramtypes[1] = typeof(String);
            paramtypes[2] = typeof(String);
            paramtypes[3] = typeof(bool);
            paramobj[0] = procedureName;
            paramobj[1] = parametersText;
            paramobj[2] = bodyText;
            paramobj[3] = always;
			m_privateObject.Invoke("CreateProcedure", paramtypes, paramobj);
        }
        
		/// <summary>
		///  IsProcedure@1 的 Shadow，定义 IsProcedure 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("IsProcedure@1")]
		public bool IsProcedure(global::System.String sqlText) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(String);
            paramobj[0] = sqlText;
			return ((bool)(m_privateObject.Invoke("IsProcedure", paramtypes, paramobj)));
		}
        
		/// <summary>
		///  CreateCommand@1 的 Shadow，定义 CreateCommand 的 Accessor 帮助器。
		///</summary>
		[ShadowingAttribute("CreateCommand@1")]
		public override global::System.Data.Common.DbCommand CreateCommand(global::System.String commandText) {
            Type[] paramtypes = new Type[1];
            object[] paramobj = new object[1];
            paramtypes[0] = typeof(String);
            paramobj[0] = commandText;
			return ((global::System.Data.Common.DbCommand)(m_privateObject.Invoke("CreateCommand", paramtypes, paramobj)));
		}
    }
}
