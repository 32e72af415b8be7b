/*
 * Holds one table's mapping: column maps keyed by column name, ordered lists of primary and
 * foreign key column names, an identity column name and SQL command texts. Key queries resolve
 * names from those lists through the column dictionary, so every key name must also be a
 * dictionary key. Command and identity setters turn null into an empty string, while values never
 * set stay null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorteza.MiniAccess
{
    public class TableMap
    {
        private string tableName;
        private string identityColumn;
        private string insertCommand ;
        private string deleteCommand ;
        private string deleteByConditionsCommand ;
        private string updateCommand;
        private string fetchCommand;
        private string searchCommand;
        /// <summary>
        /// The constructor replaces these empty instances with the caller's own collection
        /// references, so later changes the caller makes to them show up here.
        /// </summary>
        private IDictionary<string, ColumnMap> columnMaps = new Dictionary<string, ColumnMap>();
        private IList<string> primaryKeyColumns = new List<string>();
        private IList<string> foreignKeyColumns = new List<string>();

        public TableMap(String tableName, IDictionary<string, ColumnMap> columnMaps, IList<string> primaryKeyColumns, IList<string> foreignKeyColumns)
        {
            if (String.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("TableName属性不能设置为空串。");
            }
            this.tableName = tableName;
            this.columnMaps = columnMaps;
            this.primaryKeyColumns = primaryKeyColumns;
            this.foreignKeyColumns = foreignKeyColumns;
        }

        public string TableName
        {
            get { return tableName; }
        }

        public string IdentityColumn
        {
            get { return identityColumn; }
            // Null is stored as an empty string; before any set, the getter returns null.
            set { identityColumn = value == null ? "" : value; }
        }

        public string InsertCommand
        {
            get { return insertCommand; }
            set { insertCommand = value == null ? "" : value; }
        }

        public string DeleteCommand
        {
            get { return deleteCommand; }
            set { deleteCommand = value == null ? "" : value; }
        }

        public string DeleteByConditionsCommand
        {
            get { return deleteByConditionsCommand; }
            set { deleteByConditionsCommand = value == null ? "" : value; }
        }

        public string UpdateCommand
        {
            get { return updateCommand; }
            set { updateCommand = value == null ? "" : value; }
        }

        public string FetchCommand
        {
            get { return fetchCommand; }
            set { fetchCommand = value == null ? "" : value; }
        }

        public string SearchCommand
        {
            get { return searchCommand; }
            set { searchCommand = value == null ? "" : value; }
        }

        public IList<ColumnMap> AllColumnMaps
        {
            get {
                // Each call builds a new list, so editing the result does not change the map;
                // order follows the dictionary's enumeration.
                return new List<ColumnMap>(columnMaps.Values);
            }
        }

        public IList<string> AllColumnNames
        {
            get {
                return new List<string>(columnMaps.Keys);
            }
        }

        public IList<ColumnMap> PrimaryKeyColumnMaps
        {
            get
            {
                IList<ColumnMap> rspColumnMaps = new List<ColumnMap>();
                // Result order follows the primary key list, and a name missing from the
                // dictionary throws KeyNotFoundException.
                foreach (string columnName in primaryKeyColumns)
                {
                    rspColumnMaps.Add(columnMaps[columnName]);
                }
                return rspColumnMaps;
            }
        }

        public IList<ColumnMap> ForeignKeyColumnMaps
        {
            get
            {
                IList<ColumnMap> rspColumnMaps = new List<ColumnMap>();
                foreach (string columnName in foreignKeyColumns)
                {
                    rspColumnMaps.Add(columnMaps[columnName]);
                }
                return rspColumnMaps;
            }
        }

        public bool IsIdentity(string columnName)
        {
            // Case-sensitive ordinal string equality, so "Id" does not match "ID".
            return identityColumn == columnName ? true : false;
        }

        public bool IsPrimaryKey(string columnName)
        {
            return primaryKeyColumns.Contains(columnName);
        }

        public bool IsForeignKey(string columnName)
        {
            return foreignKeyColumns.Contains(columnName);
        }

        public ColumnMap GetColumn(string columnName)
        {
            // Unknown names give null instead of throwing; a null name still throws
            // ArgumentNullException from the dictionary.
            if (columnMaps.ContainsKey(columnName))
                return columnMaps[columnName];
            return null;
        }

        public string[] GetKeyPropertyNames()
        {
            IList<ColumnMap> cms = PrimaryKeyColumnMaps;
            // Keeps primary key order: keys ["OrderId","LineNo"] mapped to properties OrderId and
            // LineNumber yield {"OrderId","LineNumber"}.
            string[] properties = new string[cms.Count];
            for (int i = 0; i < cms.Count; i++)
            {
                properties[i] = cms[i].PropertyName;
            }
            return properties;
        }
    }
}
