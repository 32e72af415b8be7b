/*
 * Maps entity classes to SQLite tables and carries out insert, update, delete and query operations
 * on them, plus raw SQL and ExpandoObject helpers. The constructor reads the OR mapping from an
 * assembly and builds one TableMap for each mapped entity, keyed by the entity's full type name.
 * Every entity method looks up its TableMap by typeof(T).FullName, so a type missing from the
 * mapping fails with OrMapException. Operations obtain a new SQLiteDatabase from the stored
 * connection string and fill command parameters by position from entity properties read through
 * reflection. LoadFromReader turns rows back into entities and marks them as not new.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Dynamic;
using System.Reflection;
using Dorteza.MiniAccess.OrMap;
using Dorteza.MiniAccess.SqlServer;

namespace Dorteza.MiniAccess.SQLite3
{
	/// <summary>
	/// 存储区访问类
	/// </summary>
	public class SQLiteAccess : IAccess
	{
		private string connectionString;			//连接字符串
		/// <summary>
		/// Starts true, but the constructor replaces it with the mapping file's setting; the value
		/// is also handed to each TableMap and to CreateProcedure.
		/// </summary>
		private bool isDebug=true;					//是否打开调试模式
		/// <summary>
		/// Keyed by the mapping's entity namespace plus entity name. Lookups use
		/// typeof(T).FullName, so both must produce the same string for an entity to be found.
		/// </summary>
		private IDictionary<string, TableMap> tableMaps=new Dictionary<string, TableMap>();
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="assembly">包含OR映射文件的程序集</param>
		/// <param name="providerName">提供器名称</param>
		/// <param name="connectionString">数据库连接字符串</param>
		public SQLiteAccess(Assembly assembly, string providerName, string connectionString)
		{
			// Stored before anything else because GetDatabase, called a few lines below, builds
			// its SQLiteDatabase from this field.
			this.connectionString=connectionString;

			// AccessType is a constant property, so it can be read here while construction is
			// still running; it and providerName go to OrMapFile together with the assembly that
			// holds the mapping.
			OrMapFile orMapFile=new OrMapFile(assembly, AccessType, providerName);
			isDebug=orMapFile.IsDebug;
			// One Database instance is shared by every TableMap created in the loop below.
			Database db=GetDatabase();
			string entityTypeFullName;
			TableMap tableMap;

			foreach(EntityTag entityTag in orMapFile.EntityTagList)
			{//创建TableMap对象
				// Example: with EntityNamespace "App.Model" and tag name "User" the key is
				// "App.Model.User", which matches typeof(App.Model.User).FullName.
				entityTypeFullName=orMapFile.EntityNamespace+"."+entityTag.Name;
				tableMap=new TableMap(entityTag.Table, db, CommandType.Text,
					isDebug, entityTag);
				// Dictionary.Add throws ArgumentException when two tags produce the same key, so
				// duplicate entity names stop construction.
				tableMaps.Add(entityTypeFullName, tableMap);
			}

			/////如果是调试模式，则构建映射对象的存储过程
			if(orMapFile.IsDebug)
				InitAccess();
		}
		/// <summary>
		/// 初始化数据访问对象
		/// </summary>
		/// 根据映射文件重新创建存储过程
		protected virtual void InitAccess()
		{
		}
		/// <summary>
		/// 根据类型名称获取TableMap对象
		/// </summary>
		/// <param name="entityTypeFullName"></param>
		/// <returns>返回相应的TableMap对象</returns>
		TableMap GetTableMap(string entityTypeFullName)
		{
			// Throws OrMapException rather than KeyNotFoundException so the message names the
			// entity type that has no mapping data.
			if(tableMaps.Keys.Contains(entityTypeFullName))
				return tableMaps[entityTypeFullName];
			else
				throw new OrMapException("映射文件中没有定义实体"+entityTypeFullName+"的映射数据。");
		}
				#region 属性成员
		/// <summary>
		/// 获取一个值，该值指示是否处于调试模式
		/// </summary>
		public bool IsDebug
		{
			get
			{
				return isDebug;
			}
		}
		#region 数据库操作相关
		/// <summary>
		/// 获取数据库对象
		/// </summary>
		/// <returns></returns>
		public Database GetDatabase()
		{
			// Each call creates a new SQLiteDatabase. The raw SQL helpers below keep one instance
			// in a local so that the same object builds and executes their command.
			return new SQLiteDatabase(connectionString);
		}
		public string ConnectionString
		{
			get
			{
				return connectionString;
			}
		}

		/// <summary>
		/// 获取一个值，该值用来指示当前数据存储区访问器的类型
		/// </summary>
		public string AccessType
		{
			// Passed to OrMapFile in the constructor together with the provider name.
			get { return "System.Data.SQLite"; }
		}


		#endregion
		#endregion

		#region 使用映射对象方法
		/// <summary>
		/// 删除指定键的实体对象
		/// </summary>
		/// <param name="type">实体对象类型</param>
		/// <param name="keys">实体对象键值</param>
		/// <returns>返回受影响的行数</returns>
		public int DeleteEntity<T>(params object[] keys)
		{
			TableMap tableMap=GetTableMap(typeof(T).FullName);
			// A null or empty DeleteCommand in the mapping means this entity cannot be deleted by
			// key.
			if(string.IsNullOrEmpty(tableMap.DeleteCommand))
			{//没有提供删除命令
				throw new OrMapException("没有提供实体的删除命令。");
			}
			// The key values are passed in the order given, so they must follow the placeholder
			// order of the mapped delete command.
			return GetDatabase().ExecuteNonQuery(tableMap.DeleteCommand, keys);
		}
		/// <summary>
		/// 删除符合指定条件的记录
		/// </summary>
		/// <param name="type">实体对象类型</param>
		/// <param name="condition">条件表达式</param>
		/// <returns>返回受影响的行数</returns>
		public int DeleteEntities<T>(string conditions){
			TableMap tableMap = GetTableMap (typeof(T).FullName);
			// The condition text is appended directly after DeleteByConditionsCommand with no
			// separator, so it must supply its own leading space and keywords, for example " where
			// Age>30".
			return GetDatabase ().ExecuteNonQuery (tableMap.DeleteByConditionsCommand + conditions);
		}
		public int DeleteEntities<T>(string conditions, params object[] parameters)
		{/////删除数据库中的数据
			TableMap tableMap = GetTableMap (typeof(T).FullName);
			// With TableName "Users" and conditions "where Id={0}" the text is "delete from Users
			// where Id={0}"; parameters supply the placeholder values to the Database call.
			return GetDatabase().ExecuteNonQuery(string.Format ("delete from {0} {1}",tableMap.TableName, conditions), parameters);
		}
		/// <summary>
		/// 向数据库提交插入请求
		/// </summary>
		/// <param name="e">实体对象</param>
		/// <returns>返回受影响的行数</returns>
		public int InsertEntity<T>(T t) where T:IEntity,new()
		{
			Type type=typeof(T);
			TableMap tableMap=GetTableMap(type.FullName);
			int result=0;

			// On SQLiteDatabase, GetStoredProcCommand turns InsertCommand into a text command. No
			// values are passed, so InsertCommand must not contain {n} placeholders.
			using(DbCommand dbCmd=GetDatabase().GetStoredProcCommand(tableMap.InsertCommand))
			{
				// Discovery on SQLiteDatabase adds one parameter for each distinct @name found in
				// the command text; the loop below fills these parameters purely by position.
				GetDatabase().DiscoverParameters(dbCmd);
				int parameterIndex=0;
				object value;
				#region 为参数赋值
				// Example: with IsInsert columns Name then Age, Name's value goes to parameter 0
				// and Age's to parameter 1, so the @names in InsertCommand must appear in that
				// same order.
				foreach(ColumnMap columnMap in tableMap.ColumnMaps)
				{
					if(!columnMap.IsInsert) continue;	//插入命令只有插入列的参数，没有返回值参数
					try
					{
						// GetProperty returns null for an unknown name, which makes GetValue throw
						// NullReferenceException. That exception and an ambiguous match are both
						// reported below as a missing property.
						value=type.GetProperty(columnMap.PropertyName, BindingFlags.NonPublic|BindingFlags.Public|BindingFlags.Instance).GetValue(t, null);
					}
					catch(Exception e) when (e is AmbiguousMatchException || e is NullReferenceException)
					{
						throw new OrMapException("实体"+type.FullName+"中没有找到指定的属性："+columnMap.PropertyName, e);
					}
					// Null property values are sent as DBNull.Value so the column receives SQL
					// NULL.
					if(null==value)
						dbCmd.Parameters[parameterIndex].Value=DBNull.Value;
					else
						dbCmd.Parameters[parameterIndex].Value=value;
					++parameterIndex;
				}
				#endregion

				using(IDataReader reader=GetDatabase().ExecuteReader(dbCmd))
				{//插入命令最后返回新记录的rowid
					// value is null when the command returns no row. RecordsAffected is read while
					// the reader is still open.
					value=reader.Read()?reader.GetValue(0):null; result=reader.RecordsAffected;
				}
#region 获取新添加记录的标识列的值
				// The same first-row value is written into every column that TableMap reports as
				// an identity column.
				foreach(ColumnMap columnMap in tableMap.ColumnMaps)
				{
					if(tableMap.IsIdentity(columnMap.ColumnName))
					{
						#region 设置实体的属性值
						try
						{
							type.GetProperty(columnMap.PropertyName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(t,
								value,
								null);
						}
						catch (Exception e) when (e is AmbiguousMatchException || e is NullReferenceException)
						{
							throw new OrMapException("实体" + type.FullName + "中没有找到指定的属性：" + columnMap.PropertyName, e);
						} 
						#endregion
					}
				}
				#endregion
			// The entity is marked as persisted only after the insert and the identity write-back
			// have succeeded; an exception above leaves IsNew unchanged.
			t.IsNew=false;	
			}


			return result;
		}
		/// <summary>
		/// 将实体对象更新到数据存储区
		/// </summary>
		/// <param name="t">要更新的实体对象</param>
		/// <param name="keys">记录主键键值列表</param>
		/// <returns>返回受影响的行数</returns>
        public int UpdateEntity<T>(T t, params object[] keys) where T : IEntity, new()
		{
			Type type=typeof(T);
			TableMap tableMap=GetTableMap(type.FullName);

			// Unlike the other mapping checks, this one throws a plain Exception rather than
			// OrMapException when no update command is mapped.
			if(string.IsNullOrEmpty(tableMap.UpdateCommand))
			{
				throw new Exception("在OR映射中没有指定有效的记录更新命令。");
			}

			using(DbCommand dbCmd=GetDatabase().GetStoredProcCommand(tableMap.UpdateCommand))
			{
				GetDatabase().DiscoverParameters(dbCmd);
				// Parameters are filled by position: first every IsUpdate column in ColumnMaps
				// order, then the key values.
				int parameterIndex=0;	//SQLite命令没有返回值参数
				foreach(ColumnMap columnMap in tableMap.ColumnMaps)
				{
					if(columnMap.IsUpdate)
					{
						object value;
						try
						{
                            value = type.GetProperty(columnMap.PropertyName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(t, null);
                        }
                        catch (Exception e) when (e is AmbiguousMatchException || e is NullReferenceException)
						{
                            throw new OrMapException("实体" + type.FullName + "中没有找到指定的属性：" + columnMap.PropertyName, e);
                        }
                        if (null == value)
                            dbCmd.Parameters[parameterIndex].Value = DBNull.Value;
                        else
                            dbCmd.Parameters[parameterIndex].Value = value;
						++parameterIndex;
					}
				}
				int i=0;
				// Example: IsUpdate columns Name and Age plus one key Id, called with keys {7},
				// fill parameters 0=Name, 1=Age and 2=7. keys must hold at least one value per
				// primary key map, or keys[i] throws IndexOutOfRangeException.
				foreach(ColumnMap columnMap in tableMap.PrimaryKeyMaps)
				{
					dbCmd.Parameters[parameterIndex].Value=keys[i];
					++i;
					++parameterIndex;
				}
				return GetDatabase().ExecuteNonQuery(dbCmd);
			}
		}
		/// <summary>
		/// 查询符合给定条件的所有对象
		/// </summary>
		/// <param name="type">实体类型</param>
		/// <param name="condition">查询条件3</param>
		/// <returns>返回符合条件的实体列表</returns>
		/// 如果condition的条件为空，则调用获取所有数据的循环。
        public IList<T> SearchEntities<T>(string condition) where T : IEntity, new()
		{
			Type type=typeof(T);
			TableMap tableMap=GetTableMap(type.FullName);
			IList<T> list=new List<T>();
            // SearchCommand and condition are concatenated as they stand, so the condition must
            // carry its own leading space and WHERE; an empty condition runs SearchCommand
            // unchanged. When no rows match, the method returns an empty list, not null.
            using (IDataReader reader = GetDatabase().ExecuteReader(tableMap.SearchCommand + condition))
            {
                while (reader.Read())
                {
                    T t=new T();
                    LoadFromReader(t, reader);
                    list.Add(t);
                }
            }
			return list;
		}
		/// <summary>
		/// 查询符合给定条件的所有对象
		/// </summary>
		/// <param name="type">实体类型</param>
		/// <param name="condition">查询条件3</param>
		/// <returns>返回符合条件的实体列表</returns>
		/// 如果condition的条件为空，则调用获取所有数据的循环。
        public IList<T> SearchEntities<T>(string conditionTemplate, params object[] templateArgs) where T : IEntity, new()
		{
			Type type=typeof(T);
			TableMap tableMap=GetTableMap(type.FullName);
			IList<T> list=new List<T>();
			// Example: TableName "Users" and template "where Age>{0}" give "select * from Users
			// where Age>{0}"; templateArgs supply the values for the placeholders.
			string sql=string.Format("select * from {0} {1}", tableMap.TableName, conditionTemplate);
            using (IDataReader reader = GetDatabase().ExecuteReader(sql, templateArgs))
            {
                while (reader.Read())
                {
                    T t=new T();
                    LoadFromReader(t, reader);
                    list.Add(t);
                }
            }
			return list;
		}
		/// <summary>
		/// 按条件查询，并返回单个实体对象
		/// </summary>
		/// <param name="type">实体类型</param>
		/// <param name="condition">查询条件</param>
		/// <returns>返回第一个符合条件的对象</returns>
        public T FindEntity<T>(string condition) where T : IEntity, new()
		{
			TableMap tableMap=GetTableMap(typeof(T).FullName);

            // Only the first row is loaded, because the loop returns on its first pass; any
            // further rows are ignored.
            using (IDataReader reader = GetDatabase().ExecuteReader(tableMap.SearchCommand + condition))
            {
                while (reader.Read())
                {
                    T t=new T();
                    LoadFromReader(t, reader);
                    return t;
                }
            }
            // When no row is found the method returns default(T), which is null for reference
            // entity types.
            return default(T);
		}
		/// <summary>
		/// 按条件查询，并返回单个实体对象
		/// </summary>
		/// <param name="type">实体类型</param>
		/// <param name="condition">查询条件3</param>
		/// <returns>返回第一个符合条件的对象</returns>
        public T FindEntity<T>(string condition, params object[] parameters) where T : IEntity, new()
		{
			TableMap tableMap=GetTableMap(typeof(T).FullName);
			// Same single-row behaviour as the overload above, but the statement is built from the
			// table name and the values are passed as placeholder arguments.
			using(IDataReader reader=GetDatabase().ExecuteReader(string.Format ("select * from {0} {1}",tableMap.TableName, condition), parameters))
			{
				while(reader.Read())
				{
                    T t=new T();
                    LoadFromReader(t, reader);
                    return t;
				}
			}
			return default(T);
		}
		/// <summary>
		/// 根据实体键值列表获取实体对象。
		/// </summary>
		/// <param name="type">实体类型</param>
		/// <param name="keys">实体键值列表</param>
		/// <returns></returns>
        public T FetechEntity<T>(params object[] keys) where T : IEntity, new()
		{
			TableMap tableMap=GetTableMap(typeof(T).FullName);
			if(string.IsNullOrEmpty(tableMap.FetchCommand))
			{
				throw new OrMapException("在OR映射中没有指定有效的FetchCommand");
			}
            // keys are passed in order and must match the placeholder order of FetchCommand.
            using (IDataReader reader = GetDatabase().ExecuteReader(tableMap.FetchCommand, keys))
            {
				// The entity is created before the read and is discarded when no row comes back.
				T t=new T();
                if (reader.Read())
                {
                    LoadFromReader(t, reader);
                    return t;
                }
                return default(T);
            }
        }
		/// <summary>
		/// 获取实体键属性名称列表
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
        public string[] GetKeyPropertyNames<T>() where T : IEntity, new()
		{
            TableMap tableMap=GetTableMap(typeof(T).FullName);
			// The result follows PrimaryKeyMaps order, the same order UpdateEntity uses for key
			// values.
			IList<ColumnMap> list=tableMap.PrimaryKeyMaps;
			string[] names=new string[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                names[i] = list[i].PropertyName;
            }
            return names;
        }
		/// <summary>
		/// 从一个IDataReader读取数据并加载到实体对象中
		/// </summary>
		/// <param name="t">实体对象</param>
		/// <param name="reader">IDataReader对象</param>
        public void LoadFromReader<T>(T t, IDataReader reader) where T : IEntity, new()
		{
			int ordinal;
			Type type=typeof(T);
			TableMap tableMap=GetTableMap(type.FullName);
            // A null or closed reader leaves every property untouched, yet IsNew is still set to
            // false at the end.
            if (null != reader && !reader.IsClosed)
            {
                PropertyInfo property;
                object value;
				Type propertyType;
				#region 读取数据并将数据填充到实体对象的属性中
				foreach(ColumnMap cMap in tableMap.ColumnMaps)
				{
					try
					{
						// Public and non-public instance properties are both searched, so mapped
						// properties need not be public.
						property=type.GetProperty(cMap.PropertyName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
					}
					catch (AmbiguousMatchException e)
					{
						throw new OrMapException("实体" + type.FullName + "中没有找到指定的属性：" + cMap.PropertyName, e);
					}
					if (property == null)
						throw new OrMapException("实体" + type.FullName + "中没有找到指定的属性：" + cMap.PropertyName);
					
					// GetOrdinal fails if the result set has no column with the mapped name, so
					// every mapped column must be selected.
					ordinal = reader.GetOrdinal(cMap.ColumnName);
                    if (!reader.IsDBNull(ordinal))
                    {
                        value = reader.GetValue(ordinal);
						propertyType=property.PropertyType;
						// Nullable<T> is detected by its type name. For such properties the enum
						// check looks at the underlying type argument instead.
						if(propertyType.FullName.StartsWith("System.Nullable"))
						{
							// Enums stored as text are parsed by member name with Enum.Parse, so
							// "Active" becomes the matching member; values that are not strings
							// are assigned directly.
							if(propertyType.GetGenericArguments()[0].IsEnum && value is string)
							{
								property.SetValue(t, Enum.Parse(propertyType.GetGenericArguments()[0], value.ToString()), null);
							}
							else
							{
								property.SetValue(t, value, null);
							}
						}
						else
						{
							if (propertyType.IsEnum && value is string)
							{
								property.SetValue(t, Enum.Parse(propertyType, value.ToString()), null);
							}
							else
							{
								// Other values are assigned exactly as the provider returns them,
								// so the property type must accept that CLR type.
								property.SetValue(t, value, null);
							}
						}
                    }
                    else
                    {
                        // A database NULL is written to the property as null.
                        property.SetValue(t, null, null);
                    }
				}
				#endregion

			}
			t.IsNew=false;
		}
		#region 传统操作数据库方法
		/// <summary>
		/// 直接执行非查询SQL命令，返回影响的行数
		/// </summary>
		/// <param name="commandText">SQL命令语句</param>
		/// <param name="parameters">命令参数列表</param>
		/// <returns>返回影响的行数</returns>
		public int ExecuteNonQuery(string commandText, DbParameter[] parameters)
		{
			Database database=GetDatabase();
			using(DbCommand cmd=database.GetSqlStringCommand(commandText))
			{
				// A null array runs the command without parameters. Otherwise the DbParameter
				// objects are attached as given, so their names must match those in the command
				// text.
				if(parameters!=null)
				{
					foreach(DbParameter parameter in parameters)
					{
						cmd.Parameters.Add(parameter);
					}
				}

				return database.ExecuteNonQuery(cmd);
			}
		}
		/// <summary>
		/// 执行查询SQL语句，并返回一个查询值
		/// </summary>
		/// <param name="commandText"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public object ExecuteScalar(string commandText, DbParameter[] parameters)
		{
			Database database=GetDatabase();
			using(DbCommand cmd=database.GetSqlStringCommand(commandText))
			{
				if(parameters!=null)
				{
					foreach(DbParameter parameter in parameters)
					{
						cmd.Parameters.Add(parameter);
					}
				}

				// Returns the provider's scalar result, which is the first column of the first
				// row.
				return database.ExecuteScalar(cmd);
			}
		}
		/// <summary>
		/// The returned reader belongs to the caller, who must dispose it.
		/// </summary>
		public IDataReader ExecuteReader(string commandText, DbParameter[] parameters)
		{
			Database database=GetDatabase();
			using(DbCommand cmd=database.GetSqlStringCommand(commandText))
			{
				if(parameters!=null)
				{
					foreach(DbParameter parameter in parameters)
					{
						cmd.Parameters.Add(parameter);
					}
				}
				return database.ExecuteReader(cmd);
			}
		}
		/// <summary>
		/// A DbParameter[] argument binds to the more specific overload above. Any other argument
		/// list lands here and is handed to the Database with the values in order.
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
		/// 返回单个对象
		/// </summary>
		/// <param name="commandText">SQL命令语句</param>
		/// <param name="parameters">命令参数列表</param>
		/// <returns>返回命令执行的结果对象，如果没有符合查询条件的记录，则返回null</returns>
		[Obsolete]
		public ExpandoObject FetchObject(string commandText, DbParameter[] parameters)
		{
			Database database=GetDatabase();
			using(DbCommand cmd=database.GetSqlStringCommand(commandText))
			{
				if(parameters!=null)
				{
					foreach(DbParameter parameter in parameters)
					{
						cmd.Parameters.Add(parameter);
					}
				}

				using(IDataReader reader=database.ExecuteReader(cmd))
				{
					// Only the first row is converted; when there is no row the method returns
					// null.
					if(reader.Read())
						return database.LoadObject(reader);
				}
				return null;
			}
		}
		/// <summary>
		/// 返回单个结果对象
		/// </summary>
		/// <param name="storedProcedureName">存储过程名称</param>
		/// <param name="parameterValues">调用存储过程的参数列表</param>
		/// <returns>返回第一个结果记录到ExpandoObject对象上</returns>
		public ExpandoObject FetchObject(string storedProcedureName, params object[] parameterValues)
		{
			// Delegates to Database.FetchObject with the same name and values.
			return GetDatabase().FetchObject(storedProcedureName, parameterValues);
		}
		/// <summary>
		/// 读取DataReader上的一组数据
		/// </summary>
		/// <param name="commandText">SQL命令语句</param>
		/// <param name="parameters">命令参数列表</param>
		/// <returns>返回一组结果对象</returns>
		[Obsolete]
		public IList<ExpandoObject> FetchObjectList(string commandText, DbParameter[] parameters)
		{
			Database database=GetDatabase();
			using(DbCommand cmd=database.GetSqlStringCommand(commandText))
			{
				if(parameters!=null)
				{
					foreach(DbParameter parameter in parameters)
					{
						cmd.Parameters.Add(parameter);
					}
				}

				using(IDataReader reader=database.ExecuteReader(cmd))
				{
					// LoadObjectList converts the whole result set before the reader is disposed.
					return database.LoadObjectList(reader);
				}
			}
		}
		/// <summary>
		/// 读取DataReader的一组数据
		/// </summary>
		/// <param name="storedProcedureName">存储过程名称</param>
		/// <param name="parameterValues">存储过程参数列表</param>
		/// <returns>返回一个结果对象列表</returns>
		public IList<ExpandoObject> FetchObjectList(string storedProcedureName, params object[] parameterValues)
		{
			return GetDatabase().FetchObjectList(storedProcedureName, parameterValues);
		}
		#endregion
		#endregion
		/// <summary>
		/// 创建存储过程
		/// </summary>
		/// <param name="procedureName">存储过程名称</param>
		/// <param name="parametersText">存储过程参数列表</param>
		/// <param name="bodyText">存储过程体</param>
		public void CreateProcedure(string procedureName, string parametersText, string bodyText)
		{
			// GetDatabase returns a SQLiteDatabase, whose CreateProcedure throws
			// NotSupportedException, so this call ends with that exception.
			GetDatabase().CreateProcedure(procedureName, parametersText, bodyText, isDebug);
		}
	}
}
