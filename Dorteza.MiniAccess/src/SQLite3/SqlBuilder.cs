/*
 * Builds SQLite statement text for one table from its column maps, for the insert, delete, update
 * and select paths. Table and column names go in square brackets, and each column's parameter is @
 * plus its name with spaces turned into underscores. Insert and update use named parameters;
 * delete and select by key write the key values as numbered placeholders {0}, {1} and so on. The
 * ByConditions builders return only the statement head, ending after the table name; update and
 * the by-key builders throw OrMapException when no column qualifies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Dorteza.MiniAccess.SQLite3
{
    public class SqlBuilder
    {
        /// <summary>
        /// 构造插入SQL语句。
        /// </summary>
        /// <param name="tableName">表名。</param>
        /// <param name="columnMaps">表映射。</param>
        /// <returns></returns>
        static public string BuildInsertSql(string tableName, IList<ColumnMap> columnMaps)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("INSERT INTO [" + tableName + "] (\r\n");

            bool isFirstColumn = true;
            foreach (ColumnMap columnMap in columnMaps)
            {
                // Only IsInsert columns are listed, and the same filter runs again for VALUES, so
                // names and parameters stay in the same order; when no column qualifies, both
                // lists are empty.
                if(columnMap.IsInsert)
                {
                    if (!isFirstColumn) builder.Append(",\r\n");
                    builder.Append("\t" + ColumnNameString(columnMap.ColumnName));
                    if (isFirstColumn) isFirstColumn = false;
                }
            }
            builder.Append("\r\n)\r\nVALUES\r\n(\r\n");

            isFirstColumn = true;
            foreach (ColumnMap columnMap in columnMaps)
            {
                if(columnMap.IsInsert)
                {
                    if (!isFirstColumn) builder.Append(",\r\n");
                    builder.Append("\t" + ParameterString(columnMap.ColumnName));
                    if (isFirstColumn) isFirstColumn = false;
                }
            }
            // The trailing SELECT returns the rowid that SQLite assigned to the inserted row, so
            // running the text as a scalar yields the new row's rowid.
            builder.Append("\r\n);\r\nSELECT last_insert_rowid()\r\n");

            return builder.ToString();
        }

        /// <summary>
        /// 构造DELETE语句。
        /// </summary>
        /// <param name="tableName">表名。</param>
        /// <param name="columnMaps">表映射。</param>
        /// <returns></returns>
        static public string BuildDeleteSql(string tableName, IList<ColumnMap> columnMaps)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("DELETE");
            builder.Append(" FROM [" + tableName + "]\r\n");
            // Keys become numbered placeholders: for keys Id then Code, the text ends WHERE [Id] =
            // {0} AND [Code] = {1}.
            builder.Append(WhereByKeysString(tableName, columnMaps, true));
            return builder.ToString();
        }

        /// <summary>
        /// 根据指定的条件删除一个数据记录。
        /// </summary>
        /// <param name="tableName">表名。</param>
        /// <param name="columnMaps">表映射。</param>
        /// <returns></returns>
        static public string BuildDeleteByConditionsSql(string tableName, IList<ColumnMap> columnMaps)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("DELETE\r\n");
            // The trailing space lets a condition be appended directly after the table name.
            builder.Append("\tFROM [" + tableName + "] ");
            return builder.ToString();
        }

        /// <summary>
        /// 构造UPDATE语句。
        /// </summary>
        /// <param name="tableName">表名。</param>
        /// <param name="columnMaps">表映射。</param>
        /// <returns></returns>
        static public string BuildUpdateSql(string tableName, IList<ColumnMap> columnMaps)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("UPDATE [" + tableName + "]\r\nSET\r\n");

            string prefix = "";
            bool isFirstColumn = true;
            foreach (ColumnMap columnMap in columnMaps)
            {
                if(columnMap.IsUpdate)
                {
                    if (!isFirstColumn) builder.Append(",\r\n");
                    // An updatable key column is set from the New_ parameter, while WHERE matches
                    // on the plain @ parameter: for key Id the text reads SET [Id] = @New_Id and
                    // WHERE [Id] = @Id, so the old and new key values are separate parameters.
                    if(columnMap.ColumnMapType == Dorteza.MiniAccess.OrMap.ColumnMapType.PrimaryKeyMap)
                    {
                        prefix = "New_";
                    }
                    else
                    {
                        prefix = "";
                    }
                    builder.Append("\t" + ColumnNameString(columnMap.ColumnName) + " = " + ParameterString(columnMap.ColumnName, prefix));
                    if (isFirstColumn) isFirstColumn = false;
                }
            }
            // Still true only when no column is IsUpdate.
            if (isFirstColumn)
            {
                throw new OrMapException("表 <" + tableName + "> 没有可以更新的字段。");
            }
            builder.Append("\r\n");
            builder.Append(WhereByKeysString(tableName, columnMaps, false));
            return builder.ToString();
        }

        /// <summary>
        /// 构造SELECT语句，通过指定主键来获取数据。
        /// </summary>
        /// <param name="tableName">表名。</param>
        /// <param name="columnMaps">表映射。</param>
        /// <returns></returns>
        static public string BuildSelectByKeysSql(string tableName, IList<ColumnMap> columnMaps)
        {
            StringBuilder builder = new StringBuilder();
            // The select list includes every mapped column, whatever its IsInsert or IsUpdate
            // setting.
            builder.Append(GetSelectString(tableName, columnMaps));
            builder.Append("FROM [" + tableName + "]\r\n");
            builder.Append(WhereByKeysString(tableName, columnMaps, true));
            return builder.ToString();
        }

        /// <summary>
        /// 根据指定的条件来查询数据。
        /// </summary>
        /// <param name="tableName">表名。</param>
        /// <param name="columnMaps">表映射。</param>
        /// <returns></returns>
        static public string BuildSelectByConditionsSql(string tableName, IList<ColumnMap> columnMaps)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(GetSelectString(tableName, columnMaps));
            // Ends after the table name and a space, ready for a condition to be appended.
            builder.Append("\tFROM [" + tableName + "] ");
            return builder.ToString();
        }

        /// <summary>
        /// 构造SELECT语句的前一部分。
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnMaps">表映射。</param>
        /// <returns></returns>
        static private string GetSelectString(string tableName, IList<ColumnMap> columnMaps)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT\r\n");
            bool isFirstColumn = true;
            foreach (ColumnMap columnMap in columnMaps)
            {
                if (!isFirstColumn) builder.Append(",\r\n");
                // Each column is qualified by the bracketed table name, for example [Orders].[Id].
                builder.Append("\t[" + tableName + "]." + ColumnNameString(columnMap.ColumnName));
                if (isFirstColumn) isFirstColumn = false;
            }
            builder.Append("\r\n");
            return builder.ToString();
        }

        /// <summary>
        /// 构造按主键查找的WHERE子句。
        /// </summary>
        /// <param name="tableName">表名。</param>
        /// <param name="columnMaps">表映射。</param>
        /// <param name="byTemplate">键值写作{0}、{1}…模板（按值调用的命令），否则写作@列名参数。</param>
        /// <returns></returns>
        static private string WhereByKeysString(string tableName, IList<ColumnMap> columnMaps, bool byTemplate)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("WHERE\r\n");
            bool isFirstColumn = true;
            int keyIndex = 0;
            
            foreach (ColumnMap columnMap in columnMaps)
            {
                if(columnMap.ColumnMapType == Dorteza.MiniAccess.OrMap.ColumnMapType.PrimaryKeyMap)
                {
                    if (!isFirstColumn) builder.Append(" AND\r\n");
                    // keyIndex counts key columns only, so the placeholders follow the order of
                    // key columns in columnMaps, starting at {0}; with byTemplate false the value
                    // is the column's @ parameter without a prefix.
                    builder.Append("\t" + ColumnNameString(columnMap.ColumnName) + " = " + (byTemplate ? "{" + keyIndex++ + "}" : ParameterString(columnMap.ColumnName)));
                    if (isFirstColumn) isFirstColumn = false;
                }
            }
            // Reached when no column is a PrimaryKeyMap.
            if (isFirstColumn)
            {
                throw new OrMapException("表" + tableName + "没有主键。当使用GetEntity, DeleteEntity和UpdateEntity等函数时，对应的数据库表必须有主键。");
            }

            builder.Append("\r\n");
            return builder.ToString();
        }

        /// <summary>
        /// 字段名的字符串表达形式。
        /// </summary>
        /// <param name="column"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        static private string ColumnNameString(string column, string prefix)
        {
            return "[" + prefix + column + "]";
        }
        static private string ColumnNameString(string column)
        {
            return ColumnNameString(column, "");
        }

        /// <summary>
        /// 字段对应的参数名称。
        /// </summary>
        /// <param name="column"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        static private string ParameterString(string column, string prefix)
        {
            // Only spaces are replaced: the column Unit Price with prefix New_ gives
            // @New_Unit_Price, while its name is written [Unit Price].
            return "@" + prefix + String.Join("_", column.Split(' '));
        }
        static private string ParameterString(string column)
        {
            return ParameterString(column, ""); 
        }
    }
}
