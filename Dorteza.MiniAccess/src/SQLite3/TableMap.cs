/*
 * Describes one SQLite table as a set of ColumnMap objects plus key lists and command text. The
 * constructor reads column and key information from the database, then classifies each column and
 * sets its property name and insert and update flags. The EntityTag constructor then applies XML
 * column settings, builds default SQL through SqlBuilder from the resulting maps, and lets XML
 * command text replace those defaults. Each step reads the flags and key lists the step before it
 * left. Key lookups match names case-sensitively, while GetColumn ignores case.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using Dorteza.MiniAccess.OrMap;

namespace Dorteza.MiniAccess.SQLite3
{
    /// <summary>
    /// 关系表映射类
    /// </summary>
    public class TableMap
    {
        private string tableName;
        /// <summary>
        /// Name of the rowid column, or null when the table has none; IsIdentity compares against
        /// it exactly, so null matches no real column name.
        /// </summary>
        private string identityColumn;
        private CommandType commandType;
        private string insertCommand;
        private string deleteCommand;
        private string deleteByConditionsCommand;
        private string updateCommand;
        private string fetchCommand;
        private string searchCommand;
        /// <summary>
        /// ColumnMap objects in the order the column rows arrive; later steps change these same
        /// instances in place, and ColumnMaps hands out this live list.
        /// </summary>
        private IList<ColumnMap> columnMaps = new List<ColumnMap>();
        /// <summary>
        /// Key names as plain strings; a name can appear twice when both the pk field and a PRIMARY
        /// KEY constraint row list it, which IsPrimaryKey's Contains check ignores.
        /// </summary>
        private IList<string> primaryKeyColumns = new List<string>();
        private IList<string> foreignKeyColumns = new List<string>();

        /// <param name="tableName">表名</param>
        /// <param name="database">数据库对象</param>
        public TableMap(string tableName, Database database)
        {
            if (database == null || tableName == null)
                throw new ArgumentNullException("database, tableName", "获取数据表的架构，必须指定有效的数据库对象和表名称。");
            this.tableName = tableName;
            SetSchemaFromDb(database);
            SetDefaultColumnMaps();
        }

        /// <summary>
        /// 该构造器会用配置文件初始化类
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="database">数据库对象</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="isDebug">调试模式</param>
        /// <param name="entity">实体</param>
        public TableMap(string tableName, Database database,
            CommandType commandType, bool isDebug, EntityTag entity)
            : this(tableName, database)
        {
            // Column XML runs before SetDefaultTableMap so its MapType, Insert and Update settings
            // shape the generated SQL; SetTableMapFromXml runs last so XML command text wins over
            // the generated text.
            SetColumnMapsFromXml(entity.PropertyList);
            SetDefaultTableMap(database, commandType, isDebug);
            SetTableMapFromXml(entity);
        }

        #region Public Properties
        public string TableName
        {
            get { return tableName; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentNullException("TableName属性不能设置为空串。");
                tableName = value;
            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison; when the table has no rowid column the field is null
        /// and this returns false for every column.
        /// </summary>
        public bool IsIdentity(string columnName)
        {
            return identityColumn == columnName;
        }

        public bool IsPrimaryKey(string columnName)
        {
            return primaryKeyColumns.Contains(columnName);
        }
        public bool IsForeignKey(string columnName)
        {
            return foreignKeyColumns.Contains(columnName);
        }

        /// <summary>
        /// Linear scan over lower-cased names, so "ID" finds a column named "Id"; returns the first
        /// match or null, and a null argument throws.
        /// </summary>
        public ColumnMap GetColumn(string columnName)
        {
            foreach (ColumnMap colmap in this.columnMaps)
            {
                if (colmap.ColumnName.ToLower() == columnName.ToLower())
                {
                    return colmap;
                }
            }
            return null;
        }

        public string IdentityColumn
        {
            get { return identityColumn; }
            // The setter stores null as an empty string, but SetSchemaFromDb writes null to the
            // field directly.
            set { identityColumn = (value == null) ? "" : value; }
        }

        public CommandType CommandType
        {
            get { return commandType; }
            set { commandType = value; }
        }

        public string InsertCommand
        {
            get { return insertCommand; }
            // Each command setter stores null as an empty string; a command never assigned, such
            // as a key-based one for a table without keys, keeps its initial null.
            set { insertCommand = (value == null) ? "" : value; }
        }

        public string DeleteCommand
        {
            get { return deleteCommand; }
            set { deleteCommand = (value == null) ? "" : value; }
        }

        public string DeleteByConditionsCommand
        {
            get { return deleteByConditionsCommand; }
            set { deleteByConditionsCommand = (value == null) ? "" : value; }
        }

        public string UpdateCommand
        {
            get { return updateCommand; }
            set { updateCommand = (value == null) ? "" : value; }
        }

        public string FetchCommand
        {
            get { return fetchCommand; }
            set { fetchCommand = (value == null) ? "" : value; }
        }

        public string SearchCommand
        {
            get { return searchCommand; }
            set { searchCommand = (value == null) ? "" : value; }
        }

        /// <summary>
        /// Returns the live list, so changes made through it are seen by the builders and lookups.
        /// </summary>
        public IList<ColumnMap> ColumnMaps
        {
            get { return columnMaps; }
        }

        /// <summary>
        /// Selects by ColumnMapType, which XML can reassign, so the result can differ from
        /// PrimaryKeyColumns, which follows the key names read from the schema.
        /// </summary>
        public IList<ColumnMap> PrimaryKeyMaps
        {
            get
            {
                IList<ColumnMap> collection = new List<ColumnMap>();
                foreach (ColumnMap cm in this.columnMaps)
                {
                    if (cm.ColumnMapType == ColumnMapType.PrimaryKeyMap)
                    {
                        collection.Add(cm);
                    }
                }
                return collection;
            }
        }

        public IList<ColumnMap> PrimaryKeyColumns
        {
            get
            {
                IList<ColumnMap> collection = new List<ColumnMap>();
                foreach (ColumnMap cm in this.columnMaps)
                {
                    if (this.IsPrimaryKey(cm.ColumnName))
                    {
                        collection.Add(cm);
                    }
                }
                return collection;
            }
        }

        public IList<ColumnMap> ForeignKeyColumns
        {
            get
            {
                IList<ColumnMap> collection = new List<ColumnMap>();
                foreach (ColumnMap cm in this.columnMaps)
                {
                    if (this.IsForeignKey(cm.ColumnName))
                    {
                        collection.Add(cm);
                    }
                }
                return collection;
            }
        }
        #endregion

        #region Private Methods
        private void SetSchemaFromDb(Database database)
        {
            // The name is wrapped in double quotes with embedded quotes doubled, so a"b is sent as
            // table_info("a""b").
            using (var reader = database.ExecuteReader(CommandType.Text, "PRAGMA table_info(\"" + tableName.Replace("\"", "\"\"") + "\")"))
            {
                if (reader == null)
                {
                    throw new ArgumentException("指定的数据库表不存在。", "tableName");
                }
                var cols = database.LoadObjectList(reader);
                foreach (dynamic column in cols)
                {
                    ColumnMap columnMap = new ColumnMap();
                    columnMap.ColumnName = column.name;
                    columnMap.Type = column.type;
                    // Nullable holds text, "Null" or "Not Null", rather than a flag; notnull is 0
                    // for a nullable column.
                    columnMap.Nullable = column.notnull == 0 ? "Null" : "Not Null";
                    this.ColumnMaps.Add(columnMap);
                    // pk is 0 for a non-key column and otherwise the column's 1-based position in
                    // the primary key; any positive value marks a key column.
                    if (column.pk > 0)
                        this.primaryKeyColumns.Add(column.name);
                    if (column.pk == 1)
                    {
                        // Provisional: id INTEGER PRIMARY KEY stays the identity column, while id
                        // INT PRIMARY KEY fails the type comparison and a key of (a, b) fails the
                        // count, and both clear it to null.
                        this.identityColumn = column.name;
                    }
                }
                // 只有唯一的INTEGER主键列才是rowid，即标识列
                if (this.primaryKeyColumns.Count != 1 || !"INTEGER".Equals(GetColumn(this.identityColumn).Type, StringComparison.OrdinalIgnoreCase))
                    this.identityColumn = null;
                IList<ExpandoObject> fks = null, idxs = null;
                // Up to two further result sets are loaded when the reader offers them; with
                // neither, the method ends here.
                if (reader.NextResult())
                {
                    fks = database.LoadObjectList(reader);
                }
                if (reader.NextResult())
                {
                    idxs = database.LoadObjectList(reader);
                }
                if (fks == null && idxs == null) return;
                IList<ExpandoObject> keys = null;
                // With only the first extra set present, rows carrying an index_name field end the
                // method; otherwise those rows are scanned as constraint rows.
                if (idxs == null)
                {
                    ExpandoObject obj = fks[0];
                    if (((IDictionary<string, object>)obj).ContainsKey("index_name"))
                        return;
                    keys = fks;
                }
                else keys = idxs;
                // Each row is read dynamically and needs constraint_type and constraint_keys
                // fields; only the prefix of constraint_type decides the case.
                foreach (dynamic constraint in keys)
                {
                    if (((string)constraint.constraint_type).StartsWith("PRIMARY KEY"))
                    {
                        string columns = constraint.constraint_keys;
                        // Splitting on both comma and space drops the separators, so "a, b" yields
                        // a and b once the empty piece is skipped.
                        foreach (string key in columns.Split(new char[] { ',', ' ' }))
                        {
                            if (!string.IsNullOrEmpty(key))
                                this.primaryKeyColumns.Add(key);
                        }
                    }
                    if (((string)constraint.constraint_type).StartsWith("FOREIGN KEY"))
                    {
                        // The whole constraint_keys text becomes one entry, so IsForeignKey
                        // matches a column only when that text equals its name.
                        this.foreignKeyColumns.Add((string)constraint.constraint_keys);
                    }
                }
            }
        }

        /// <summary>
        /// 用来根据数据库的表架构，先给TableMap对象设置一个初始状态
        /// </summary>
        public void SetDefaultTableMap(Database database, CommandType commandType, bool isDebug)
        {
            // Only CommandType.Text is accepted; anything else throws before any field changes.
            if (commandType != CommandType.Text)
            {
                throw new NotSupportedException("使用了暂不受支持的命令方式: " + commandType);
            }
            this.commandType = commandType;
            // Insert, conditional delete and search need no key, so they are built for every
            // table.
            this.InsertCommand = SqlBuilder.BuildInsertSql(tableName, this.columnMaps);
            this.DeleteByConditionsCommand = SqlBuilder.BuildDeleteByConditionsSql(tableName, this.columnMaps);
            this.SearchCommand = SqlBuilder.BuildSelectByConditionsSql(tableName, this.columnMaps);
            // Gated on schema key names, not on PrimaryKeyMaps; without keys, DeleteCommand,
            // UpdateCommand and FetchCommand are left unassigned.
            if (this.PrimaryKeyColumns.Count > 0)
            {
                this.DeleteCommand = SqlBuilder.BuildDeleteSql(tableName, this.columnMaps);
                this.UpdateCommand = SqlBuilder.BuildUpdateSql(tableName, this.columnMaps);
                this.FetchCommand = SqlBuilder.BuildSelectByKeysSql(tableName, this.columnMaps);
            }
        }

        /// <summary>
        /// 根据实体构建一个TableMap对象
        /// </summary>
        /// <param name="entity">TableMapXml实体对象</param>
        private void SetTableMapFromXml(EntityTag entity)
        {
            // Enum.Parse here is case-sensitive and throws ArgumentException for a name that is
            // not a CommandType member; the commands already built are not regenerated for the new
            // type.
            if (entity.CommandType != null)
                this.CommandType = (CommandType)Enum.Parse(typeof(CommandType), entity.CommandType);
            // Only non-null XML values replace generated text, so a missing attribute keeps the
            // default while an empty one replaces it.
            if (entity.Insert != null)
                this.InsertCommand = entity.Insert;
            if (entity.Delete != null)
                this.DeleteCommand = entity.Delete;
            if (entity.MultipleDelete != null)
                this.DeleteByConditionsCommand = entity.MultipleDelete;
            if (entity.Update != null)
                this.UpdateCommand = entity.Update;
            if (entity.Fetch != null)
                this.FetchCommand = entity.Fetch;
            if (entity.Search != null)
                this.SearchCommand = entity.Search;
        }

        /// <summary>
        /// 根据表架构更新列映射器
        /// </summary>
        private void SetDefaultColumnMaps()
        {
            foreach (ColumnMap col in this.columnMaps)
            {
                // A column that is both a primary and a foreign key becomes PrimaryKeyMap, because
                // the key test runs first.
                if (this.IsPrimaryKey(col.ColumnName))
                {
                    col.ColumnMapType = ColumnMapType.PrimaryKeyMap;
                }
                else if (this.IsForeignKey(col.ColumnName))
                {
                    col.ColumnMapType = ColumnMapType.ManyToOneMap;
                }
                else
                {
                    col.ColumnMapType = ColumnMapType.PropertyMap;
                }
                col.PropertyName = GetPropertyName(col.ColumnName);
                col.IsInsert = true; col.IsUpdate = true;
                // The rowid column can be filled by SQLite when omitted, so it is left out of both
                // INSERT and UPDATE lists.
                if (this.IsIdentity(col.ColumnName))
                {
                    col.IsInsert = false; col.IsUpdate = false;
                }
                // Compares the declared type text, so only a key column declared as
                // uniqueidentifier, in any case, loses IsUpdate.
                if (this.IsPrimaryKey(col.ColumnName) && col.Type.ToLower() == "uniqueidentifier")
                {
                    col.IsUpdate = false;
                }
            }
        }

        /// <summary>
        /// 从XML更新列映射器
        /// </summary>
        /// <param name="properties">属性集合</param>
        private void SetColumnMapsFromXml(IList<PropertyTag> properties)
        {
            string propName, columnName;
            foreach (PropertyTag prop in properties)
            {
                propName = prop.Name;
                columnName = prop.Column;
                if (columnName == null)
                {
                    columnName = propName;
                }
                foreach (ColumnMap col in this.ColumnMaps)
                {
                    // Exact, case-sensitive match, stopping at the first column found; a property
                    // with no matching column changes nothing.
                    if (col.ColumnName == columnName)
                    {
                        col.PropertyName = propName;
                        // MapType is always copied, overriding the classification
                        // SetDefaultColumnMaps derived from the schema.
                        col.ColumnMapType = prop.MapType;
                        if (prop.Update != null)
                            col.IsUpdate = prop.Update.ToLower() == "true" ? true : false;
                        if (prop.Insert != null)
                            col.IsInsert = prop.Insert.ToLower() == "true" ? true : false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Upper-cases the first character and turns spaces into underscores: "unit price" gives
        /// "Unit_price"; an empty name makes Substring throw.
        /// </summary>
        private static string GetPropertyName(string colname)
        {
            string firstLetter = colname.Substring(0, 1).ToUpper();
            string name = firstLetter + colname.Substring(1);
            return string.Join("_", name.Split(' '));
        }
        #endregion

        /// <summary>
        /// DBNull maps to null; any other value is cast to string, which throws
        /// InvalidCastException for a non-string.
        /// </summary>
        private static string GetFieldValue(object fieldValue)
        {
            if (fieldValue is DBNull)
            {
                return null;
            }
            else
            {
                return (string)fieldValue;
            }
        }

    }
}
