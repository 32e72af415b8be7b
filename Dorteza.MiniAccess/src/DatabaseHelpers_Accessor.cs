/*
 * Gives unit tests reach into the non-public members of CachingMechanism,
 * TransactionScopeConnections, SqlServerTableMapGenerator and SqlCommandFile by reflection, using
 * the MSTest PrivateType and PrivateObject helpers. Each accessor class loads its target type
 * once, in a static constructor, into a static m_privateType. Static members are reached through
 * that PrivateType. Instance members go through the PrivateObject handed to the constructor, or
 * built by AttachShadow around an existing object. Every forwarding method packs an exact Type[]
 * signature and an object[] of arguments, invokes the member by name and casts the result back.
 * Field properties read and write the target's fields directly, so assigning one changes the live
 * object, or for static fields the shared process state, that later calls observe.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Transactions;
namespace Dorteza.MiniAccess {

    /// <summary>
    /// The attribute's string names the real type this accessor stands in for; the accessor itself
    /// holds no data of its own beyond the PrivateObject kept by BaseShadow.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.MiniAccess.CachingMechanism")]
    public class CachingMechanism_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Runs before any static member or constructor of the accessor is used, so m_privateType
        /// is always set before InvokeStatic or AttachShadow needs it; if the named assembly or
        /// type cannot be loaded, the failure surfaces as a TypeInitializationException on first
        /// use of the accessor.
        /// </summary>
        static CachingMechanism_Accessor() {
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.CachingMechanism");
        }
        
        /// <summary>
        /// Static, so one PrivateType is shared by every CachingMechanism_Accessor instance and by
        /// the static forwarders that have no instance to work on.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>
        /// The PrivateObject must wrap a CachingMechanism; instance forwarders below call members
        /// on it through the m_privateObject held by BaseShadow, so passing a wrapper around
        /// another type makes those calls fail at invocation time.
        /// </summary>
        public CachingMechanism_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        /// <summary>
        /// Exposes the loaded PrivateType so callers can reach static members this accessor does
        /// not forward.
        /// </summary>
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        /// <summary>
        /// Reads and writes the target instance's paramCache field by name; the getter returns the
        /// field's own Hashtable rather than a copy, so changes made to it show up in the object
        /// under test.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("paramCache")]
        public System.Collections.Hashtable paramCache {
            get {
                // The cast assumes the field holds a Hashtable or null; any other stored type
                // throws InvalidCastException here.
                return ((System.Collections.Hashtable)(m_privateObject.GetField("paramCache")));
            }
            set {
                // Replaces the field on the wrapped object, which lets a test seed or empty the
                // cache before calling the forwarders below.
                m_privateObject.SetField("paramCache", value);
            }
        }
        
        /// <summary>
        /// Wraps an already constructed object for testing, pairing it with the shared
        /// m_privateType so members are looked up on CachingMechanism even when target's runtime
        /// type is a subclass.
        /// </summary>
        public static CachingMechanism_Accessor AttachShadow(object target) {
            return new CachingMechanism_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        /// Static forwarder: there is no instance involved, so the call goes through
        /// m_privateType.InvokeStatic and works without AttachShadow.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CloneParameters@1")]
        public static System.Data.IDataParameter[] CloneParameters(System.Data.IDataParameter[] originalParameters) {
            // The explicit Type[] picks the overload by signature, so a null argument still
            // resolves to the IDataParameter[] version instead of being ambiguous.
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(System.Data.IDataParameter[])};
            object[] arguments = new object[] {
                    originalParameters};
            return ((System.Data.IDataParameter[])(m_privateType.InvokeStatic("CloneParameters", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// In every ShadowingAttribute in this document, the number after @ equals the member's
        /// parameter count, here zero.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Clear@0")]
        public void Clear() {
            // Empty arrays select the parameterless overload; passing null instead would not state
            // the signature.
            System.Type[] parameterTypes = new System.Type[0];
            object[] arguments = new object[0];
            m_privateObject.Invoke("Clear", parameterTypes, arguments);
        }
        
        /// <summary>
        /// Instance forwarder: acts on the object wrapped by m_privateObject, so the accessor must
        /// have been built from an existing CachingMechanism.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddParameterSetToCache@3")]
        public void AddParameterSetToCache(string connectionString, System.Data.IDbCommand command, System.Data.IDataParameter[] parameters) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string),
                    typeof(System.Data.IDbCommand),
                    typeof(System.Data.IDataParameter[])};
            // Argument order must match parameterTypes element for element, since reflection binds
            // them by position.
            object[] arguments = new object[] {
                    connectionString,
                    command,
                    parameters};
            m_privateObject.Invoke("AddParameterSetToCache", parameterTypes, arguments);
        }
        
        /// <summary>
        /// The returned array is whatever the real method returns, cast to IDataParameter[]; a null
        /// return passes through as null.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetCachedParameterSet@2")]
        public System.Data.IDataParameter[] GetCachedParameterSet(string connectionString, System.Data.IDbCommand command) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string),
                    typeof(System.Data.IDbCommand)};
            object[] arguments = new object[] {
                    connectionString,
                    command};
            return ((System.Data.IDataParameter[])(m_privateObject.Invoke("GetCachedParameterSet", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// The result is unboxed to bool; the real member is looked up with this exact signature,
        /// so a missing or renamed method throws rather than returning false.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsParameterSetCached@2")]
        public bool IsParameterSetCached(string connectionString, System.Data.IDbCommand command) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string),
                    typeof(System.Data.IDbCommand)};
            object[] arguments = new object[] {
                    connectionString,
                    command};
            return ((bool)(m_privateObject.Invoke("IsParameterSetCached", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Static forwarder taking both strings as given; nulls are passed through unchanged to the
        /// real method.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateHashKey@2")]
        public static string CreateHashKey(string connectionString, string commandText) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string),
                    typeof(string)};
            object[] arguments = new object[] {
                    connectionString,
                    commandText};
            return ((string)(m_privateType.InvokeStatic("CreateHashKey", parameterTypes, arguments)));
        }
    }
}

namespace Dorteza.MiniAccess {

    /// <summary>
    /// Every shadowed member of this accessor is static, so tests normally use the static
    /// forwarders and property directly without any instance.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.MiniAccess.TransactionScopeConnections")]
    public class TransactionScopeConnections_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Loads TransactionScopeConnections from the library assembly once; the same identity
        /// string is used by every accessor here, so a change to the assembly's name or version
        /// must be made in each.
        /// </summary>
        static TransactionScopeConnections_Accessor() {
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.TransactionScopeConnections");
        }
        
        /// <summary>
        /// Shared by all static forwarders in this class, which have no PrivateObject to fall back
        /// on.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>
        /// Kept so AttachShadow can wrap an instance, even though every shadowed member here is
        /// static.
        /// </summary>
        public TransactionScopeConnections_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Reads and writes a static field, so the dictionary is process-wide state: replacing it
        /// in one test changes what every later call to the real class sees until it is set back.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("transactionConnections")]
        public static System.Collections.Generic.Dictionary<System.Transactions.Transaction, System.Collections.Generic.Dictionary<string, System.Data.Common.DbConnection>> transactionConnections {
            get {
                // GetStaticField returns the field's current object, the same dictionary the real
                // code uses, not a snapshot.
                object value = m_privateType.GetStaticField("transactionConnections");
                System.Type fieldType = typeof(System.Collections.Generic.Dictionary<System.Transactions.Transaction, System.Collections.Generic.Dictionary<string, System.Data.Common.DbConnection>>);
                // If the field's declared type were itself a shadow class, the raw value would be
                // wrapped through that type's static AttachShadow; for this Dictionary type the
                // check is false and the raw value is used.
                if (fieldType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    System.Reflection.MethodInfo attachShadow = fieldType.GetMethod("AttachShadow");
                    value = attachShadow.Invoke(null, new object[] {
                            value});
                }
                // The cast throws InvalidCastException if the field holds any other type; null
                // passes through.
                return ((System.Collections.Generic.Dictionary<System.Transactions.Transaction, System.Collections.Generic.Dictionary<string, System.Data.Common.DbConnection>>)(value));
            }
            set {
                // Assigning null here stores null in the real static field, which the real class
                // then sees on its next access.
                m_privateType.SetStaticField("transactionConnections", value);
            }
        }
        
        /// <summary>
        /// Builds a wrapper around an existing object; only useful for reading Target, since no
        /// instance members are forwarded.
        /// </summary>
        public static TransactionScopeConnections_Accessor AttachShadow(object target) {
            return new TransactionScopeConnections_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        /// The Database parameter type is spelled out so lookup matches the real signature even
        /// when db is null or a derived type.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetConnection@1")]
        public static System.Data.Common.DbConnection GetConnection(Database db) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(Database)};
            object[] arguments = new object[] {
                    db};
            return ((System.Data.Common.DbConnection)(m_privateType.InvokeStatic("GetConnection", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Forwards to the real static handler with an explicit (object, TransactionEventArgs)
        /// signature, letting a test call it without completing a real transaction.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("OnTransactionCompleted@2")]
        public static void OnTransactionCompleted(object sender, System.Transactions.TransactionEventArgs e) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(object),
                    typeof(System.Transactions.TransactionEventArgs)};
            // A sender given as another accessor is unwrapped to its Target, so the real method
            // receives the underlying object rather than the wrapper; a null sender stays null and
            // any other object is passed as is.
            object[] arguments = new object[] {
                    ((sender != null) 
                                ? ((sender is Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow) 
                                    ? ((object)(((Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)(sender)).Target)) 
                                    : sender) 
                                : null),
                    e};
            // No result is returned; any effect shows up only in the real class's state, such as
            // the transactionConnections property above.
            m_privateType.InvokeStatic("OnTransactionCompleted", parameterTypes, arguments);
        }
    }
}

namespace Dorteza.MiniAccess.SqlServer {

    /// <summary>
    /// Mixes instance forwarders, which need a wrapped generator, and static ones reached through
    /// m_privateType; each forwarder below says which path it takes by calling either
    /// m_privateObject.Invoke or m_privateType.InvokeStatic.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.MiniAccess.SqlServer.SqlServerTableMapGenerator")]
    public class SqlServerTableMapGenerator_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Loads SqlServerTableMapGenerator by its namespace-qualified name from the library
        /// assembly.
        /// </summary>
        static SqlServerTableMapGenerator_Accessor() {
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.SqlServer.SqlServerTableMapGenerator");
        }
        
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>
        /// The wrapped object supplies the instance state, such as the database field, that the
        /// instance forwarders operate on.
        /// </summary>
        public SqlServerTableMapGenerator_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        /// <summary>
        /// Reads and writes the generator's database field; setting it swaps the SqlDatabase the
        /// real instance methods will use from then on.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("database")]
        public SqlDatabase database {
            get {
                return ((SqlDatabase)(m_privateObject.GetField("database")));
            }
            set {
                m_privateObject.SetField("database", value);
            }
        }
        
        /// <summary>
        /// Wraps an existing generator instance so its private instance methods can be driven from
        /// a test.
        /// </summary>
        public static SqlServerTableMapGenerator_Accessor AttachShadow(object target) {
            return new SqlServerTableMapGenerator_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        /// Passes the Type[] as one argument; it is wrapped inside the object[] so reflection does
        /// not spread its elements as separate arguments.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetTableMaps@1")]
        public System.Collections.Generic.IDictionary<string, TableMap> GetTableMaps(System.Type[] entityTypes) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(System.Type[])};
            object[] arguments = new object[] {
                    entityTypes};
            // The cast targets the interface, so any IDictionary<string, TableMap> implementation
            // returned by the real method is accepted.
            return ((System.Collections.Generic.IDictionary<string, TableMap>)(m_privateObject.Invoke("GetTableMaps", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Instance forwarder taking one Type; the Type argument is data for the real method,
        /// separate from the parameterTypes array that describes the signature.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetEntityMapData@1")]
        public TableMap GetEntityMapData(System.Type entityType) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(System.Type)};
            object[] arguments = new object[] {
                    entityType};
            return ((TableMap)(m_privateObject.Invoke("GetEntityMapData", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// The enum argument is boxed into the object[]; lookup uses typeof(DbType) so the enum
        /// overload is chosen.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetSystemType@1")]
        public System.Type GetSystemType(System.Data.DbType dbType) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(System.Data.DbType)};
            object[] arguments = new object[] {
                    dbType};
            return ((System.Type)(m_privateObject.Invoke("GetSystemType", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// The result is unboxed to DbType; a mismatched return type from the real method would
        /// throw InvalidCastException here.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetDbType@1")]
        public System.Data.DbType GetDbType(string typeName) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string)};
            object[] arguments = new object[] {
                    typeName};
            return ((System.Data.DbType)(m_privateObject.Invoke("GetDbType", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Forwards a ColumnMap to the real instance method and returns its string unchanged.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetColumnDeclareType@1")]
        public string GetColumnDeclareType(ColumnMap column) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(ColumnMap)};
            object[] arguments = new object[] {
                    column};
            return ((string)(m_privateObject.Invoke("GetColumnDeclareType", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Instance forwarder; whatever the real method needs from the generator's own fields comes
        /// from the wrapped object, not from this accessor.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetTableMapFromDb@1")]
        public TableMap GetTableMapFromDb(string tableName) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string)};
            object[] arguments = new object[] {
                    tableName};
            return ((TableMap)(m_privateObject.Invoke("GetTableMapFromDb", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Returns nothing, so any result must come back through the passed dictionary, the
        /// reader's position or the wrapped object's state; callers keep their own reference to
        /// columnMaps to inspect it.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ParseColumnTable@2")]
        public void ParseColumnTable(System.Collections.Generic.Dictionary<string, ColumnMap> columnMaps, System.Data.IDataReader reader) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(System.Collections.Generic.Dictionary<string, ColumnMap>),
                    typeof(System.Data.IDataReader)};
            object[] arguments = new object[] {
                    columnMaps,
                    reader};
            // The reader is handed over as is; reading it inside the real method advances its
            // position, so a test cannot reuse it afterwards from the start.
            m_privateObject.Invoke("ParseColumnTable", parameterTypes, arguments);
        }
        
        /// <summary>
        /// Unboxes the real method's bool; the reader and column name are passed unchanged.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsExistColumn@2")]
        public bool IsExistColumn(System.Data.IDataReader reader, string columnName) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(System.Data.IDataReader),
                    typeof(string)};
            object[] arguments = new object[] {
                    reader,
                    columnName};
            return ((bool)(m_privateObject.Invoke("IsExistColumn", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Like ParseColumnTable, this returns void, so the two lists the caller passes in are the
        /// only visible output besides the reader and target state.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ParseConstraintTable@3")]
        public void ParseConstraintTable(System.Data.IDataReader reader, System.Collections.Generic.List<string> primaryKeys, System.Collections.Generic.List<string> foreignKeys) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(System.Data.IDataReader),
                    typeof(System.Collections.Generic.List<string>),
                    typeof(System.Collections.Generic.List<string>)};
            object[] arguments = new object[] {
                    reader,
                    primaryKeys,
                    foreignKeys};
            m_privateObject.Invoke("ParseConstraintTable", parameterTypes, arguments);
        }
        
        /// <summary>
        /// Acts on the given TableMap, so effects appear on that object, or in the wrapped
        /// generator's state.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SetDefaultCommand@1")]
        public void SetDefaultCommand(TableMap tableMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(TableMap)};
            object[] arguments = new object[] {
                    tableMap};
            m_privateObject.Invoke("SetDefaultCommand", parameterTypes, arguments);
        }
        
        /// <summary>
        /// Same calling pattern as SetDefaultCommand: one TableMap argument, no return value,
        /// observed through the passed map afterwards.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SetDefaultColumnMaps@1")]
        public void SetDefaultColumnMaps(TableMap tableMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(TableMap)};
            object[] arguments = new object[] {
                    tableMap};
            m_privateObject.Invoke("SetDefaultColumnMaps", parameterTypes, arguments);
        }
        
        /// <summary>
        /// Static, so usable without any generator instance; the string argument and result pass
        /// through unchanged.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetPropertyName@1")]
        public static string GetPropertyName(string colname) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string)};
            object[] arguments = new object[] {
                    colname};
            return ((string)(m_privateType.InvokeStatic("GetPropertyName", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Declared as object, so the exact signature typeof(object) is what selects the real
        /// method, whatever runtime type fieldValue has.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetFieldValue@1")]
        public static string GetFieldValue(object fieldValue) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(object)};
            // An accessor passed as fieldValue is unwrapped to its Target before the call, null
            // stays null, and other values go through unchanged.
            object[] arguments = new object[] {
                    ((fieldValue != null) 
                                ? ((fieldValue is Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow) 
                                    ? ((object)(((Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)(fieldValue)).Target)) 
                                    : fieldValue) 
                                : null)};
            return ((string)(m_privateType.InvokeStatic("GetFieldValue", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Instance forwarder that takes a TableMap and returns the real method's string; the next
        /// three forwarders follow the same shape.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateInsertProcedure@1")]
        public string CreateInsertProcedure(TableMap tableMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(TableMap)};
            object[] arguments = new object[] {
                    tableMap};
            return ((string)(m_privateObject.Invoke("CreateInsertProcedure", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Same single-TableMap instance call as CreateInsertProcedure, forwarded by name.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateDeleteProcedure@1")]
        public string CreateDeleteProcedure(TableMap tableMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(TableMap)};
            object[] arguments = new object[] {
                    tableMap};
            return ((string)(m_privateObject.Invoke("CreateDeleteProcedure", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Same single-TableMap instance call, forwarded by name.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateUpdateProcedure@1")]
        public string CreateUpdateProcedure(TableMap tableMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(TableMap)};
            object[] arguments = new object[] {
                    tableMap};
            return ((string)(m_privateObject.Invoke("CreateUpdateProcedure", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Same single-TableMap instance call, forwarded by name.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateFetchProcedure@1")]
        public string CreateFetchProcedure(TableMap tableMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(TableMap)};
            object[] arguments = new object[] {
                    tableMap};
            return ((string)(m_privateObject.Invoke("CreateFetchProcedure", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Instance forwarder over a TableMap returning a string; the Build and GetKeyParameters
        /// forwarders that follow share this pattern.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BuildInsertSql@1")]
        public string BuildInsertSql(TableMap tableMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(TableMap)};
            object[] arguments = new object[] {
                    tableMap};
            return ((string)(m_privateObject.Invoke("BuildInsertSql", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Same pattern; only the member name passed to Invoke differs.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BuildDeleteSql@1")]
        public string BuildDeleteSql(TableMap tableMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(TableMap)};
            object[] arguments = new object[] {
                    tableMap};
            return ((string)(m_privateObject.Invoke("BuildDeleteSql", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Same pattern; forwards to the real BuildDeleteCommandText on the wrapped instance.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BuildDeleteCommandText@1")]
        public string BuildDeleteCommandText(TableMap tableMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(TableMap)};
            object[] arguments = new object[] {
                    tableMap};
            return ((string)(m_privateObject.Invoke("BuildDeleteCommandText", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Same pattern; forwards to the real BuildUpdateSql on the wrapped instance.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BuildUpdateSql@1")]
        public string BuildUpdateSql(TableMap tableMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(TableMap)};
            object[] arguments = new object[] {
                    tableMap};
            return ((string)(m_privateObject.Invoke("BuildUpdateSql", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Same pattern; forwards to the real BuildSelectByKeysSql on the wrapped instance.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BuildSelectByKeysSql@1")]
        public string BuildSelectByKeysSql(TableMap tableMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(TableMap)};
            object[] arguments = new object[] {
                    tableMap};
            return ((string)(m_privateObject.Invoke("BuildSelectByKeysSql", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Same pattern; forwards to the real BuildSearchCommandText on the wrapped instance.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BuildSearchCommandText@1")]
        public string BuildSearchCommandText(TableMap tableMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(TableMap)};
            object[] arguments = new object[] {
                    tableMap};
            return ((string)(m_privateObject.Invoke("BuildSearchCommandText", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Same pattern; returns the real method's string without change.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetKeyParameters@1")]
        public string GetKeyParameters(TableMap tableMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(TableMap)};
            object[] arguments = new object[] {
                    tableMap};
            return ((string)(m_privateObject.Invoke("GetKeyParameters", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// One of two static overloads of the same name; the one-element Type[] is what makes
        /// reflection pick the single-argument version.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetParameterDeclaration@1")]
        public static string GetParameterDeclaration(ColumnMap columnMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(ColumnMap)};
            object[] arguments = new object[] {
                    columnMap};
            return ((string)(m_privateType.InvokeStatic("GetParameterDeclaration", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// The two-element Type[] selects the (ColumnMap, string) overload; a null prefix is passed
        /// through rather than being replaced.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetParameterDeclaration@2")]
        public static string GetParameterDeclaration(ColumnMap columnMap, string prefix) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(ColumnMap),
                    typeof(string)};
            object[] arguments = new object[] {
                    columnMap,
                    prefix};
            return ((string)(m_privateType.InvokeStatic("GetParameterDeclaration", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Static forwarder taking and returning a string, with no instance needed.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TableNameForProcedure@1")]
        public static string TableNameForProcedure(string s) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string)};
            object[] arguments = new object[] {
                    s};
            return ((string)(m_privateType.InvokeStatic("TableNameForProcedure", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Lookup uses the declared IList&lt;ColumnMap&gt; type, so a List&lt;ColumnMap&gt; or any
        /// other implementation can be passed as the argument.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetSelectString@2")]
        public static string GetSelectString(string tableName, System.Collections.Generic.IList<ColumnMap> columnMaps) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string),
                    typeof(System.Collections.Generic.IList<ColumnMap>)};
            object[] arguments = new object[] {
                    tableName,
                    columnMaps};
            return ((string)(m_privateType.InvokeStatic("GetSelectString", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Instance forwarder; unlike the static string helpers around it, it needs a wrapped
        /// generator.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("WhereByKeysString@1")]
        public string WhereByKeysString(TableMap tableMap) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(TableMap)};
            object[] arguments = new object[] {
                    tableMap};
            return ((string)(m_privateObject.Invoke("WhereByKeysString", parameterTypes, arguments)));
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ColumnNameString@2")]
        public static string ColumnNameString(string column, string prefix) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string),
                    typeof(string)};
            object[] arguments = new object[] {
                    column,
                    prefix};
            return ((string)(m_privateType.InvokeStatic("ColumnNameString", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// One-argument overload of ColumnNameString, chosen by the single-element Type[].
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ColumnNameString@1")]
        public static string ColumnNameString(string column) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string)};
            object[] arguments = new object[] {
                    column};
            return ((string)(m_privateType.InvokeStatic("ColumnNameString", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Two-argument overload; both strings are passed through in (column, prefix) order.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ParameterString@2")]
        public static string ParameterString(string column, string prefix) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string),
                    typeof(string)};
            object[] arguments = new object[] {
                    column,
                    prefix};
            return ((string)(m_privateType.InvokeStatic("ParameterString", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// One-argument overload of ParameterString, chosen by the single-element Type[].
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ParameterString@1")]
        public static string ParameterString(string column) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string)};
            object[] arguments = new object[] {
                    column};
            return ((string)(m_privateType.InvokeStatic("ParameterString", parameterTypes, arguments)));
        }
    }
}
namespace Dorteza.MiniAccess.SqlServer {

    /// <summary>
    /// Shadows SqlCommandFile with both raw field accessors and forwarders to its property getters
    /// and methods, so a test can compare stored fields with what the getters compute.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dorteza.MiniAccess.SqlServer.SqlCommandFile")]
    public class SqlCommandFile_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Loads SqlCommandFile from the library assembly once per process.
        /// </summary>
        static SqlCommandFile_Accessor() {
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.SqlServer.SqlCommandFile");
        }
        
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>
        /// Instance members below all act on this wrapped SqlCommandFile.
        /// </summary>
        public SqlCommandFile_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Reads and writes the commandList field; the getter returns the stored list itself, so
        /// adding to it changes what the real object holds.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("commandList")]
        public System.Collections.Generic.IList<SqlCommandBase> commandList {
            get {
                // Gets the field as object first so the shadow check below can decide whether to
                // wrap it.
                object value = m_privateObject.GetField("commandList");
                System.Type fieldType = typeof(System.Collections.Generic.IList<SqlCommandBase>);
                // IList<SqlCommandBase> is an interface, not a class derived from BaseShadow, so
                // this branch is skipped and the raw list is cast and returned.
                if (fieldType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    System.Reflection.MethodInfo attachShadow = fieldType.GetMethod("AttachShadow");
                    value = attachShadow.Invoke(null, new object[] {
                            value});
                }
                return ((System.Collections.Generic.IList<SqlCommandBase>)(value));
            }
            set {
                // Replaces the stored list; null is written as is.
                m_privateObject.SetField("commandList", value);
            }
        }
        
        /// <summary>
        /// Reads the raw connectionString field, bypassing any logic in the ConnectionString getter
        /// further down.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("connectionString")]
        public string connectionString {
            get {
                return ((string)(m_privateObject.GetField("connectionString")));
            }
            set {
                m_privateObject.SetField("connectionString", value);
            }
        }

        /// <summary>
        /// Raw field access for currentPath; the CurrentPath property below runs the real getter
        /// instead.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("currentPath")]
        public string currentPath {
            get {
                return ((string)(m_privateObject.GetField("currentPath")));
            }
            set {
                m_privateObject.SetField("currentPath", value);
            }
        }
        
        /// <summary>
        /// Wraps an existing SqlCommandFile so its private members can be reached.
        /// </summary>
        public static SqlCommandFile_Accessor AttachShadow(object target) {
            return new SqlCommandFile_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        /// Parameterless instance call; its effects are visible only through the wrapped object's
        /// state, such as commandList.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ExecuteCommand@0")]
        public void ExecuteCommand() {
            System.Type[] parameterTypes = new System.Type[0];
            object[] arguments = new object[0];
            m_privateObject.Invoke("ExecuteCommand", parameterTypes, arguments);
        }
        
        /// <summary>
        /// Calls the real get_ConnectionString accessor method by name, so whatever the getter does
        /// runs, unlike reading the connectionString field; there is no setter.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ConnectionString")]
        public string ConnectionString {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ConnectionString@0")]
            get {
                System.Type[] parameterTypes = new System.Type[0];
                object[] arguments = new object[0];
                return ((string)(m_privateObject.Invoke("get_ConnectionString", parameterTypes, arguments)));
            }
        }
        
        /// <summary>
        /// Invokes the real get_CurrentPath getter; read-only here, so changes go through the
        /// currentPath field property instead.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CurrentPath")]
        public string CurrentPath {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_CurrentPath@0")]
            get {
                System.Type[] parameterTypes = new System.Type[0];
                object[] arguments = new object[0];
                return ((string)(m_privateObject.Invoke("get_CurrentPath", parameterTypes, arguments)));
            }
        }
        
        /// <summary>
        /// Returns the real method's SqlDatabase cast back; null passes through.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetDatabase@0")]
        public SqlDatabase GetDatabase() {
            System.Type[] parameterTypes = new System.Type[0];
            object[] arguments = new object[0];
            return ((SqlDatabase)(m_privateObject.Invoke("GetDatabase", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Instance forwarder taking a table name and returning the real method's TableMap.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetTableMap@1")]
        public TableMap GetTableMap(string tableName) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string)};
            object[] arguments = new object[] {
                    tableName};
            return ((TableMap)(m_privateObject.Invoke("GetTableMap", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Passes the path string unchanged; any file or parsing error comes from the real method
        /// during the reflective call.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ReadFromXmlFile@1")]
        public void ReadFromXmlFile(string pathFile) {
            System.Type[] parameterTypes = new System.Type[] {
                    typeof(string)};
            object[] arguments = new object[] {
                    pathFile};
            m_privateObject.Invoke("ReadFromXmlFile", parameterTypes, arguments);
        }
    }
}
