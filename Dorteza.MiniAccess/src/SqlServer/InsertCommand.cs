/*
 * One instance handles one values element: table and columns come from its parent element, the
 * row's literal values from its text child, and each update child ties a column to a file. Execute
 * sends the INSERT, wrapped in IDENTITY_INSERT ON/OFF when the inserted columns include the
 * table's identity column. If any update children exist, a parameterized UPDATE then loads each
 * listed column from its file. That UPDATE finds the new row by pairing every primary key column
 * with its literal value from the insert. Table metadata comes from a new TableMap built on each
 * GetTableMap call.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data.Common;

namespace Dorteza.MiniAccess.SqlServer
{
    public class InsertCommand : SqlCommandBase
    {
        string table;
        string columns;
        string values;

        /// <summary>
        /// Pairs of column name and file path relative to CurrentPath, kept in document order; the
        /// same list drives both the SET clause and the parameters.
        /// </summary>
        List<KeyValuePair<string, string>> updateColumns = new List<KeyValuePair<string,string>>();


        public InsertCommand(SqlCommandFile sqlCommandFile, XmlNode node)
            : base(sqlCommandFile)
        {
            this.SetFromXmlNode(node);
        }

        public override void Execute()
        {
            string sql = "";

            if (IncludeIdentityColumn())
            {
                // SQL Server rejects explicit values for an identity column unless IDENTITY_INSERT
                // is ON for that table, and it is switched back OFF in the same batch.
                sql += "SET IDENTITY_INSERT " + table + " ON;";
            }

            sql += " INSERT " + this.table + " (" + this.columns + ")";
            sql += " VALUES ( " + this.values + " );";

            if (IncludeIdentityColumn())
            {
                sql += "SET IDENTITY_INSERT " + table + " OFF;";
            }
            
            this.sqlCommandFile.GetDatabase().ExecuteNonQuery(System.Data.CommandType.Text, sql);

            // Runs after the insert so the row already exists when the UPDATE locates it by
            // primary key.
            this.ExecuteUpdate();
        }

        private void SetFromXmlNode(System.Xml.XmlNode node)
        {
            // The values element's parent carries table and columns, so every values element under
            // one insert element shares them.
            this.table = node.ParentNode.Attributes["table"].Value;
            this.columns = node.ParentNode.Attributes["columns"].Value;

            foreach (System.Xml.XmlNode child in node.ChildNodes)
            {
                switch (child.LocalName)
                {
                    case "text":
                        // If several text children exist, the last one wins; the string is a raw
                        // SQL literal list such as 1, 'a,b'.
                        this.values = child.InnerText;
                        break;
                    case "update":
                        string column = child.Attributes["column"].Value;
                        string file = child.Attributes["file"].Value;
                        this.updateColumns.Add(new KeyValuePair<string, string>(column, file));
                        break;
                }
            }
        }

        private void ExecuteUpdate()
        {
            if (this.updateColumns.Count == 0) return;

            Database database = this.sqlCommandFile.GetDatabase();

            TableMap tableMap = this.sqlCommandFile.GetTableMap(this.table);

            using (DbCommand updateCommand = database.GetSqlStringCommand(GetUpdateCommand()))
            {
                foreach (var column in updateColumns)
                {
                    Object value;
                    // IsText throws when the column is not in the table map or its type is neither
                    // a listed text type nor a listed binary type.
                    if (IsText(column.Key))
                    {
                        value = ReadTextFromFile(column.Value);
                    }
                    else
                    {
                        value = ReadBinaryFromFile(column.Value);
                    }
                    // Parameter names match the @column placeholders written by GetUpdateCommand,
                    // and the DbType comes from the table map.
                    database.AddInParameter(updateCommand, column.Key, tableMap.GetColumn(column.Key).DbType, value);
                }

                this.sqlCommandFile.GetDatabase().ExecuteNonQuery(updateCommand);
            }
        }

        private bool IsText(string column)
        {
            ColumnMap columnMap = null;

            foreach (ColumnMap map in this.sqlCommandFile.GetTableMap(table).ColumnMaps)
            {
                if (map.ColumnName == column)
                {
                    columnMap = map;
                    break;
                }
            }

            if (columnMap == null)
            {
                throw new SqlCommandFormatException("");
            }

            // Types compare in lower case, so NVarChar counts as text and VARBINARY as binary; a
            // type such as int reaches the default branch.
            switch (columnMap.Type.ToLower())
            {
                case "text":
                case "ntext":
                case "nchar":
                case "nvarchar":
                case "char":
                case "varchar":
                    return true;
                case "image":
                case "binary":
                case "varbinary":
                    return false;
                default:
                    throw new NotSupportedException("类型为<" + columnMap.Type + ">的字段值不支持从文件中读取。");
            }
        }

        private string GetUpdateCommand()
        {
            IList<ColumnMap> primaryKeys = this.sqlCommandFile.GetTableMap(this.table).PrimaryKeyColumns;

            // Without a primary key the freshly inserted row cannot be singled out for the UPDATE.
            if (primaryKeys.Count == 0)
            {
                throw new SqlCommandFormatException("");
            }

            string sql = " UPDATE " + table + " SET ";

            foreach (var column in updateColumns)
            {
                sql += column.Key + "=@" + column.Key + ",";
            }

            // Drops the trailing comma; with updates for Photo and Notes on table T this gives "
            // UPDATE T SET Photo=@Photo,Notes=@Notes".
            sql =  sql.Substring(0, sql.Length - 1);

            sql += GetCondition(primaryKeys);

            return sql;
        }

        private string GetCondition(IList<ColumnMap> primaryKeys)
        {
            string condition = " WHERE ";
            foreach (var primaryKey in primaryKeys)
            {
                // Every primary key column must have been given a value in the insert, otherwise
                // the WHERE clause cannot be built.
                if (!ColumnValueDictionary.ContainsKey(primaryKey.ColumnName))
                {
                    throw new SqlCommandFormatException("");
                }

                // Each value goes in exactly as written in the insert, quotes included, e.g. "
                // WHERE Id=5 AND Code='x'".
                condition += primaryKey.ColumnName + "=" + 
                    ColumnValueDictionary[primaryKey.ColumnName] 
                    + " AND ";
            }
            // " AND " is five characters, so this removes only the final separator.
            condition = condition.Substring(0, condition.Length - 5);  //去除最后的 ' AND ' 字段

            return condition;
        }

        /// <summary>
        /// Rebuilt on every access, so each use re-splits columns and values.
        /// </summary>
        private Dictionary<string,string> ColumnValueDictionary
        {
            get
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                string[] columns = this.columns.Split(',');
                // Splits only on commas followed by an even number of single quotes up to the end,
                // i.e. commas outside quoted literals. For example, "1, 'a,b', 3" yields "1", "
                // 'a,b'", " 3".
                string[] values = System.Text.RegularExpressions.Regex.Split(this.values, ",(?=(?:[^']*'[^']*')*[^']*$)");

                // Columns are split on every comma, so a column count differing from the value
                // count throws.
                if (columns.Length != values.Length)
                {
                    throw new SqlCommandFormatException("");
                }

                for (int i = 0; i < columns.Length; ++i)
                {
                    // Names and values are trimmed; a repeated column name makes Dictionary.Add
                    // throw.
                    dictionary.Add(columns[i].Trim(), values[i].Trim());
                }

                return dictionary;
            }
        }

        private bool IncludeIdentityColumn()
        {
            // Lookup through ContainsKey is case-sensitive, so the identity column must be spelled
            // in columns exactly as the table map reports it.
            string identityColumn = this.sqlCommandFile.GetTableMap(table).IdentityColumn;
            if (!String.IsNullOrEmpty(identityColumn))
            {
                if(this.ColumnValueDictionary.ContainsKey(identityColumn))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
