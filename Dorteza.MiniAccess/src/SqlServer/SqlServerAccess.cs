/*
 * Implements IAccess for SQL Server on top of the mapping read by OrMapFile. The constructor
 * builds one TableMap per mapped entity, keyed by the entity's full type name, and every entity
 * method finds its TableMap from typeof(T).FullName. Insert, update, delete, fetch and search run
 * the stored procedures or SQL texts that the TableMap names. They bind entity properties to
 * procedure parameters by position and fill entities read from the database through
 * LoadFromReader. Every operation asks GetDatabase for a new SqlDatabase built from the stored
 * connection string, so no database object is kept between calls. The remaining Execute and Fetch
 * members pass SQL text or stored-procedure calls straight to that database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Xml.XPath;
using Dorteza.MiniAccess.OrMap;

namespace Dorteza.MiniAccess.SqlServer
{
    public class SqlServerAccess : IAccess
    {
        /// <summary>
        /// Includes non-public instance members, so mapped properties may be private or protected;
        /// static properties are not found.
        /// </summary>
        private const BindingFlags PropertyFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private string connectionString = null;
        /// <summary>
        /// Overwritten in the constructor from the mapping file's debug flag and handed on to each
        /// TableMap and to CreateProcedure.
        /// </summary>
        private bool isDebug = true;
        /// <summary>
        /// Keys are namespace plus entity name, so that GetTableMap can look entries up by
        /// typeof(T).FullName.
        /// </summary>
        private IDictionary<string, TableMap> tableMaps = new Dictionary<string, TableMap>();

        public SqlServerAccess(Assembly assembly, string providerName, string connectionString)
        {
            this.connectionString = connectionString;
            OrMapFile mapFile = new OrMapFile(assembly, "System.Data.SqlClient", providerName);
            isDebug = mapFile.IsDebug;
            //初始化
            Database database = new SqlDatabase(connectionString);
            foreach (EntityTag entityTag in mapFile.EntityTagList)
            {
                // For entity-namespace Shop.Model and entity Order the key is Shop.Model.Order,
                // which equals typeof(Shop.Model.Order).FullName; two entities with the same name
                // make Dictionary.Add throw ArgumentException.
                string key = mapFile.EntityNamespace + "." + entityTag.Name;
                // Every TableMap is created with CommandType.StoredProcedure; the EntityTag goes
                // along to supply the commands and column maps.
                TableMap value = new TableMap(entityTag.Table, database, CommandType.StoredProcedure, isDebug, entityTag);
                tableMaps.Add(key, value);
            }
            // The InitAccess hook runs only in debug mode and only after every TableMap has been
            // registered, so an override sees the complete set of maps.
            if (mapFile.IsDebug) InitAccess();

        }

        /// <summary>
        /// Does nothing here; subclasses override it for debug-time setup.
        /// </summary>
        protected virtual void InitAccess() { }

        /// <summary>
        /// An unmapped entity type raises OrMapException naming the type, rather than a
        /// KeyNotFoundException.
        /// </summary>
        private TableMap GetTableMap(string entityTypeFullName)
        {
            if (tableMaps.Keys.Contains(entityTypeFullName))
                return tableMaps[entityTypeFullName];
            else throw new OrMapException("映射文件中没有定义实体" + entityTypeFullName + "的映射数据。");
        }

        /// <summary>
        /// Builds a new SqlDatabase on every call, so InsertEntity and UpdateEntity, which call
        /// this several times for one command, work with separate instances each time.
        /// </summary>
        public Database GetDatabase()
        {
            return new SqlDatabase(connectionString);
        }

        public string ConnectionString { get { return connectionString; } }

        public string AccessType { get { return "System.Data.SqlClient"; } }

        #region IAccess 成员

        public int DeleteEntity<T>(params object[] keys)
        {
            TableMap tableMap = GetTableMap(typeof(T).FullName);
            // A missing or empty delete command is refused before any database call.
            if (string.IsNullOrEmpty(tableMap.DeleteCommand))
            {
                throw new OrMapException("没有提供实体的删除命令。");
            }

            // keys are passed in order as the command's parameter values, so they must follow the
            // procedure's parameter order.
            return GetDatabase().ExecuteNonQuery(tableMap.DeleteCommand, keys);
        }

        public int DeleteEntities<T>(string conditions)
        {
            TableMap tableMap = GetTableMap(typeof(T).FullName);
            // The whole conditions string is sent as one parameter value to the mapped
            // delete-by-conditions command rather than joined into SQL here.
            return GetDatabase().ExecuteNonQuery(tableMap.DeleteByConditionsCommand, new object[] { conditions });
        }

        public int DeleteEntities<T>(string conditions, params object[] parameters)
        {
            TableMap tableMap = GetTableMap(typeof(T).FullName);
            // This overload instead places the conditions text after the table name: table Orders
            // with "where Status = 1" runs "delete from Orders where Status = 1", and parameters
            // go to the database call unchanged.
            return GetDatabase().ExecuteNonQuery(string.Format("delete from {0} {1}", tableMap.TableName, conditions), parameters);

        }

        public int InsertEntity<T>(T t) where T : IEntity, new()
        {
            Type type = typeof(T);
            TableMap tableMap = GetTableMap(type.FullName);
            int rowsAffected = 0;
            // Parameters are discovered from the insert procedure itself, so ColumnMaps must
            // appear in the same order as the procedure's parameters.
            using (DbCommand dbCommand = GetDatabase().GetStoredProcCommand(tableMap.InsertCommand))
            {
                GetDatabase().DiscoverParameters(dbCommand);
                int i = 0;
                foreach (ColumnMap columnMap in tableMap.ColumnMaps)
                {
                    // Parameter j is one ahead of column i, so the first discovered parameter is
                    // left alone and column 0 binds to Parameters[1].
                    int j = i + 1;
                    object pValue;
                    try
                    {
                        // When the property is missing, GetProperty returns null and the
                        // NullReferenceException from GetValue is turned into an OrMapException
                        // below.
                        pValue = type.GetProperty(columnMap.PropertyName, PropertyFlags).GetValue(t, null);
                    }
                    catch (Exception ex) when (ex is AmbiguousMatchException || ex is NullReferenceException)
                    {
                        throw new OrMapException("实体" + type.FullName + "中没有找到指定的属性：" + columnMap.PropertyName, ex);
                    }
                    // Null property values are sent as DBNull.Value, because a null parameter
                    // Value is not sent as SQL NULL.
                    if (pValue == null) dbCommand.Parameters[j].Value = DBNull.Value;
                    else dbCommand.Parameters[j].Value = pValue;
                    i++;
                }
                rowsAffected = GetDatabase().ExecuteNonQuery(dbCommand);
                i = 0;
                // After execution, columns not marked IsInsert are read back from the same
                // parameter positions, so values the procedure sets in those parameters reach the
                // entity.
                foreach (ColumnMap columnMap in tableMap.ColumnMaps)
                {
                    int j = i + 1;
                    if (!columnMap.IsInsert)
                    {
                        try
                        {
                            type.GetProperty(columnMap.PropertyName, PropertyFlags).SetValue(t, GetDatabase().GetParameterValue(dbCommand, dbCommand.Parameters[j].ParameterName), null);
                        }
                        catch (Exception ex) when (ex is AmbiguousMatchException || ex is NullReferenceException)
                        {
                            throw new OrMapException("实体" + type.FullName + "中没有找到指定的属性：" + columnMap.PropertyName, ex);
                        }
                    }
                    i++;

                }

                // Set only when execution and read-back both succeed; an exception leaves IsNew
                // unchanged.
                t.IsNew = false;

            }
            return rowsAffected;
        }

        public int UpdateEntity<T>(T t, params object[] keys) where T : IEntity, new()
        {
            Type type = typeof(T);
            TableMap tableMap = GetTableMap(type.FullName);
            if (string.IsNullOrEmpty(tableMap.UpdateCommand))
            {
                throw new Exception("在OR映射中没有指定有效的记录更新命令。");
            }
            using (DbCommand dbCommand = GetDatabase().GetStoredProcCommand(tableMap.UpdateCommand))
            {
                GetDatabase().DiscoverParameters(dbCommand);
                // Binding starts at Parameters[1], advances only for IsUpdate columns, then
                // continues with the primary keys: with three updatable columns and one key,
                // Parameters[1] to [3] get column values and Parameters[4] gets keys[0].
                int i = 1;
                foreach (ColumnMap columnMap in tableMap.ColumnMaps)
                {
                    if (columnMap.IsUpdate)
                    {
                        object pValue;
                        try
                        {
                            pValue = type.GetProperty(columnMap.PropertyName, PropertyFlags).GetValue(t, null);
                        }
                        catch (Exception ex) when (ex is AmbiguousMatchException || ex is NullReferenceException)
                        {
                            throw new OrMapException("实体" + type.FullName + "中没有找到指定的属性：" + columnMap.PropertyName, ex);
                        }
                        if (pValue == null) dbCommand.Parameters[i].Value = DBNull.Value;
                        else dbCommand.Parameters[i].Value = pValue;
                        i++;
                    }
                }
                int j = 0;
                // keys must supply one value per primary-key map, in PrimaryKeyMaps order; extra
                // keys are ignored because the loop runs over PrimaryKeyMaps.
                foreach (ColumnMap columnMap in tableMap.PrimaryKeyMaps)
                {
                    dbCommand.Parameters[i].Value = keys[j];
                    j++;
                    i++;
                }

                return GetDatabase().ExecuteNonQuery(dbCommand);

            }
        }

        public IList<T> SearchEntities<T>(string condition) where T : IEntity, new()
        {
            Type type = typeof(T);
            TableMap tableMap = GetTableMap(type.FullName);
            IList<T> list = new List<T>();

            // condition is sent as a single parameter value to the mapped search command; each row
            // becomes a new T filled by LoadFromReader, and no rows give an empty list.
            using (IDataReader reader = GetDatabase().ExecuteReader(tableMap.SearchCommand, new object[] { condition }))
            {
                while (reader.Read())
                {
                    T item = new T();
                    LoadFromReader(item, reader);
                    list.Add(item);
                }
            }
            return list;
        }

        public IList<T> SearchEntities<T>(string conditionTemplate, params object[] templateArgs) where T : IEntity, new()
        {
            Type type = typeof(T);
            TableMap tableMap = GetTableMap(type.FullName);
            IList<T> list = new List<T>();
            // Builds "select * from" the mapped table followed by the template, for example
            // "select * from Orders where CustomerId = 5"; templateArgs go to the database call
            // unchanged.
            string sql = string.Format("select * from {0} {1}", tableMap.TableName, conditionTemplate);
            using (IDataReader reader = GetDatabase().ExecuteReader(sql, templateArgs))
            {
                while (reader.Read())
                {
                    T item = new T();
                    LoadFromReader(item, reader);
                    list.Add(item);
                }
            }
            return list;
        }


        public T FindEntity<T>(string condition) where T : IEntity, new()
        {
            TableMap tableMap = GetTableMap(typeof(T).FullName);
            using (IDataReader reader = GetDatabase().ExecuteReader(tableMap.SearchCommand, new object[] { condition }))
            {
                // Only the first row is used: returning inside the loop ends the read and disposes
                // the reader, and default(T) is returned when there are no rows.
                while (reader.Read())
                {
                    T t = new T();
                    LoadFromReader(t, reader);
                    return t;
                }
                return default(T);
            }
        }

        public T FindEntity<T>(string condition, params object[] parameters) where T : IEntity, new()
        {
            TableMap tableMap = GetTableMap(typeof(T).FullName);
            // Uses the same "select * from table condition" text as the SearchEntities template
            // overload, keeping only the first row.
            using (IDataReader reader = GetDatabase().ExecuteReader(string.Format("select * from {0} {1}", tableMap.TableName, condition), parameters))
            {
                while (reader.Read())
                {
                    T t = new T();
                    LoadFromReader(t, reader);
                    return t;
                }
                return default(T);
            }
        }

        public T FetechEntity<T>(params object[] keys) where T : IEntity, new()
        {
            TableMap tableMap = GetTableMap(typeof(T).FullName);
            if (string.IsNullOrEmpty(tableMap.FetchCommand))
            {
                throw new OrMapException("在OR映射中没有指定有效的FetchCommand");
            }

            // keys are passed in order to the fetch command; the T created before Read is
            // discarded when no row comes back, and default(T) is returned.
            using (IDataReader reader = GetDatabase().ExecuteReader(tableMap.FetchCommand, keys))
            {
                T t = new T();
                if (reader.Read())
                {
                    LoadFromReader(t, reader);
                    return t;
                }
                else
                {
                    return default(T);
                }


            }

        }

        public string[] GetKeyPropertyNames<T>() where T : IEntity, new()
        {
            TableMap tableMap = GetTableMap(typeof(T).FullName);
            IList<ColumnMap> list = tableMap.PrimaryKeyMaps;
            // Names come out in PrimaryKeyMaps order, which is the order UpdateEntity expects its
            // keys in.
            string[] names = new string[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                names[i] = list[i].PropertyName;
            }
            return names;
        }

        public void LoadFromReader<T>(T t, IDataReader reader) where T : IEntity, new()
        {
            int indexOfColumn;
            Type type = typeof(T);
            TableMap tableMap = GetTableMap(type.FullName);
            // A null or closed reader skips all property loading, yet IsNew is still cleared at
            // the end.
            if (reader != null && !reader.IsClosed)
            {

                foreach (ColumnMap columnMap in tableMap.ColumnMaps)
                {
                    PropertyInfo prop;
                    try
                    {
                        // GetProperty returns null for a missing name and throws
                        // AmbiguousMatchException when more than one property matches; both cases
                        // end in OrMapException.
                        prop = type.GetProperty(columnMap.PropertyName, PropertyFlags);
                    }
                    catch (AmbiguousMatchException ex)
                    {
                        throw new OrMapException("实体" + type.FullName + "中没有找到指定的属性：" + columnMap.PropertyName, ex);
                    }
                    if (prop == null)
                        throw new OrMapException("实体" + type.FullName + "中没有找到指定的属性：" + columnMap.PropertyName);
                    // Columns are found by name, so their order in the result does not matter, but
                    // every mapped column must be present.
                    indexOfColumn = reader.GetOrdinal(columnMap.ColumnName);
                    if (!reader.IsDBNull(indexOfColumn))
                    {
                        object value = reader.GetValue(indexOfColumn);
                        var propType = prop.PropertyType;
                        // Nullable types are detected by the System.Nullable prefix of the full
                        // name; for those, the enum check looks at the generic argument.
                        if (propType.FullName.StartsWith("System.Nullable"))
                        {
                            // String values are parsed into enums by member name, so "Paid" in an
                            // OrderStatus? property becomes OrderStatus.Paid; Enum.Parse throws
                            // ArgumentException for text that names no member.
                            if (propType.GetGenericArguments()[0].IsEnum && value is string)
                            {
                                prop.SetValue(t, Enum.Parse(propType.GetGenericArguments()[0], value.ToString()), null);
                            }
                            else
                            {
                                prop.SetValue(t, value, null);
                            }
                        }
                        else
                        {
                            // Non-nullable enum properties get the same string-to-enum parsing;
                            // every other value is assigned as read.
                            if (propType.IsEnum && value is string)
                            {
                                prop.SetValue(t, Enum.Parse(propType, value.ToString()), null);
                            }
                            else
                            {
                                prop.SetValue(t, value, null);
                            }
                        }
                    }
                    else
                    {
                        // DBNull becomes null; for a non-nullable value-type property, reflection
                        // stores that type's zero value instead.
                        prop.SetValue(t, null, null);
                    }
                }
            }
            t.IsNew = false;

        }

        #endregion



        #region IAccess 成员


        /// <summary>
        /// Runs commandText as SQL text, and a null array means no parameters. A DbParameter[]
        /// argument binds to this overload, while loose values bind to the params object[]
        /// stored-procedure overload below.
        /// </summary>
        public int ExecuteNonQuery(string commandText, DbParameter[] parameters)
        {
            var database = GetDatabase();
            using (DbCommand cmd = database.GetSqlStringCommand(commandText))
            {
                if (parameters != null)
                {
                    foreach (var p in parameters)
                    {
                        cmd.Parameters.Add(p);
                    }
                }
                return database.ExecuteNonQuery(cmd);
            }
        }

        public object ExecuteScalar(string commandText, DbParameter[] parameters)
        {
            var database = GetDatabase();
            using (DbCommand cmd = database.GetSqlStringCommand(commandText))
            {
                if (parameters != null)
                {
                    foreach (var p in parameters)
                    {
                        cmd.Parameters.Add(p);
                    }
                }
                return database.ExecuteScalar(cmd);
            }
        }

        /// <summary>
        /// The command is disposed on return but the reader is not; the caller reads it and closes
        /// it.
        /// </summary>
        public IDataReader ExecuteReader(string commandText, DbParameter[] parameters)
        {
            var database = GetDatabase();
            using (DbCommand cmd = database.GetSqlStringCommand(commandText))
            {
                if (parameters != null)
                {
                    foreach (var p in parameters)
                    {
                        cmd.Parameters.Add(p);
                    }
                }
                return database.ExecuteReader(cmd);
            }
        }

        /// <summary>
        /// Values are passed in order to the stored procedure through the database's positional
        /// overload.
        /// </summary>
        public object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
        {
            return GetDatabase().ExecuteScalar(storedProcedureName, parameterValues);

        }

        public IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
        {
            return GetDatabase().ExecuteReader(storedProcedureName, parameterValues);
        }

        public int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
        {
            return GetDatabase().ExecuteNonQuery(storedProcedureName, parameterValues);
        }

        /// <summary>
        /// Reflects the provider's is-debug setting read from the mapping file.
        /// </summary>
        public bool IsDebug
        {
            get
            {
                return isDebug;
            }
        }

		[Obsolete]
        public ExpandoObject FetchObject(string commandText, DbParameter[] parameters)
        {
            var database = GetDatabase();
            using (DbCommand cmd = database.GetSqlStringCommand(commandText))
            {
                if (parameters != null)
                {
                    foreach (var p in parameters)
                    {
                        cmd.Parameters.Add(p);
                    }
                }
                // Only the first row is turned into an ExpandoObject by LoadObject; a query with
                // no rows returns null.
                using (IDataReader reader = database.ExecuteReader(cmd))
                {
                    if (reader.Read()) return database.LoadObject(reader);
                }
            }
            return null;
        }

        /// <summary>
        /// The stored-procedure counterpart, chosen whenever the arguments are not a single
        /// DbParameter[].
        /// </summary>
        public ExpandoObject FetchObject(string storedProcedureName, params object[] parameterValues)
        {
            return GetDatabase().FetchObject(storedProcedureName, parameterValues);
        }

		[Obsolete]
        public IList<ExpandoObject> FetchObjectList(string commandText, DbParameter[] parameters)
        {
            var database = GetDatabase();
            using (DbCommand cmd = database.GetSqlStringCommand(commandText))
            {
                if (parameters != null)
                {
                    foreach (var p in parameters)
                    {
                        cmd.Parameters.Add(p);
                    }
                }
                using (IDataReader reader = database.ExecuteReader(cmd))
                {
                    // Every row becomes an ExpandoObject through LoadObjectList before the reader
                    // and command are disposed.
                    return database.LoadObjectList(reader);
                }
            }
        }

        public IList<ExpandoObject> FetchObjectList(string storedProcedureName, params object[] parameterValues)
        {
            return GetDatabase().FetchObjectList(storedProcedureName, parameterValues);
        }

        #endregion

        public void CreateProcedure(string procedureName, string parametersText, string bodyText)
        {
            // The current debug flag is forwarded along with the procedure name, parameter text
            // and body.
            GetDatabase().CreateProcedure(procedureName, parametersText, bodyText, isDebug);
        }
    }
}
