/*
 * Exposes non-public static helpers of the SQL Server DbUtility class to tests. Each method packs
 * its arguments into parallel type and value arrays and calls m_privateType.InvokeStatic, so no
 * instance is created or attached. The static constructor loads the PrivateType on first use of
 * the accessor. Results come back as object and are cast or unboxed to the declared return type.
 */
namespace Dorteza.MiniAccess.SqlServer
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    /// <summary>
    ///Dorteza.MiniAccess.SqlServer.DbUtility 的访问器
    ///</summary>
    [ShadowingAttribute("Dorteza.MiniAccess.SqlServer.DbUtility")]
    public class DbUtility_Accessor : BaseShadow
    {
        /// <summary>
        /// Loads DbUtility by full name. A failure here makes every later call on this accessor
        /// throw TypeInitializationException.
        /// </summary>
        static DbUtility_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.SqlServer.DbUtility");
        }

        /// <summary>
        /// Instance wrapping follows the common accessor pattern, but the members below are all
        /// static and do not use the wrapped object.
        /// </summary>
        public DbUtility_Accessor(PrivateObject accessingObject) : 
                base(accessingObject)
        {
        }
        
        #region 类字段

        protected static PrivateType m_privateType;

        #endregion

        #region 静态访问器

        /// <summary>
        ///为类获取未初始化的对象。
        ///</summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        ///根据指定的对象创建新的访问器。
        ///</summary>
        public static DbUtility_Accessor AttachShadow(object accessingObject)
        {
            return new DbUtility_Accessor(new PrivateObject(accessingObject, DbUtility_Accessor.m_privateType));
        }

        #endregion

        /// <summary>
        ///RunBatchFile 的访问器
        ///</summary>
        [ShadowingAttribute("RunBatchFile@4")]
        public static void RunBatchFile(string dbname, string dbProjectPath, string batchFile, string connstr)
        {
            System.Type[] types;
            object[] args;
            types = new System.Type[4];
            args = new object[4];
            // All four parameters are strings, so the type array is four typeof(string) entries.
            // Swapping two arguments would still find the same method and only hand it the wrong
            // values.
            types[0] = typeof(string);
            types[1] = typeof(string);
            types[2] = typeof(string);
            types[3] = typeof(string);
            args[0] = dbname;
            args[1] = dbProjectPath;
            args[2] = batchFile;
            args[3] = connstr;
            m_privateType.InvokeStatic("RunBatchFile", types, args);
        }
        
        /// <summary>
        ///DbCreateDate 的访问器
        ///</summary>
        [ShadowingAttribute("DbCreateDate@2")]
        public static System.DateTime DbCreateDate(string dbname, string connstr)
        {
            System.Type[] types;
            object[] args;
            types = new System.Type[2];
            args = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(string);
            args[0] = dbname;
            args[1] = connstr;
            // The object result is unboxed to DateTime, so a null return throws
            // NullReferenceException instead of giving a default date.
            return ((System.DateTime)(m_privateType.InvokeStatic("DbCreateDate", types, args)));
        }
        
        /// <summary>
        ///DbCreateFileDateTime 的访问器
        ///</summary>
        [ShadowingAttribute("DbCreateFileDateTime@2")]
        public static System.DateTime DbCreateFileDateTime(string dbname, string connstr)
        {
            System.Type[] types;
            object[] args;
            types = new System.Type[2];
            args = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(string);
            args[0] = dbname;
            args[1] = connstr;
            // Same lookup shape as DbCreateDate: both take (dbname, connstr) in that order, and
            // only the invoked name differs.
            return ((System.DateTime)(m_privateType.InvokeStatic("DbCreateFileDateTime", types, args)));
        }
        
        /// <summary>
        ///ExistDb 的访问器
        ///</summary>
        [ShadowingAttribute("ExistDb@2")]
        public static bool ExistDb(string dbname, string connstr)
        {
            System.Type[] types;
            object[] args;
            types = new System.Type[2];
            args = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(string);
            args[0] = dbname;
            args[1] = connstr;
            // Unboxes the bool answer returned by the target.
            return ((bool)(m_privateType.InvokeStatic("ExistDb", types, args)));
        }
        
        /// <summary>
        ///GetRecordNumber 的访问器
        ///</summary>
        [ShadowingAttribute("GetRecordNumber@2")]
        public static int GetRecordNumber(Database database, string tableName)
        {
            System.Type[] types;
            object[] args;
            types = new System.Type[2];
            args = new object[2];
            // The declared type Database, not the runtime type of database, is used to find the
            // overload.
            types[0] = typeof(Database);
            types[1] = typeof(string);
            args[0] = database;
            args[1] = tableName;
            return ((int)(m_privateType.InvokeStatic("GetRecordNumber", types, args)));
        }
        
        /// <summary>
        ///CheckRecord 的访问器
        ///</summary>
        [ShadowingAttribute("CheckRecord@4")]
        public static string CheckRecord(SqlDatabase database, string tableName, System.Collections.Generic.IDictionary<string, object> keyDictionary, System.Collections.Generic.IDictionary<string, object> valueDictionary)
        {
            System.Type[] types;
            object[] args;
            types = new System.Type[4];
            args = new object[4];
            // The first parameter type here is SqlDatabase, unlike the Database used by
            // GetRecordNumber. The two dictionary types follow in key-then-value order.
            types[0] = typeof(SqlDatabase);
            types[1] = typeof(string);
            types[2] = typeof(System.Collections.Generic.IDictionary<string, object>);
            types[3] = typeof(System.Collections.Generic.IDictionary<string, object>);
            args[0] = database;
            args[1] = tableName;
            args[2] = keyDictionary;
            args[3] = valueDictionary;
            // A null string result passes through the reference cast unchanged.
            return ((string)(m_privateType.InvokeStatic("CheckRecord", types, args)));
        }
        
        /// <summary>
        ///GetWhereCondition 的访问器
        ///</summary>
        [ShadowingAttribute("GetWhereCondition@1")]
        public static string GetWhereCondition(System.Collections.Generic.ICollection<string> keys)
        {
            System.Type[] types;
            object[] args;
            types = new System.Type[1];
            args = new object[1];
            // Declaring ICollection<string> lets a caller pass any collection that implements it,
            // such as a List<string> or a dictionary's Keys, while lookup still matches the
            // interface-typed parameter.
            types[0] = typeof(System.Collections.Generic.ICollection<string>);
            args[0] = keys;
            return ((string)(m_privateType.InvokeStatic("GetWhereCondition", types, args)));
        }
        
        /// <summary>
        ///GetSelectColumns 的访问器
        ///</summary>
        [ShadowingAttribute("GetSelectColumns@1")]
        public static string GetSelectColumns(System.Collections.Generic.ICollection<string> columns)
        {
            System.Type[] types;
            object[] args;
            types = new System.Type[1];
            args = new object[1];
            types[0] = typeof(System.Collections.Generic.ICollection<string>);
            // Uses the same interface-typed lookup as GetWhereCondition, with only the method name
            // changed.
            args[0] = columns;
            return ((string)(m_privateType.InvokeStatic("GetSelectColumns", types, args)));
        }
    }
}
