/*
 * Generates and installs SQL Server (T-SQL) stored procedures for a mapped table: insert, delete
 * by key, delete by conditions, update, select by key and select by conditions. Each public Create
 * method derives a procedure name from the table name and, in debug mode, drops any existing
 * procedure of that name. It then checks sysobjects, runs a generated CREATE PROCEDURE script only
 * when the procedure is absent, and returns the name. Scripts join parameter declarations built
 * from ColumnMap names and declared types with statement bodies from SqlBuilder. Spaces become
 * underscores in both procedure names and parameter names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dorteza.MiniAccess.OrMap;
using System.Text;
using System.Data.SqlClient;

namespace Dorteza.MiniAccess.SqlServer
{
	/// <summary>
	/// 存储过程构建器
	/// </summary>
	public class ProcedureBuilder
	{
		#region 存储过程创建相关
		/// <summary>
		/// 构建添加数据的存储过程
		/// </summary>
		/// <param name="tableName">对象对应的表名称</param>
		/// <param name="database">使用的数据脚本</param>
		/// <param name="identityColumn">数据表中标识列的名称（即自动增量列）</param>
		/// <returns>存储过程名称</returns>
		public static string CreateInsertProcedure(string tableName, IList<ColumnMap> columnMaps, Database database, string identityColumn, bool isDebug)
		{
			// Example: table "Order Items" gives "Insert_Order_Items".
			string procedureName = GetInsertProcedureName(tableName);
			// In debug mode the procedure is dropped first, so the existence check finds it
			// missing and recreates it from the current mapping. Outside debug mode an existing
			// procedure is kept as it is.
			if (isDebug)
			{
				DropProcedure(database, procedureName);
			}
			if (!ExistsProcedure(database, procedureName))
			{
				string procedureText = GetInsertProcedureText(tableName, columnMaps, procedureName, identityColumn);
				// The CREATE PROCEDURE script is run as a plain text command.
				database.ExecuteNonQuery(CommandType.Text, procedureText);
			}
			return procedureName;
		}
		/// <summary>
		/// 构建删除数据的存储过程
		/// </summary>
		/// <param name="tableName">对象对应的表名称</param>
		/// <param name="columnMaps">数据表格列映射列表</param>
		/// <param name="database">使用的数据脚本</param>
		/// <returns>存储过程名称</returns>
		public static string CreateDeleteProcedure(string tableName, IList<ColumnMap> columnMaps, Database database, bool isDebug)
		{
			// Follows the same drop, check and create sequence as CreateInsertProcedure, using key
			// parameters and the delete-by-key body.
			string procedureName = GetDeleteProcedureName(tableName);
			if (isDebug)
			{
				DropProcedure(database, procedureName);
			}
			if (!ExistsProcedure(database, procedureName))
			{
				string procedureText = GetDeleteProcedureText(tableName, columnMaps, procedureName);
				database.ExecuteNonQuery(CommandType.Text, procedureText);
			}
			return procedureName;
		}
		/// <summary>
		/// 构建按查询条件删除记录的存储过程
		/// </summary>
		/// <param name="tableName">表名称</param>
		/// <param name="columnMaps">数据表格列映射列表</param>
		/// <param name="database">使用的数据脚本</param>
		/// <returns>存储过程名称</returns>
		public static string CreateDeleteByConditionsProcedure(string tableName, IList<ColumnMap> columnMaps, Database database, bool isDebug)
		{
			// Same sequence again; the procedure takes a single @Conditions parameter.
			string procedureName = GetDeleteByConditionsProcedureName(tableName);
			if (isDebug)
			{
				DropProcedure(database, procedureName);
			}
			if (!ExistsProcedure(database, procedureName))
			{
				string procedureText = GetDeleteByConditionsProcedureText(tableName, columnMaps, procedureName);
				database.ExecuteNonQuery(CommandType.Text, procedureText);
			}
			return procedureName;
		}
		/// <summary>
		/// 构建更新数据的存储过程
		/// </summary>
		/// <param name="tableName">对象对应的数据表名称</param>
		/// <param name="columnMaps">数据表格列映射列表</param>
		/// <param name="database">使用的数据脚本</param>
		/// <returns>存储过程名称</returns>
		public static string CreateUpdateProcedure(string tableName, IList<ColumnMap> columnMaps, Database database, bool isDebug)
		{
			// Same sequence; the script declares updatable columns followed by the key columns.
			string procedureName = GetUpdateProcedureName(tableName);
			if (isDebug)
			{
				DropProcedure(database, procedureName);
			}
			if (!ExistsProcedure(database, procedureName))
			{
				string procedureText = GetUpdateProcedureText(tableName, columnMaps, procedureName);
				database.ExecuteNonQuery(CommandType.Text, procedureText);
			}
			return procedureName;
		}
		/// <summary>
		/// 创建根据主键获取记录的存储过程
		/// </summary>
		/// <param name="tableName">表名称</param>
		/// <param name="columnMaps">数据表格列映射列表</param>
		/// <param name="database">使用的数据脚本</param>
		/// <returns>存储过程名称</returns>
		public static string CreateFetchProcedure(string tableName, IList<ColumnMap> columnMaps, Database database, bool isDebug)
		{
			// Same sequence; the procedure takes the primary key values and selects by them.
			string procedureName = GetFetchProcedureName(tableName);
			if (isDebug)
			{
				DropProcedure(database, procedureName);
			}
			if (!ExistsProcedure(database, procedureName))
			{
				string procedureText = GetFetchProcedureText(tableName, columnMaps, procedureName);
				database.ExecuteNonQuery(CommandType.Text, procedureText);
			}
			return procedureName;
		}
		/// <summary>
		/// 创建按实体项查询记录的存储过程
		/// </summary>
		/// <param name="tableName">表名称</param>
		/// <param name="columnMaps">数据表格列映射列表</param>
		/// <param name="database">使用的数据脚本</param>
		/// <returns>存储过程名称</returns>
		public static string CreateSearchProcedure(string tableName, IList<ColumnMap> columnMaps, Database database, bool isDebug)
		{
			// Same sequence; the procedure selects using a single @Conditions parameter.
			string procedureName = GetSearchProcedureName(tableName);
			if (isDebug)
			{
				DropProcedure(database, procedureName);
			}
			if (!ExistsProcedure(database, procedureName))
			{
				string procedureText = GetSearchProcedureText(tableName, columnMaps, procedureName);
				database.ExecuteNonQuery(CommandType.Text, procedureText);
			}
			return procedureName;
		}
		#endregion

		#region 存储区相关
		/// <summary>
		/// 判断一个存储过程是否已经存在。
		/// </summary>
		/// <param name="database"></param>
		/// <param name="procedureName"></param>
		/// <returns></returns>
		static bool ExistsProcedure(Database database, string procedureName)
		{
			StringBuilder strSql = new StringBuilder();
			// Single quotes in the name are doubled so it stays inside the N'...' literal. The
			// script selects the text True or False, which is compared below.
			strSql.Append("IF EXISTS(SELECT * FROM sysobjects where id=object_id(N'" + procedureName.Replace("'", "''") + "') AND objectproperty(id,N'IsProcedure')=1)\r\n");
			strSql.Append("Select 'True'\r\n");
			strSql.Append("ELSE\r\n");
			strSql.Append("Select 'False'\r\n");

			// The scalar is converted to a string and compared to "True"; any other text counts as
			// absent.
			string result = database.ExecuteScalar(CommandType.Text, strSql.ToString()).ToString();
			return result == "True";
		}
		/// <summary>
		/// 删除存储过程
		/// </summary>
		/// <param name="database"></param>
		/// <param name="procedureName">存储过程名称</param>
		static void DropProcedure(Database database, string procedureName)
		{
			// The drop runs only when sysobjects lists the name as a procedure, so calling this
			// for a missing procedure does nothing.
			string sql = "IF EXISTS(SELECT * FROM sysobjects where id=object_id(N'" + procedureName.Replace("'", "''") + "') AND objectproperty(id,N'IsProcedure')=1)\r\ndrop procedure " + procedureName;

			database.ExecuteNonQuery(CommandType.Text, sql);
		}

		/// <summary>
		/// 创建插入数据的存储过程脚本
		/// </summary>
		/// <param name="columnMaps">数据表格列映射列表</param>
		/// <param name="procedureName">存储过程名称</param>
		/// <param name="identityColumn">数据表中标识列的名称（即自动增量列）</param>
		/// <returns>存储过程文本</returns>
		static string GetInsertProcedureText(string tableName, IList<ColumnMap> columnMaps, string procedureName, string identityColumn)
		{
			StringBuilder procedureText = new StringBuilder();
			procedureText.Append("CREATE PROCEDURE " + procedureName + "\r\n");
			bool first = true;
			// Every column map is declared, commas separate the declarations, and only the
			// identity column gets OUTPUT. Example: Id int as identity plus Name nvarchar(50) give
			// the lines "@Id int OUTPUT," and "@Name nvarchar(50)".
			foreach (ColumnMap cMap in columnMaps)
			{
				if (!first)
					procedureText.Append(",\r\n");
				procedureText.Append("\t" + GetParameterDeclaration(cMap));
				if (cMap.ColumnName == identityColumn)
				{
					procedureText.Append(" OUTPUT");
				}
				if (first)
					first = false;
			}
			procedureText.Append("\r\nAS\r\n");
			procedureText.Append(SqlBuilder.BuildInsertSql(tableName, columnMaps));
			// SCOPE_IDENTITY supplies the identity value generated by the insert, and the OUTPUT
			// parameter carries it back to the caller. The parameter name follows the same
			// space-to-underscore rule as GetParameterDeclaration. This step is skipped when no
			// identity column is given.
			if (null != identityColumn && "" != identityColumn)
			{
				procedureText.Append("SET @" + string.Join("_", identityColumn.Split(' ')) + " = SCOPE_IDENTITY()\r\n");
			}
			return procedureText.ToString();
		}
		/// <summary>
		/// 创建删除记录的存储过程脚本
		/// </summary>
		/// <param name="columnMaps">数据表格列映射列表</param>
		/// <param name="procedureName">存储过程名称</param>
		/// <returns>存储过程脚本</returns>
		static string GetDeleteProcedureText(string tableName, IList<ColumnMap> columnMaps, string procedureName)
		{
			string sql = SqlBuilder.BuildDeleteSql(tableName, columnMaps);
			StringBuilder procedureText = new StringBuilder();
			procedureText.Append("CREATE PROCEDURE " + procedureName + "\r\n");
			// GetKeyParameters ends with a line break, so AS starts on its own line.
			procedureText.Append(GetKeyParameters(columnMaps));
			procedureText.Append("AS\r\n");
			procedureText.Append(sql);
			return procedureText.ToString();
		}
		/// <summary>
		/// 创建根据指定类型删除记录的存储过程脚本
		/// </summary>
		/// <param name="columnMaps">数据表格列映射列表</param>
		/// <param name="procedureName">存储过程名称</param>
		/// <returns>存储过程脚本</returns>
		static string GetDeleteByConditionsProcedureText(string tableName, IList<ColumnMap> columnMaps, string procedureName)
		{
			StringBuilder procedureText = new StringBuilder();
			// A single optional @Conditions parameter, defaulting to null, is available to the
			// body produced by SqlBuilder.
			procedureText.Append("CREATE PROCEDURE " + procedureName + "\r\n\t@Conditions NVarChar(800)=null\r\nAS\r\n");
			procedureText.Append(SqlBuilder.BuildDeleteByConditionsSql(tableName, columnMaps));
			return procedureText.ToString();
		}
		/// <summary>
		/// 创建更新记录的存储过程脚本
		/// </summary>
		/// <param name="columnMaps">数据表格列映射列表</param>
		/// <param name="procedureName">存储过程名称</param>
		/// <returns>存储过程脚本</returns>
		static string GetUpdateProcedureText(string tableName, IList<ColumnMap> columnMaps, string procedureName)
		{
			string sql = SqlBuilder.BuildUpdateSql(tableName, columnMaps);
			StringBuilder procedureText = new StringBuilder();
			procedureText.Append("CREATE PROCEDURE " + procedureName + "\r\n");
			/////参数生成
			string prefix = "";
			bool first = true;
			foreach (ColumnMap columnMap in columnMaps)
			{
				if (columnMap.IsUpdate)
				{
					// Updatable key columns get the New_ prefix so that their new value does not
					// clash with the same key parameter declared again below, which holds the
					// current key value.
					if (columnMap.ColumnMapType == ColumnMapType.PrimaryKeyMap)
					{
						prefix = "New_";
					}
					else
					{
						prefix = "";
					}
					if (!first)
						procedureText.Append(",\r\n");
					procedureText.Append("\t" + GetParameterDeclaration(columnMap, prefix));
					if (first)
						first = false;
				}
			}
			// All primary key parameters follow the updatable ones, each preceded by a comma.
			// Example: an updatable key Id plus Name gives @New_Id, @Name, then @Id.
			foreach (ColumnMap columnMap in columnMaps)
			{
				if (columnMap.ColumnMapType == ColumnMapType.PrimaryKeyMap)
				{
					procedureText.Append(",\r\n\t" + GetParameterDeclaration(columnMap));
				}
			}
			procedureText.Append("\r\nAS\r\n");
			procedureText.Append(sql);
			return procedureText.ToString();
		}
		/// <summary>
		/// 创建根据主键获取记录的存储过程
		/// </summary>
		/// <param name="columnMaps">数据表格列映射列表</param>
		/// <param name="procedureName">存储过程名称</param>
		/// <returns>存储过程脚本</returns>
		static string GetFetchProcedureText(string tableName, IList<ColumnMap> columnMaps, string procedureName)
		{
			string sql = SqlBuilder.BuildSelectByKeysSql(tableName, columnMaps);
			StringBuilder procedureText = new StringBuilder();
			procedureText.Append("CREATE PROCEDURE " + procedureName + "\r\n");
			// Declares the key parameters the select-by-key body from SqlBuilder filters on.
			procedureText.Append(GetKeyParameters(columnMaps));
			procedureText.Append("AS\r\n");
			procedureText.Append(sql);
			return procedureText.ToString();
		}
		/// <summary>
		/// 创建按实体项查询记录的存储过程脚本
		/// </summary>
		/// <param name="columnMaps">数据表格列映射列表</param>
		/// <param name="procedureName">存储过程名称</param>
		/// <returns>存储过程脚本</returns>
		static string GetSearchProcedureText(string tableName, IList<ColumnMap> columnMaps, string procedureName)
		{
			StringBuilder procedureText = new StringBuilder();
			// Same single optional @Conditions parameter as the delete-by-conditions script.
			procedureText.Append("CREATE PROCEDURE " + procedureName + "\r\n\t@Conditions NVarChar(800)=null\r\nAS\r\n");
			procedureText.Append(SqlBuilder.BuildSelectByConditionsSql(tableName, columnMaps));
			return procedureText.ToString();
		}
		#region 中间方法
		/// <summary>
		/// 创建存储过程中用于输入主键数值的参数列表
		/// </summary>
		/// <param name="tableName">数据表名称</param>
		/// <param name="columnMaps">数据表列映射列表</param>
		/// <returns>参数列表文本</returns>
		static string GetKeyParameters(IList<ColumnMap> columnMaps)
		{
			StringBuilder strValue = new StringBuilder();
			bool first = true;
			// Only primary key maps are declared, separated by commas; with no key maps the result
			// is just the line break.
			foreach (ColumnMap cMap in columnMaps)
			{
				if (cMap.ColumnMapType == ColumnMapType.PrimaryKeyMap)
				{
					if (!first)
						strValue.Append(",\r\n");
					strValue.Append("\t" + GetParameterDeclaration(cMap));
					if (first)
						first = false;
				}
			}
			strValue.Append("\r\n");
			return strValue.ToString();
		}
		/// <summary>
		/// 获取参数声明语句。
		/// </summary>
		/// <param name="cm">数据列映射对象</param>
		/// <returns>参数声明语句</returns>
		static string GetParameterDeclaration(ColumnMap columnMap)
		{
			return GetParameterDeclaration(columnMap, "");
		}
		/// <summary>
		/// 返回参数声明语句
		/// </summary>
		/// <param name="columnMap">数据列映射对象</param>
		/// <param name="prefix">参数列前缀</param>
		/// <returns>参数声明语句</returns>
		static string GetParameterDeclaration(ColumnMap columnMap, string prefix)
		{
			// Example: column "Unit Price" with DeclareType money and prefix New_ gives
			// "@New_Unit_Price money".
			return "@" + prefix + string.Join("_", columnMap.ColumnName.Split(' ')) + " " + columnMap.DeclareType;
		}
		#endregion
		#region 表名转存储过程名
		/// <summary>
		/// 根据表名称返回插入存储过程名称
		/// </summary>
		/// <param name="tableName">表名称</param>
		/// <returns>插入存储过程名称</returns>
		static string GetInsertProcedureName(string tableName)
		{
			return "Insert_" + TableNameForProcedure(tableName);
		}
		/// <summary>
		/// 根据表名称返回删除存储过程名称
		/// </summary>
		/// <param name="tableName">表名称</param>
		/// <returns>删除存储过程名称</returns>
		static string GetDeleteProcedureName(string tableName)
		{
			return "Delete_" + TableNameForProcedure(tableName);
		}
		/// <summary>
		/// 根据表名称返回根据指定条件删除存储过程名称
		/// </summary>
		/// <param name="tableName">表名称</param>
		/// <returns>根据指定条件删存储过程名称</returns>
		static string GetDeleteByConditionsProcedureName(string tableName)
		{
			// Example: "Orders" gives "Delete_Orders_By_Conditions".
			return "Delete_" + TableNameForProcedure(tableName) + "_By_Conditions";
		}
		/// <summary>
		/// 根据表名称返回更新存储过程名称
		/// </summary>
		/// <param name="tableName">表名称</param>
		/// <returns>更新存储过程名称</returns>
		static string GetUpdateProcedureName(string tableName)
		{
			return "Update_" + TableNameForProcedure(tableName);
		}
		/// <summary>
		/// 根据表名称返回查询存储过程名称
		/// </summary>
		/// <param name="tableName">表名称</param>
		/// <returns>查询存储过程名称</returns>
		static string GetFetchProcedureName(string tableName)
		{
			// Example: "Orders" gives "Select_Orders_By_PrimaryKey".
			return "Select_" + TableNameForProcedure(tableName) + "_By_PrimaryKey";
		}
		/// <summary>
		/// 根据表名称返回查询存储过程名称
		/// </summary>
		/// <param name="tableName">表名称</param>
		/// <returns>查询存储过程名称</returns>
		static string GetSearchProcedureName(string tableName)
		{
			return "Select_" + TableNameForProcedure(tableName) + "_By_Conditions";
		}
		/// <summary>
		/// 根据表名称返回对应的存储过程能否识别的表名称。
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		static string TableNameForProcedure(string s)
		{
			// Only spaces are replaced; all other characters pass through unchanged.
			return string.Join("_", s.Split(' '));
		}
		#endregion

		#endregion
	}
}
