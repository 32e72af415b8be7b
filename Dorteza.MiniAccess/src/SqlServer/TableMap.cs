/*
 * Describes one SQL Server table from the output of the sp_help system procedure. The constructor
 * reads the column rows and turns each declared type into a parameter declaration, DbType and .NET
 * type. It then records the identity column and primary and foreign key names, and classifies each
 * column with its property name and insert and update flags. The EntityTag constructor goes on
 * with XML column settings, then command text from ProcedureBuilder, then XML command overrides,
 * in that order, since each step reads the flags the last one left. The parameterless constructor
 * does none of this and leaves every list empty and every command null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Collections.Generic;
using Dorteza.MiniAccess.OrMap;

namespace Dorteza.MiniAccess.SqlServer
{
	public class TableMap
	{
		public TableMap()
		{
		}

		public TableMap(string tableName, Database database)
		{
            // Only null is rejected here; the TableName setter also rejects an empty string.
            if ((null == database) ||
                (null == tableName))
            {
                throw new ArgumentNullException("database, tableName", "获取数据表的架构，必须指定有效的数据库对象和表名称。");
            }

            this.tableName = tableName;
            this.SetSchemaFromDb(database);
            this.SetDefaultColumnMaps();
		}

		public TableMap(string tableName, Database database, CommandType commandType, bool isDebug, EntityTag entity) : this(tableName, database)
		{
            // Column XML must come first so its MapType and flags reach ProcedureBuilder; XML
            // command text is applied last so it replaces the generated text.
            this.SetColumnMapsFromXml(entity.PropertyList);
            this.SetDefaultTableMap(database, commandType, isDebug);
            this.SetTableMapFromXml(entity);
		}

		public string TableName
		{
			get { return tableName; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentNullException("TableName属性不能设置为空串。");
				}

				tableName = value;
			}
		}

		public string IdentityColumn
		{
			get { return identityColumn; }
			// Null is stored as an empty string, but SetSchemaFromDb writes the field directly and
			// leaves it null when no identity column is reported.
			set { identityColumn = value == null ? "" : value; }
		}

		public CommandType CommandType
		{
			get { return commandType; }
			set { commandType = value; }
		}

		public string InsertCommand
		{
			get { return insertCommand; }
			// Each command setter stores null as an empty string; a command never assigned keeps
			// its initial null.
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

		public IList<ColumnMap> ColumnMaps
		{
            // Returns the live list; changes through it are seen by every later lookup and
            // builder.
            get { return columnMaps; }
        }

		/// <summary>
		/// Selects by ColumnMapType, which XML can reassign, so it can differ from
		/// PrimaryKeyColumns, which follows key names from the constraint rows.
		/// </summary>
		public IList<ColumnMap> PrimaryKeyMaps
		{
            get
            {
                IList<ColumnMap> collection = new List<ColumnMap>();
                foreach (ColumnMap columnMap in this.columnMaps)
                {
                    if (columnMap.ColumnMapType == ColumnMapType.PrimaryKeyMap)
                    {
                        collection.Add(columnMap);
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
                foreach (ColumnMap columnMap in this.columnMaps)
                {
                    if (IsPrimaryKey(columnMap.ColumnName))
                    {
                        collection.Add(columnMap);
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
                foreach (ColumnMap columnMap in this.columnMaps)
                {
                    if (IsForeignKey(columnMap.ColumnName))
                    {
                        collection.Add(columnMap);
                    }
                }

                return collection;
            }
        }

		public bool IsIdentity(string columnName)
        {
            // Exact, case-sensitive comparison against the name sp_help reported.
            return (this.identityColumn == columnName);
        }

		public bool IsPrimaryKey(string columnName)
        {
            // Case-sensitive Contains over trimmed names taken from constraint_keys.
            return this.primaryKeyColumns.Contains(columnName);
        }

		public bool IsForeignKey(string columnName)
        {
            return this.foreignKeyColumns.Contains(columnName);
        }

        public ColumnMap GetColumn(string columnName)
        {
            foreach (ColumnMap columnMap in this.ColumnMaps)
            {
                // Compares lower-cased names, so lookups ignore case; returns the first match or
                // null, and a null argument throws.
                if (columnMap.ColumnName.ToLower() == columnName.ToLower())
                {
                    return columnMap;
                }
            }

            return null;
        }

		private void SetSchemaFromDb(Database database)
        {
            // The name is bracketed with any ] doubled, so a]b is sent as sp_help [a]]b].
            string commandText = "sp_help [" + this.tableName.Replace("]", "]]") + "]";
            using (IDataReader reader = database.ExecuteReader(CommandType.Text, commandText))
            {
                if (null == reader) { throw new ArgumentException("指定的数据库表不存在。", "tableName"); }

                // sp_help returns result sets in a fixed order; the first, a table summary, is
                // stepped over so the reader sits on the column rows. Any missing set is reported
                // as an unreadable schema.
                if (!reader.NextResult())
                {
                    throw new ArgumentException("无法获取指定数据库表的架构。", "tableName");
                }

                foreach(dynamic item in database.LoadObjectList(reader)) {
                    ColumnMap columnMap = new ColumnMap();
                    // Fields are read dynamically from the column rows; Prec and Scale stay as
                    // text and are trimmed later in SetColumnTypes.
                    columnMap.ColumnName = item.Column_name;
                    columnMap.Type = item.Type;
                    columnMap.Computed = item.Computed;
                    columnMap.Length = (int)item.Length;
                    columnMap.Prec = item.Prec;
                    columnMap.Scale = item.Scale;
                    columnMap.Nullable = item.Nullable;
                    columnMap.TrimTrailingBlanks = item.TrimTrailingBlanks;
                    columnMap.FixedLenNullInSource = item.FixedLenNullInSource;
                    columnMap.Collation = item.Collation;
                    // Types are converted before the map is stored, so every stored ColumnMap
                    // already has DeclareType, DbType and SystemType; an unknown type name throws
                    // and stops construction.
                    SetColumnTypes(columnMap);
                    this.ColumnMaps.Add(columnMap);
                }

                if (!reader.NextResult())
                {
                    throw new ArgumentException("无法获取指定数据库表的架构。", "tableName");
                }

                // Only the first row of the identity set is read; its Identity field holds either
                // the column name or the fixed text compared below.
                reader.Read();
                dynamic identityInfo = database.LoadObject(reader);
                if (((string)identityInfo.Identity) != "No identity column defined.")
                {
                    this.identityColumn = identityInfo.Identity;
                }
            
                // The next two result sets are stepped over without reading.
                if (!reader.NextResult())
                {
                    throw new ArgumentException("无法获取指定数据库表的架构。", "tableName");
                }

                if (!reader.NextResult())
                {
                    throw new ArgumentException("无法获取指定数据库表的架构。", "tableName");
                }

                IList<ExpandoObject> constraints = null, foreignKeys = null;
                // Up to two further sets are loaded when present; with neither, the key lists stay
                // empty and the method returns.
                if (reader.NextResult())
                {
                    constraints = database.LoadObjectList(reader);
                }

                if (reader.NextResult())
                {
                    foreignKeys = database.LoadObjectList(reader);
                }

                if ((constraints == null) &&
                    (foreignKeys == null))
                {
                    return;
                }

                IList<ExpandoObject> items = null;
                // With only the first set present and its rows carrying index_name, they are index
                // rows and the method ends; otherwise the last set loaded is scanned.
                if (null == foreignKeys)
                {
                    if (((IDictionary<string, object>)constraints[0]).ContainsKey("index_name")) { return; }
                    items = constraints;
                }
                else
                {
                    items = foreignKeys;
                }

                foreach (dynamic item in items) {
                    // Rows are chosen by the prefix of constraint_type; primary key names come
                    // only from these rows, so a table whose rows are not scanned gets no key
                    // columns.
                    if (item.constraint_type.StartsWith("PRIMARY KEY"))
                    {
                        string constraintKeys = item.constraint_keys;
                        char[] sep = { ',' };
                        // Splitting on commas and trimming turns "Id, Code" into Id and Code;
                        // blank pieces are skipped.
                        string[] keyNames = constraintKeys.Split(sep);
                        foreach (string key in keyNames)
                        {
                            if (!string.IsNullOrEmpty(key.Trim()))
                                this.primaryKeyColumns.Add(key.Trim());
                        }
                    }
                    if (item.constraint_type.StartsWith("FOREIGN KEY"))
                    {
                        // The whole constraint_keys text is stored as one entry, so IsForeignKey
                        // matches a column only when that text equals its name.
                        this.foreignKeyColumns.Add(item.constraint_keys);
                    }
                }
            }
		}

        public void SetDefaultTableMap(Database database, CommandType commandType, bool isDebug)
        {
            // Only StoredProcedure is accepted; the CommandType property itself is not set here
            // and changes only through its setter or the XML.
            if (commandType != CommandType.StoredProcedure)
                throw new NotSupportedException("使用了暂不受支持的命令方式: " + commandType);

            // Each returned string becomes a command; the insert call also gets IdentityColumn,
            // which may be null.
            this.InsertCommand = ProcedureBuilder.CreateInsertProcedure(
                this.tableName, this.columnMaps, database, this.IdentityColumn, isDebug);
            this.DeleteByConditionsCommand = ProcedureBuilder.CreateDeleteByConditionsProcedure(
                this.tableName, this.columnMaps, database, isDebug);
            this.SearchCommand = ProcedureBuilder.CreateSearchProcedure(
                this.tableName, this.columnMaps, database, isDebug);

            // Gated on key names from the constraint rows; without them, DeleteCommand,
            // UpdateCommand and FetchCommand stay unassigned.
            if (PrimaryKeyColumns.Count > 0)
            {
                this.DeleteCommand = ProcedureBuilder.CreateDeleteProcedure(
                    this.tableName, this.columnMaps, database, isDebug);
                this.UpdateCommand = ProcedureBuilder.CreateUpdateProcedure(
                    this.tableName, this.columnMaps, database, isDebug);
                this.FetchCommand = ProcedureBuilder.CreateFetchProcedure(
                    this.tableName, this.columnMaps, database, isDebug);
            }
        }

		private void SetTableMapFromXml(EntityTag entity)
        {
            // Enum.Parse is case-sensitive and throws ArgumentException for an unknown name; only
            // non-null XML values replace generated text.
            if (entity.CommandType != null) this.CommandType = (CommandType)Enum.Parse(typeof(CommandType), entity.CommandType);

            if (entity.Insert != null) this.InsertCommand = entity.Insert;
            if (entity.Delete != null) this.DeleteCommand = entity.Delete;
            if (entity.MultipleDelete != null) this.DeleteByConditionsCommand = entity.MultipleDelete;
            if (entity.Update != null) this.UpdateCommand = entity.Update;
            if (entity.Fetch != null) this.FetchCommand = entity.Fetch;
            if (entity.Search != null) this.SearchCommand = entity.Search;
        }

		private void SetDefaultColumnMaps()
        {
            foreach(ColumnMap columnMap in this.columnMaps)
            {
                // A column in both key lists becomes PrimaryKeyMap, because the primary key test
                // runs first.
                if (IsPrimaryKey(columnMap.ColumnName))
                {
                    columnMap.ColumnMapType = ColumnMapType.PrimaryKeyMap;
                }
                else if (IsForeignKey(columnMap.ColumnName))
                {
                    columnMap.ColumnMapType = ColumnMapType.ManyToOneMap;
                }
                else
                {
                    columnMap.ColumnMapType = ColumnMapType.PropertyMap;
                }

                columnMap.PropertyName = GetPropertyName(columnMap.ColumnName);
                columnMap.IsInsert = true;
                columnMap.IsUpdate = true;

                // The identity column is left out of both INSERT and UPDATE lists.
                if (IsIdentity(columnMap.ColumnName))
                {
                    columnMap.IsInsert = false;
                    columnMap.IsUpdate = false;
                }

                // A uniqueidentifier key column is kept out of the UPDATE list but stays
                // insertable.
                if (IsPrimaryKey(columnMap.ColumnName) &&
                    columnMap.Type.ToLower() == "uniqueidentifier")
                {
                    columnMap.IsUpdate = false;
                }
            }
        }

        private void SetColumnMapsFromXml(IList<PropertyTag> properties)
        {
            foreach (PropertyTag propertyTag in properties)
            {
                string propname = propertyTag.Name;
                string colname = propertyTag.Column;
                // Column defaults to the property name when the XML gives none.
                if (colname == null)
                {
                    colname = propname;
                }

                foreach (ColumnMap columnMap in this.ColumnMaps)
                {
                    // Exact, case-sensitive match, stopping at the first column; unmatched
                    // properties change nothing.
                    if (columnMap.ColumnName == colname)
                    {
                        columnMap.PropertyName = propname;
                        // MapType is always copied, overriding the schema classification.
                        columnMap.ColumnMapType = propertyTag.MapType;
                        // Only "true", in any case, gives true; a missing attribute keeps the
                        // default flag.
                        if (propertyTag.Update != null) columnMap.IsUpdate = (propertyTag.Update.ToLower() == "true");
                        if (propertyTag.Insert != null) columnMap.IsInsert = (propertyTag.Insert.ToLower() == "true");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Derives the parameter declaration, DbType and .NET type from sp_help's Type, Length
        /// (bytes, -1 for max), Prec and Scale.
        /// </summary>
        private static void SetColumnTypes(ColumnMap columnMap)
        {
            string type = columnMap.Type.ToLower();
            // Types starting with n halve Length: nvarchar with Length 100 gives nvarchar(50),
            // varchar with Length 100 stays varchar(100), and -1 gives (max). The size is used
            // only by the char and binary cases below.
            string size = columnMap.Length == -1 ? "max" : (type.StartsWith("n") ? columnMap.Length / 2 : columnMap.Length).ToString();
            switch (type)
            {
                case "char": case "varchar": case "nchar": case "nvarchar": case "binary": case "varbinary":
                    columnMap.DeclareType = type + "(" + size + ")";
                    break;
                case "decimal": case "numeric":
                    // Prec and Scale are trimmed text, so Prec "18 " and Scale "2 " give
                    // decimal(18,2).
                    columnMap.DeclareType = type + "(" + columnMap.Prec.Trim() + "," + columnMap.Scale.Trim() + ")";
                    break;
                default:
                    columnMap.DeclareType = type;
                    break;
            }
            // numeric and sql_variant are mapped by hand; other names are parsed
            // case-insensitively, and a name with no SqlDbType member throws ArgumentException.
            SqlDbType sqlDbType = type == "numeric" ? SqlDbType.Decimal : type == "sql_variant" ? SqlDbType.Variant : (SqlDbType)Enum.Parse(typeof(SqlDbType), type, true);
            // A throwaway SqlParameter translates SqlDbType into DbType: int gives SqlDbType.Int,
            // then DbType.Int32, then typeof(int) below.
            columnMap.DbType = new SqlParameter { SqlDbType = sqlDbType }.DbType;
            switch (columnMap.DbType)
            {
                case DbType.Int64: columnMap.SystemType = typeof(long); break;
                case DbType.Int32: columnMap.SystemType = typeof(int); break;
                case DbType.Int16: columnMap.SystemType = typeof(short); break;
                case DbType.Byte: columnMap.SystemType = typeof(byte); break;
                case DbType.Boolean: columnMap.SystemType = typeof(bool); break;
                case DbType.Decimal: case DbType.Currency: columnMap.SystemType = typeof(decimal); break;
                case DbType.Double: columnMap.SystemType = typeof(double); break;
                case DbType.Single: columnMap.SystemType = typeof(float); break;
                case DbType.Date: case DbType.DateTime: case DbType.DateTime2: columnMap.SystemType = typeof(DateTime); break;
                case DbType.DateTimeOffset: columnMap.SystemType = typeof(DateTimeOffset); break;
                case DbType.Time: columnMap.SystemType = typeof(TimeSpan); break;
                case DbType.Guid: columnMap.SystemType = typeof(Guid); break;
                case DbType.Binary: columnMap.SystemType = typeof(byte[]); break;
                case DbType.Object: columnMap.SystemType = typeof(object); break;
                // Every DbType not listed, such as the string kinds, falls back to string.
                default: columnMap.SystemType = typeof(string); break;
            }
        }

		private static string GetPropertyName(string colname)
        {
            // Upper-cases the first character and turns spaces into underscores: "unit price"
            // gives "Unit_price"; an empty name makes Substring throw.
            string propertyName = colname.Substring(0, 1).ToUpper() + colname.Substring(1);
            return string.Join("_", propertyName.Split(' '));
        }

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
                return ((string) fieldValue);
            }
        }

		private string	   tableName;
		/// <summary>
		/// Set only when sp_help names an identity column; otherwise stays null.
		/// </summary>
		private string     identityColumn;
		private CommandType    commandType;
		private string     insertCommand;
		private string     deleteCommand;
		private string     deleteByConditionsCommand;
		private string     updateCommand;
		private string     fetchCommand;
		private string     searchCommand;
		/// <summary>
		/// Filled once in sp_help column order; later steps change these same instances in place.
		/// </summary>
		private IList<ColumnMap> columnMaps = new List<ColumnMap>();
        /// <summary>
        /// Trimmed key names from PRIMARY KEY constraint rows.
        /// </summary>
        private IList<string>       primaryKeyColumns = new List<string>();
        /// <summary>
        /// Whole constraint_keys texts from FOREIGN KEY rows, one entry per row.
        /// </summary>
        private IList<string>       foreignKeyColumns = new List<string>();
	}
}
