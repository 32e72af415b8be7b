/*
 * Lets tests read and change the internals of a TableMap instance through reflection. The static
 * constructor loads TableMap into m_privateType, and AttachShadow binds an existing map to it so
 * that each member forwards to the wrapped object. Capitalised members call the target's property
 * and method code by compiled name (get_X, set_X or the method name), so any logic inside them
 * runs. Lower-case members read and write the fields underneath with GetField and SetField, which
 * skips that logic. A test can therefore set a field such as insertCommand directly and then read
 * InsertCommand to see what the property returns.
 */
namespace Dorteza.MiniAccess
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    ///Dorteza.MiniAccess.TableMap 的访问器
    ///</summary>
    [ShadowingAttribute("Dorteza.MiniAccess.TableMap")]
    public class TableMap_Accessor : BaseShadow
    {
        /// <summary>
        /// Runs before the first use of this accessor type. If TableMap cannot be found in the
        /// named assembly, that use and every later one fail with TypeInitializationException.
        /// </summary>
        static TableMap_Accessor()
        {
            m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.TableMap");
        }

        /// <summary>
        /// The PrivateObject must wrap a TableMap. AttachShadow builds one with m_privateType so
        /// that member lookup uses that type.
        /// </summary>
        public TableMap_Accessor(PrivateObject accessingObject) : 
                base(accessingObject)
        {
        }
        
        #region 类字段

        /// <summary>
        /// Written only by the static constructor and read by ShadowedType and AttachShadow.
        /// </summary>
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
                // Returns the loaded PrivateType itself, which holds no TableMap instance.
                return m_privateType;
            }
        }

        /// <summary>
        ///根据指定的对象创建新的访问器。
        ///</summary>
        public static TableMap_Accessor AttachShadow(object accessingObject)
        {
            // The accessor works on the map object passed in, so changes made through it are seen
            // by anything else holding that same map.
            return new TableMap_Accessor(new PrivateObject(accessingObject, TableMap_Accessor.m_privateType));
        }

        #endregion

        /// <summary>
        ///TableName 的访问器
        ///</summary>
        [ShadowingAttribute("TableName")]
        public string TableName{
            // Only a getter is forwarded, so a test that needs another name writes the tableName
            // field below instead.
            [ShadowingAttribute("get_TableName@0")]
            get {
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                // A null name from the target passes the string cast unchanged.
                return ((string)(this.m_privateObject.Invoke("get_TableName", types, args)));
            }
        }
        
        /// <summary>
        ///IdentityColumn 的访问器
        ///</summary>
        [ShadowingAttribute("IdentityColumn")]
        public string IdentityColumn{
            [ShadowingAttribute("get_IdentityColumn@0")]
            get {
                // Reads go through get_IdentityColumn on each access; nothing is cached on the
                // accessor.
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_IdentityColumn", types, args)));
            }
            // Goes through set_IdentityColumn, so whatever that setter does with the value happens
            // here too. The identityColumn member below writes the field without that step.
            [ShadowingAttribute("set_IdentityColumn@1")]
            set {
                System.Type[] types;
                object[] args;
                types = new System.Type[1];
                args = new object[1];
                types[0] = typeof(string);
                args[0] = value;
                this.m_privateObject.Invoke("set_IdentityColumn", types, args);
            }
        }
        
        /// <summary>
        ///InsertCommand 的访问器
        ///</summary>
        [ShadowingAttribute("InsertCommand")]
        public string InsertCommand{
            [ShadowingAttribute("get_InsertCommand@0")]
            get {
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_InsertCommand", types, args)));
            }
            // Writing through set_InsertCommand runs that setter. A null value is placed in
            // args[0] as null and passed on.
            [ShadowingAttribute("set_InsertCommand@1")]
            set {
                System.Type[] types;
                object[] args;
                types = new System.Type[1];
                args = new object[1];
                types[0] = typeof(string);
                args[0] = value;
                this.m_privateObject.Invoke("set_InsertCommand", types, args);
            }
        }
        
        /// <summary>
        ///DeleteCommand 的访问器
        ///</summary>
        [ShadowingAttribute("DeleteCommand")]
        public string DeleteCommand{
            // Returns the delete command text as the target's getter reports it; null passes the
            // string cast unchanged.
            [ShadowingAttribute("get_DeleteCommand@0")]
            get {
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_DeleteCommand", types, args)));
            }
            // The single typeof(string) entry selects the setter that takes one string.
            [ShadowingAttribute("set_DeleteCommand@1")]
            set {
                System.Type[] types;
                object[] args;
                types = new System.Type[1];
                args = new object[1];
                types[0] = typeof(string);
                args[0] = value;
                this.m_privateObject.Invoke("set_DeleteCommand", types, args);
            }
        }
        
        /// <summary>
        ///DeleteByConditionsCommand 的访问器
        ///</summary>
        [ShadowingAttribute("DeleteByConditionsCommand")]
        public string DeleteByConditionsCommand{
            // Kept apart from DeleteCommand: it is reached through its own getter and setter
            // names, and the two values are read and written independently.
            [ShadowingAttribute("get_DeleteByConditionsCommand@0")]
            get {
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_DeleteByConditionsCommand", types, args)));
            }
            [ShadowingAttribute("set_DeleteByConditionsCommand@1")]
            set {
                System.Type[] types;
                object[] args;
                types = new System.Type[1];
                args = new object[1];
                types[0] = typeof(string);
                args[0] = value;
                this.m_privateObject.Invoke("set_DeleteByConditionsCommand", types, args);
            }
        }
        
        /// <summary>
        ///UpdateCommand 的访问器
        ///</summary>
        [ShadowingAttribute("UpdateCommand")]
        public string UpdateCommand{
            // Lookup is by string, so the name passed to Invoke must match the compiled getter
            // name exactly, case included.
            [ShadowingAttribute("get_UpdateCommand@0")]
            get {
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_UpdateCommand", types, args)));
            }
            [ShadowingAttribute("set_UpdateCommand@1")]
            set {
                System.Type[] types;
                object[] args;
                types = new System.Type[1];
                args = new object[1];
                types[0] = typeof(string);
                args[0] = value;
                this.m_privateObject.Invoke("set_UpdateCommand", types, args);
            }
        }
        
        /// <summary>
        ///FetchCommand 的访问器
        ///</summary>
        [ShadowingAttribute("FetchCommand")]
        public string FetchCommand{
            [ShadowingAttribute("get_FetchCommand@0")]
            get {
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_FetchCommand", types, args)));
            }
            // Assigning here changes the fetch command on the wrapped map itself, through its
            // setter.
            [ShadowingAttribute("set_FetchCommand@1")]
            set {
                System.Type[] types;
                object[] args;
                types = new System.Type[1];
                args = new object[1];
                types[0] = typeof(string);
                args[0] = value;
                this.m_privateObject.Invoke("set_FetchCommand", types, args);
            }
        }
        
        /// <summary>
        ///SearchCommand 的访问器
        ///</summary>
        [ShadowingAttribute("SearchCommand")]
        public string SearchCommand{
            // Same get and set shape as the other command properties, using the search command
            // names.
            [ShadowingAttribute("get_SearchCommand@0")]
            get {
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_SearchCommand", types, args)));
            }
            [ShadowingAttribute("set_SearchCommand@1")]
            set {
                System.Type[] types;
                object[] args;
                types = new System.Type[1];
                args = new object[1];
                types[0] = typeof(string);
                args[0] = value;
                this.m_privateObject.Invoke("set_SearchCommand", types, args);
            }
        }
        
        /// <summary>
        ///AllColumnMaps 的访问器
        ///</summary>
        [ShadowingAttribute("AllColumnMaps")]
        public System.Collections.Generic.IList<ColumnMap> AllColumnMaps{
            // The returned object is cast to IList<ColumnMap>. Its elements are real ColumnMap
            // objects, not accessors, so their non-public members are not reachable through them.
            [ShadowingAttribute("get_AllColumnMaps@0")]
            get {
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                return ((System.Collections.Generic.IList<ColumnMap>)(this.m_privateObject.Invoke("get_AllColumnMaps", types, args)));
            }
        }
        
        /// <summary>
        ///AllColumnNames 的访问器
        ///</summary>
        [ShadowingAttribute("AllColumnNames")]
        public System.Collections.Generic.IList<string> AllColumnNames{
            // A list of names as strings, distinct from the ColumnMap list that AllColumnMaps
            // returns.
            [ShadowingAttribute("get_AllColumnNames@0")]
            get {
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                return ((System.Collections.Generic.IList<string>)(this.m_privateObject.Invoke("get_AllColumnNames", types, args)));
            }
        }
        
        /// <summary>
        ///PrimaryKeyColumnMaps 的访问器
        ///</summary>
        [ShadowingAttribute("PrimaryKeyColumnMaps")]
        public System.Collections.Generic.IList<ColumnMap> PrimaryKeyColumnMaps{
            // Returns the primary-key ColumnMaps as the target's getter builds or holds them, cast
            // to the list interface.
            [ShadowingAttribute("get_PrimaryKeyColumnMaps@0")]
            get {
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                return ((System.Collections.Generic.IList<ColumnMap>)(this.m_privateObject.Invoke("get_PrimaryKeyColumnMaps", types, args)));
            }
        }
        
        /// <summary>
        ///ForeignKeyColumnMaps 的访问器
        ///</summary>
        [ShadowingAttribute("ForeignKeyColumnMaps")]
        public System.Collections.Generic.IList<ColumnMap> ForeignKeyColumnMaps{
            // Same pattern as PrimaryKeyColumnMaps, for the foreign-key columns.
            [ShadowingAttribute("get_ForeignKeyColumnMaps@0")]
            get {
                System.Type[] types;
                object[] args;
                types = new System.Type[0];
                args = new object[0];
                return ((System.Collections.Generic.IList<ColumnMap>)(this.m_privateObject.Invoke("get_ForeignKeyColumnMaps", types, args)));
            }
        }
        
        /// <summary>
        ///IsIdentity 的访问器
        ///</summary>
        [ShadowingAttribute("IsIdentity@1")]
        public bool IsIdentity(string columnName)
        {
            // The IsIdentity, IsPrimaryKey and IsForeignKey checks each take one column name and
            // unbox a bool result. They differ only in the method name passed to Invoke.
            System.Type[] types;
            object[] args;
            types = new System.Type[1];
            args = new object[1];
            types[0] = typeof(string);
            args[0] = columnName;
            return ((bool)(this.m_privateObject.Invoke("IsIdentity", types, args)));
        }
        
        /// <summary>
        ///IsPrimaryKey 的访问器
        ///</summary>
        [ShadowingAttribute("IsPrimaryKey@1")]
        public bool IsPrimaryKey(string columnName)
        {
            // Asks the target whether columnName is a primary-key column.
            System.Type[] types;
            object[] args;
            types = new System.Type[1];
            args = new object[1];
            types[0] = typeof(string);
            args[0] = columnName;
            return ((bool)(this.m_privateObject.Invoke("IsPrimaryKey", types, args)));
        }
        
        /// <summary>
        ///IsForeignKey 的访问器
        ///</summary>
        [ShadowingAttribute("IsForeignKey@1")]
        public bool IsForeignKey(string columnName)
        {
            // Asks the target whether columnName is a foreign-key column.
            System.Type[] types;
            object[] args;
            types = new System.Type[1];
            args = new object[1];
            types[0] = typeof(string);
            args[0] = columnName;
            return ((bool)(this.m_privateObject.Invoke("IsForeignKey", types, args)));
        }
        
        /// <summary>
        ///GetColumn 的访问器
        ///</summary>
        [ShadowingAttribute("GetColumn@1")]
        public ColumnMap GetColumn(string columnName)
        {
            // Returns the ColumnMap the target gives for columnName; a null result passes through
            // the reference cast.
            System.Type[] types;
            object[] args;
            types = new System.Type[1];
            args = new object[1];
            types[0] = typeof(string);
            args[0] = columnName;
            return ((ColumnMap)(this.m_privateObject.Invoke("GetColumn", types, args)));
        }
        
        /// <summary>
        ///GetKeyPropertyNames 的访问器
        ///</summary>
        [ShadowingAttribute("GetKeyPropertyNames@0")]
        public string[] GetKeyPropertyNames()
        {
            // The empty type array selects the parameterless overload. The result is cast to
            // string[], so an array of any other element type makes the cast throw.
            System.Type[] types;
            object[] args;
            types = new System.Type[0];
            args = new object[0];
            return ((string[])(this.m_privateObject.Invoke("GetKeyPropertyNames", types, args)));
        }
        
        /// <summary>
        ///tableName 的访问器
        ///</summary>
        [ShadowingAttribute("tableName")]
        public string tableName{
            // Reads and writes the field directly. Because the TableName accessor above offers no
            // setter, this is the only way here to change the name.
            get {
                return ((string)(this.m_privateObject.GetField("tableName")));
            }
            set {
                this.m_privateObject.SetField("tableName", value);
            }
        }
        
        /// <summary>
        ///identityColumn 的访问器
        ///</summary>
        [ShadowingAttribute("identityColumn")]
        public string identityColumn{
            // Field-level counterpart of IdentityColumn that runs no setter code.
            get {
                return ((string)(this.m_privateObject.GetField("identityColumn")));
            }
            set {
                this.m_privateObject.SetField("identityColumn", value);
            }
        }
        
        /// <summary>
        ///columnMaps 的访问器
        ///</summary>
        [ShadowingAttribute("columnMaps")]
        public System.Collections.Generic.IDictionary<string, ColumnMap> columnMaps{
            get {
                object val = this.m_privateObject.GetField("columnMaps");
                System.Type type = typeof(System.Collections.Generic.IDictionary<string, ColumnMap>);
                // The declared type is an interface and does not derive from BaseShadow, so the
                // AttachShadow branch is skipped and the raw dictionary is cast and returned.
                if (type.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo mi = type.GetMethod("AttachShadow");
                    val = mi.Invoke(null, new object[] {val});
                }
                return ((System.Collections.Generic.IDictionary<string, ColumnMap>)(val));
            }
            set {
                this.m_privateObject.SetField("columnMaps", value);
            }
        }
        
        /// <summary>
        ///primaryKeyColumns 的访问器
        ///</summary>
        [ShadowingAttribute("primaryKeyColumns")]
        public System.Collections.Generic.IList<string> primaryKeyColumns{
            get {
                // Holds column names rather than ColumnMap objects. Setting it stores the given
                // list reference in the field as it is.
                object val = this.m_privateObject.GetField("primaryKeyColumns");
                System.Type type = typeof(System.Collections.Generic.IList<string>);
                if (type.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo mi = type.GetMethod("AttachShadow");
                    val = mi.Invoke(null, new object[] {val});
                }
                return ((System.Collections.Generic.IList<string>)(val));
            }
            set {
                this.m_privateObject.SetField("primaryKeyColumns", value);
            }
        }
        
        /// <summary>
        ///foreignKeyColumns 的访问器
        ///</summary>
        [ShadowingAttribute("foreignKeyColumns")]
        public System.Collections.Generic.IList<string> foreignKeyColumns{
            get {
                // Same field access as primaryKeyColumns, for the foreign-key name list.
                object val = this.m_privateObject.GetField("foreignKeyColumns");
                System.Type type = typeof(System.Collections.Generic.IList<string>);
                if (type.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo mi = type.GetMethod("AttachShadow");
                    val = mi.Invoke(null, new object[] {val});
                }
                return ((System.Collections.Generic.IList<string>)(val));
            }
            set {
                this.m_privateObject.SetField("foreignKeyColumns", value);
            }
        }
        
        /// <summary>
        ///insertCommand 的访问器
        ///</summary>
        [ShadowingAttribute("insertCommand")]
        public string insertCommand{
            get {
                // Reads or replaces the stored insert command without calling get_InsertCommand or
                // set_InsertCommand.
                return ((string)(this.m_privateObject.GetField("insertCommand")));
            }
            set {
                this.m_privateObject.SetField("insertCommand", value);
            }
        }
        
        /// <summary>
        ///deleteCommand 的访问器
        ///</summary>
        [ShadowingAttribute("deleteCommand")]
        public string deleteCommand{
            get {
                // Field-level access to the delete command.
                return ((string)(this.m_privateObject.GetField("deleteCommand")));
            }
            set {
                this.m_privateObject.SetField("deleteCommand", value);
            }
        }
        
        /// <summary>
        ///deleteByConditionsCommand 的访问器
        ///</summary>
        [ShadowingAttribute("deleteByConditionsCommand")]
        public string deleteByConditionsCommand{
            get {
                // Field-level access to the conditional delete command, separate from
                // deleteCommand.
                return ((string)(this.m_privateObject.GetField("deleteByConditionsCommand")));
            }
            set {
                this.m_privateObject.SetField("deleteByConditionsCommand", value);
            }
        }
        
        /// <summary>
        ///updateCommand 的访问器
        ///</summary>
        [ShadowingAttribute("updateCommand")]
        public string updateCommand{
            get {
                // Field-level access to the update command.
                return ((string)(this.m_privateObject.GetField("updateCommand")));
            }
            set {
                this.m_privateObject.SetField("updateCommand", value);
            }
        }
        
        /// <summary>
        ///fetchCommand 的访问器
        ///</summary>
        [ShadowingAttribute("fetchCommand")]
        public string fetchCommand{
            get {
                // Field-level access to the fetch command.
                return ((string)(this.m_privateObject.GetField("fetchCommand")));
            }
            set {
                this.m_privateObject.SetField("fetchCommand", value);
            }
        }
        
        /// <summary>
        ///searchCommand 的访问器
        ///</summary>
        [ShadowingAttribute("searchCommand")]
        public string searchCommand{
            get {
                // Field-level access to the search command, bypassing the SearchCommand property
                // methods.
                return ((string)(this.m_privateObject.GetField("searchCommand")));
            }
            set {
                this.m_privateObject.SetField("searchCommand", value);
            }
        }
    }
}
