/*
 * Generates SQL Server statement text from a table name and its ColumnMap list: insert, update,
 * delete and select by primary key, plus delete and select with a caller-supplied condition.
 * Column names are bracketed. Parameter names are the column name with spaces turned into
 * underscores, and callers must attach parameters under those same names. Primary-key columns form
 * the WHERE part of the key-based statements, which throw OrMapException when the map holds none.
 * The builder keeps no per-call state; its two prefix fields are fixed strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dorteza.MiniAccess.OrMap;

// 备注：为构造函数新生成的SQL语句加入在末尾加一个回车换行的模式
namespace Dorteza.MiniAccess.SqlServer {
    public class SqlBuilder {
        #region Statement builders
        /// <summary>
        /// 根据TableMap类提供的表的ORM信息，产生一条Insert语句。
        /// </summary>
        /// <param name="tableName">数据表名</param>
        /// <param name="columnMaps">表字段列表</param>
        /// <returns>产生的SQL语句</returns>
        public static string BuildInsertSql(string tableName, IList<ColumnMap> columnMaps) {
            // Two passes over the same list with the same IsInsert filter keep names and
            // parameters aligned. For example, Id (not insertable), Name and Unit Price give
            // INSERT INTO [T] ([Name], [Unit Price]) VALUES (@Name, @Unit_Price).
            StringBuilder result = new StringBuilder();

            result.Append("INSERT INTO [" + tableName + "] (\r\n");
            //列名处理
            bool FirstColumn = true;
            foreach (ColumnMap columnMap in columnMaps) {
                if (!columnMap.IsInsert) continue;        //确认这个字段是否可以Insert。如果不能就抛弃这个字段

                // The separator goes before every entry but the first, so no trailing comma is
                // left.
                if (!FirstColumn) result.Append(",\r\n");

                result.Append("\t" + ColumnNameString(columnMap.ColumnName));

                if (FirstColumn) FirstColumn = false;
            }
            result.Append("\r\n)\r\nVALUES\r\n(\r\n");
            //另外一个括号部分
            FirstColumn = true;
            foreach (ColumnMap columnMap in columnMaps) {
                if (!columnMap.IsInsert) continue;

                if (!FirstColumn) result.Append(",\r\n");
                //第一次为与后面的列名对应，第二次为与SqlParameter对应
                result.Append("\t" + ParameterString(columnMap.ColumnName));

                if (FirstColumn) FirstColumn = false;
            }
            result.Append("\r\n)\r\n");

            return result.ToString();
        }
        /// <summary>
        /// 根据TableMap类提供的信息，产生一条Delete语句。
        /// </summary>
        public static string BuildDeleteSql(string tableName, IList<ColumnMap> columnMaps) {
            StringBuilder result = new StringBuilder();
            result.Append("DELETE");

            result.Append(" FROM [" + tableName + "]\r\n");
            // Only primary-key columns appear in the WHERE clause; a table without keys throws
            // from WhereByKeysString.
            result.Append(WhereByKeysString(tableName, columnMaps));
            return result.ToString();
        }

        public static string BuildDeleteByConditionsSql(string tableName, IList<ColumnMap> columnMaps) {
            StringBuilder result = new StringBuilder();

            // Dynamic SQL: @Conditions, which the executing command must supply, is appended to
            // the fixed text and run through sp_executesql. For table T and @Conditions "WHERE Id
            // = 3" the executed text is DELETE FROM [T] WHERE Id = 3. An assignment to the
            // NVarChar(800) variable keeps at most 800 characters.
            result.Append("DECLARE @N NVarChar(800);\r\nSET @N=N'");

            result.Append("DELETE\r\n");
            result.Append("\tFROM [" + tableName + "] '\r\n\t+ @Conditions;\r\n");
            result.Append("EXECUTE sp_executesql @N\r\n");

            return result.ToString();
        }

        public static string BuildUpdateSql(string tableName, IList<ColumnMap> columnMaps) {
            StringBuilder result = new StringBuilder();

            result.Append("UPDATE [" + tableName + "]\r\n");


            //列名处理
            result.Append("SET\r\n");
            string prefix = "";
            bool FirstColumn = true;
            foreach (ColumnMap columnMap in columnMaps) {
                if (!columnMap.IsUpdate) continue;     //确定这个字段是否可以Update。如果不能就抛弃这个字段

                if (!FirstColumn) result.Append(",\r\n");
                //不能修改主键概念的字段存在，因此我们根据这一点决定prefix

                if (columnMap.ColumnMapType == ColumnMapType.PrimaryKeyMap) {
                    // An updatable key column takes its new value from a "New_" parameter, while
                    // the WHERE clause matches the current value under the plain name. Key Id and
                    // column Name give SET [Id] = @New_Id, [Name] = @Name WHERE [Id] = @Id.
                    prefix = NewPrefix;
                }
                else {
                    prefix = "";
                }

                result.Append("\t" + ColumnNameString(columnMap.ColumnName) + " = " + ParameterString(columnMap.ColumnName, prefix));
                if (FirstColumn) FirstColumn = false;
            }
            //如果一个字段都没有，则报错
            if (FirstColumn) {
                // FirstColumn still true means no column passed the IsUpdate filter, which would
                // leave the SET list empty.
                throw new OrMapException("表 <" + tableName + "> 没有可以更新的字段。");
            }

            result.Append("\r\n");
            result.Append(WhereByKeysString(tableName, columnMaps));

            return result.ToString();
        }

        public static string BuildSelectByKeysSql(string tableName, IList<ColumnMap> columnMaps) {
            StringBuilder result = new StringBuilder();

            result.Append(GetSelectString(tableName, columnMaps));
            result.Append("FROM [" + tableName + "]\r\n");
            result.Append(WhereByKeysString(tableName, columnMaps));

            return result.ToString();
        }

        public static string BuildSelectByConditionsSql(string tableName, IList<ColumnMap> columnMaps) {
            StringBuilder result = new StringBuilder();
            // Same dynamic pattern as BuildDeleteByConditionsSql, with room for 3000 characters.
            // @Conditions follows directly after "FROM [T] ", so it supplies the WHERE or ORDER BY
            // text.
            result.Append("DECLARE @N NVarChar(3000);\r\nSET @N=N'");

            result.Append(GetSelectString(tableName, columnMaps));
            result.Append("\tFROM [" + tableName + "] '+ @Conditions;\r\n");
            result.Append("EXECUTE sp_executesql @N\r\n");

            return result.ToString();
        }

        private static string GetSelectString(string tableName, IList<ColumnMap> columnMaps) {
            //注意，由于我们考虑的是通用问题，因此这里并没有使用*
            StringBuilder sqlText;

            sqlText = new StringBuilder();
            sqlText.Append("SELECT\r\n");

            bool FirstColumn = true;
            // Every mapped column is listed whatever its IsInsert or IsUpdate flags, each
            // qualified with the table name, as in [T].[Name].
            foreach (ColumnMap columnMap in columnMaps) {
                if (!FirstColumn) sqlText.Append(",\r\n");
                sqlText.Append("\t[" + tableName + "]." + ColumnNameString(columnMap.ColumnName));
                if (FirstColumn) FirstColumn = false;
            }

            sqlText.Append("\r\n");
            return sqlText.ToString();
        }
        /// <summary>
        /// 这个方法用于为同表进行数据查询的方法提供以主键为条件的Where部分。
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnMaps">表ORM字段信息列表</param>
        /// <returns>Where部分SQL语句</returns>
        private static string WhereByKeysString(string tableName, IList<ColumnMap> columnMaps) {
            //以主键为where的条件
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("WHERE\r\n");

            bool FirstKeyColumn = true;
            foreach (ColumnMap columnMap in columnMaps) {
                // Only PrimaryKeyMap columns qualify, and several keys are joined with AND.
                if (columnMap.ColumnMapType != ColumnMapType.PrimaryKeyMap) continue;
                if (!FirstKeyColumn) sqlText.Append(" AND\r\n");
                sqlText.Append("\t" + ColumnNameString(columnMap.ColumnName) + " = " + ParameterString(columnMap.ColumnName));
                if (FirstKeyColumn) FirstKeyColumn = false;
            }

            if (FirstKeyColumn) {
                throw new OrMapException(
                    "表" + tableName +
                    "没有主键。当使用GetEntity, DeleteEntity和UpdateEntity等函数时，对应的数据库表必须有主键。");
            }
            sqlText.Append("\r\n");

            return sqlText.ToString();
        }

        /// <summary>
        /// The default prefix for both column and parameter names; because it is empty, plain names
        /// result.
        /// </summary>
        private static string PrefixString = "";
        private static string NewPrefix = "New_";

        private static string ColumnNameString(string column, string prefix) {
            return "[" + prefix + column + "]";
        }

        private static string ColumnNameString(string column) {
            return ColumnNameString(column, SqlBuilder.PrefixString);
        }

        private static string ParameterString(string column, string prefix) {
            // Spaces become underscores because a parameter name cannot contain them, so "Unit
            // Price" gives @Unit_Price. Column names keep their spaces inside brackets.
            return "@" + prefix + String.Join("_", column.Split(' '));
        }

        private static string ParameterString(string column) {
            return ParameterString(column, SqlBuilder.PrefixString);
        }
        #endregion
    }
}
