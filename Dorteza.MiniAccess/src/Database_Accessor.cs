/*
 * Exposes the non-public members of Dorteza.MiniAccess.Database and its nested ConnectionWrapper
 * type to tests through reflection. Each shadow type keeps one static PrivateType, resolved once
 * from an assembly-qualified name. That PrivateType serves static fields and static methods, while
 * each shadow instance wraps one target object in a PrivateObject, built by AttachShadow or passed
 * to the constructor. Method calls and property getters build an array of parameter types and a
 * matching array of values, then forward both by member name. The type array picks the overload on
 * the target, and the values must line up with it position by position; fields are read and
 * written directly by name. Results come back as object and are cast to the declared return type,
 * and a ConnectionWrapper result is wrapped in its own shadow before it is returned.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Data.Common;
using System.Data;
using System.Dynamic;
namespace Dorteza.MiniAccess
{
    /// <summary>
    ///Shadows Dorteza.MiniAccess.Database so that tests can reach
    ///its non-public members.
    ///</summary>
    [ShadowingAttribute("Dorteza.MiniAccess.Database")]
    public class Database_Accessor : BaseShadow
    {
        /// <summary>
        /// Shared by every accessor instance and set once by the static constructor. Static fields
        /// and static methods go through it, since they need no target instance.
        /// </summary>
        protected static PrivateType m_privateType;
        /// <summary>
        ///Initializes static members of the Database_Accessor class.
        ///</summary>
        static Database_Accessor()
        {
            Database_Accessor.m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.Database");
        }
        /// <summary>
        ///Initializes a new instance of the Database_Accessor class.
        ///</summary>
        public Database_Accessor(PrivateObject a) : base(a)
        {
        }
        /// <summary>
        ///Gets a value representing the shadowed type.
        ///</summary>
        public static PrivateType ShadowedType
        {
            // Returns the same PrivateType to every caller, so a test can build its own
            // PrivateObject over a Database instance with it.
            get
            {
                return Database_Accessor.m_privateType;
            }
        }
        /// <summary>
        ///Attaches a shadow to the specified object.
        ///</summary>
        public static new Database_Accessor AttachShadow(object a)
        {
            // The `new` modifier hides the base class's static AttachShadow, so callers get a
            // typed Database_Accessor back. The PrivateObject pairs the given object with the
            // resolved type, so later Invoke, GetField and SetField calls look members up on that
            // type.
            return new Database_Accessor(new PrivateObject(a, Database_Accessor.m_privateType));
        }
        /// <summary>
        ///Gets static field VALID_USER_ID_TOKENS.
        ///</summary>
        [ShadowingAttribute("VALID_USER_ID_TOKENS")]
        public static string VALID_USER_ID_TOKENS
        {
            get
            {
                // Static fields are read through the PrivateType with no instance. The cast to
                // string fails at run time if the field holds a value of another type.
                return ((string)(Database_Accessor.m_privateType.GetStaticField("VALID_USER_ID_TOKENS")));
            }
        }
        /// <summary>
        ///Gets static field VALID_PASSWORD_TOKENS.
        ///</summary>
        [ShadowingAttribute("VALID_PASSWORD_TOKENS")]
        public static string VALID_PASSWORD_TOKENS
        {
            get
            {
                // Same static read as the user-id tokens. Each call reads the field anew, so a
                // value stored into the static field later shows up on the next read.
                return ((string)(Database_Accessor.m_privateType.GetStaticField("VALID_PASSWORD_TOKENS")));
            }
        }
        /// <summary>
        ///Gets a value representing the ParameterToken value.
        ///</summary>
        [ShadowingAttribute("ParameterToken")]
        public char ParameterToken
        {
            [ShadowingAttribute("get_ParameterToken@0")]
            get
            {
                // C# compiles a property getter to a method named get_ plus the property name, so
                // the getter is reached by invoking that name like a parameterless method. The
                // empty type array selects the overload that takes no parameters.
                global::System.Type[] paramTypes = new global::System.Type[]
                {
                };
                object[] paramValues = new object[]
                {
                };
                // Invoke returns the char boxed as object, and it is unboxed here. A null result
                // would throw NullReferenceException on the unboxing cast.
                return (char)this.m_privateObject.Invoke("get_ParameterToken", paramTypes, paramValues);
            }
        }
        /// <summary>
        ///Gets a value representing the ConnectionString value.
        ///</summary>
        [ShadowingAttribute("ConnectionString")]
        public string ConnectionString
        {
            [ShadowingAttribute("get_ConnectionString@0")]
            get
            {
                // Same pattern as ParameterToken: the empty arrays select the parameterless
                // get_ConnectionString accessor on the target.
                global::System.Type[] paramTypes = new global::System.Type[]
                {
                };
                object[] paramValues = new object[]
                {
                };
                // Whatever the real getter computes runs on the target instance; this only casts
                // the returned object to string.
                return (string)this.m_privateObject.Invoke("get_ConnectionString", paramTypes, paramValues);
            }
        }
        /// <summary>
        ///Gets or sets the dbProviderFactory field value.
        ///</summary>
        [ShadowingAttribute("dbProviderFactory")]
        public DbProviderFactory dbProviderFactory
        {
            get
            {
                // Reads the private field itself and bypasses the DbProviderFactory property
                // below. Reflection matches names case-sensitively, so the field and the property
                // reach different members although their names differ only in the first letter.
                return (DbProviderFactory)this.m_privateObject.GetField("dbProviderFactory");
            }
            set
            {
                // Writes straight into the target's field with no setter logic in between. The
                // value must be assignable to the field's type, or reflection throws.
                this.m_privateObject.SetField("dbProviderFactory", value);
            }
        }
        /// <summary>
        ///Gets a value representing the DbProviderFactory value.
        ///</summary>
        [ShadowingAttribute("DbProviderFactory")]
        public DbProviderFactory DbProviderFactory
        {
            [ShadowingAttribute("get_DbProviderFactory@0")]
            get
            {
                global::System.Type[] paramTypes = new global::System.Type[]
                {
                };
                object[] paramValues = new object[]
                {
                };
                // Goes through the property's get_ accessor, so any work the getter does on the
                // target runs, unlike the dbProviderFactory field accessor above.
                return (DbProviderFactory)this.m_privateObject.Invoke("get_DbProviderFactory", paramTypes, paramValues);
            }
        }
        /// <summary>
        ///Gets a value representing the ConnectionStringNoCredentials value.
        ///</summary>
        [ShadowingAttribute("ConnectionStringNoCredentials")]
        public string ConnectionStringNoCredentials
        {
            [ShadowingAttribute("get_ConnectionStringNoCredentials@0")]
            get
            {
                global::System.Type[] paramTypes = new global::System.Type[]
                {
                };
                object[] paramValues = new object[]
                {
                };
                // Forwarded to its own accessor by exact name; the similarly named
                // ConnectionStringWithoutCredentials getter below is a separate member and reaches
                // a different accessor.
                return (string)this.m_privateObject.Invoke("get_ConnectionStringNoCredentials", paramTypes, paramValues);
            }
        }
        /// <summary>
        ///Gets a value representing the ConnectionStringWithoutCredentials value.
        ///</summary>
        [ShadowingAttribute("ConnectionStringWithoutCredentials")]
        public string ConnectionStringWithoutCredentials
        {
            [ShadowingAttribute("get_ConnectionStringWithoutCredentials@0")]
            get
            {
                global::System.Type[] paramTypes = new global::System.Type[]
                {
                };
                object[] paramValues = new object[]
                {
                };
                // Invokes get_ConnectionStringWithoutCredentials by its exact name; the string
                // result is cast and returned as is, and null passes through the reference cast.
                return (string)this.m_privateObject.Invoke("get_ConnectionStringWithoutCredentials", paramTypes, paramValues);
            }
        }
        /// <summary>
        ///Invokes CreateConnection.
        ///</summary>
        [ShadowingAttribute("CreateConnection@0")]
        public virtual DbConnection CreateConnection()
        {
            global::System.Type[] paramTypes = new global::System.Type[]
            {
            };
            object[] paramValues = new object[]
            {
            };
            // The result is cast to DbConnection; a null result passes through the reference cast
            // unchanged.
            return ((DbConnection)(this.m_privateObject.Invoke("CreateConnection", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes DiscoverParameters.
        ///</summary>
        [ShadowingAttribute("DiscoverParameters@1")]
        public virtual void DiscoverParameters(DbCommand command)
        {
            // The single-entry type array names DbCommand, so the overload taking DbCommand is
            // chosen even when command is null, where the value alone would carry no type.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand)
            };
            object[] paramValues = new object[]
            {
                command
            };
            this.m_privateObject.Invoke("DiscoverParameters", paramTypes, paramValues);
        }
        /// <summary>
        ///Invokes CreateCommand.
        ///</summary>
        [ShadowingAttribute("CreateCommand@1")]
        public virtual DbCommand CreateCommand(string commandText)
        {
            // CreateCommand and the one-string GetCommand below have the same parameter types;
            // only the method name passed to Invoke tells them apart.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(string)
            };
            object[] paramValues = new object[]
            {
                commandText
            };
            return ((DbCommand)(this.m_privateObject.Invoke("CreateCommand", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes GetCommand.
        ///</summary>
        [ShadowingAttribute("GetCommand@1")]
        public virtual DbCommand GetCommand(string commandText)
        {
            // The one-element type array of string selects the one-parameter GetCommand, not the
            // (string, object[]) overload that follows.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(string)
            };
            object[] paramValues = new object[]
            {
                commandText
            };
            return ((DbCommand)(this.m_privateObject.Invoke("GetCommand", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes GetCommand.
        ///</summary>
        [ShadowingAttribute("GetCommand@2")]
        public virtual DbCommand GetCommand(string commandText, params object[] parameterValues)
        {
            // The params array goes into paramValues as a single element, so the target receives
            // it as its object[] argument. For GetCommand("x", 1, 2), parameterValues is {1, 2}
            // and paramValues is {"x", {1, 2}}, matching the (string, object[]) types.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(string),
                typeof(object[])
            };
            object[] paramValues = new object[]
            {
                commandText,
                parameterValues
            };
            return ((DbCommand)(this.m_privateObject.Invoke("GetCommand", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes ExecuteNonQuery.
        ///</summary>
        [ShadowingAttribute("ExecuteNonQuery@1")]
        public virtual int ExecuteNonQuery(DbCommand command)
        {
            // The ShadowingAttribute tags carry a parameter count, and three ExecuteNonQuery
            // overloads share @2 while two share @3. The type arrays are what keep each call on
            // its own overload.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand)
            };
            object[] paramValues = new object[]
            {
                command
            };
            // Invoke returns the int boxed as object, and it is unboxed here; a null return would
            // throw NullReferenceException.
            return ((int)(this.m_privateObject.Invoke("ExecuteNonQuery", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes ExecuteNonQuery.
        ///</summary>
        [ShadowingAttribute("ExecuteNonQuery@2")]
        public virtual int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            // The order (DbCommand, DbTransaction) must match the value order below, or reflection
            // looks for a signature that differs from the one intended.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(DbTransaction)
            };
            object[] paramValues = new object[]
            {
                command,
                transaction
            };
            return ((int)(this.m_privateObject.Invoke("ExecuteNonQuery", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes ExecuteNonQuery.
        ///</summary>
        [ShadowingAttribute("ExecuteNonQuery@2")]
        public virtual int ExecuteNonQuery(string commandText, params object[] parameters)
        {
            // Same shape as the params GetCommand: ExecuteNonQuery("x", 5) sends {"x", {5}}. If a
            // caller passes null for parameters explicitly, that slot holds null and the typed
            // array still selects this overload.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(string),
                typeof(object[])
            };
            object[] paramValues = new object[]
            {
                commandText,
                parameters
            };
            return ((int)(this.m_privateObject.Invoke("ExecuteNonQuery", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes ExecuteNonQuery.
        ///</summary>
        [ShadowingAttribute("ExecuteNonQuery@3")]
        public virtual int ExecuteNonQuery(DbTransaction transaction, string commandText, params object[] parameterValues)
        {
            // The transaction comes first in this overload, so the type array starts with
            // DbTransaction. Swapping the entries would ask reflection for a different signature.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbTransaction),
                typeof(string),
                typeof(object[])
            };
            object[] paramValues = new object[]
            {
                transaction,
                commandText,
                parameterValues
            };
            return ((int)(this.m_privateObject.Invoke("ExecuteNonQuery", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes ExecuteNonQuery.
        ///</summary>
        [ShadowingAttribute("ExecuteNonQuery@2")]
        public virtual int ExecuteNonQuery(CommandType commandType, string commandText)
        {
            // CommandType is an enum and is boxed into paramValues. The typeof(CommandType) entry
            // keeps the lookup on the overload declared with that enum.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(CommandType),
                typeof(string)
            };
            object[] paramValues = new object[]
            {
                commandType,
                commandText
            };
            return ((int)(this.m_privateObject.Invoke("ExecuteNonQuery", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes ExecuteNonQuery.
        ///</summary>
        [ShadowingAttribute("ExecuteNonQuery@3")]
        public virtual int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText)
        {
            // Three parameters of three distinct types, in the order transaction, command type,
            // text, matching the values below position by position.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbTransaction),
                typeof(CommandType),
                typeof(string)
            };
            object[] paramValues = new object[]
            {
                transaction,
                commandType,
                commandText
            };
            return ((int)(this.m_privateObject.Invoke("ExecuteNonQuery", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes ExecuteReader.
        ///</summary>
        [ShadowingAttribute("ExecuteReader@1")]
        public virtual IDataReader ExecuteReader(DbCommand command)
        {
            // The ExecuteReader overloads mirror the ExecuteNonQuery ones one for one. They differ
            // only in the method name and in casting the result to IDataReader.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand)
            };
            object[] paramValues = new object[]
            {
                command
            };
            return ((IDataReader)(this.m_privateObject.Invoke("ExecuteReader", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes ExecuteReader.
        ///</summary>
        [ShadowingAttribute("ExecuteReader@2")]
        public virtual IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
        {
            // Command and transaction travel as two separate entries, with types declared so a
            // null transaction still selects this overload.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(DbTransaction)
            };
            object[] paramValues = new object[]
            {
                command,
                transaction
            };
            return ((IDataReader)(this.m_privateObject.Invoke("ExecuteReader", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes ExecuteReader.
        ///</summary>
        [ShadowingAttribute("ExecuteReader@2")]
        public virtual IDataReader ExecuteReader(string commandText, params object[] parameters)
        {
            // A call such as ExecuteReader("x", 1) sends {"x", {1}}, with the params array as one
            // element typed object[].
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(string),
                typeof(object[])
            };
            object[] paramValues = new object[]
            {
                commandText,
                parameters
            };
            return ((IDataReader)(this.m_privateObject.Invoke("ExecuteReader", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes ExecuteReader.
        ///</summary>
        [ShadowingAttribute("ExecuteReader@3")]
        public IDataReader ExecuteReader(DbTransaction transaction, string commandText, params object[] parameterValues)
        {
            // This overload and the next two are not virtual, unlike the earlier ExecuteReader
            // overloads, so a subclass of the accessor cannot override them.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbTransaction),
                typeof(string),
                typeof(object[])
            };
            object[] paramValues = new object[]
            {
                transaction,
                commandText,
                parameterValues
            };
            return ((IDataReader)(this.m_privateObject.Invoke("ExecuteReader", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes ExecuteReader.
        ///</summary>
        [ShadowingAttribute("ExecuteReader@2")]
        public IDataReader ExecuteReader(CommandType commandType, string commandText)
        {
            // Here CommandType precedes the text, the reverse of no other overload, so this
            // two-entry type array does not collide with (string, object[]).
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(CommandType),
                typeof(string)
            };
            object[] paramValues = new object[]
            {
                commandType,
                commandText
            };
            return ((IDataReader)(this.m_privateObject.Invoke("ExecuteReader", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes ExecuteReader.
        ///</summary>
        [ShadowingAttribute("ExecuteReader@3")]
        public IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText)
        {
            // Same three-parameter shape as the matching ExecuteNonQuery overload, with the
            // transaction first.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbTransaction),
                typeof(CommandType),
                typeof(string)
            };
            object[] paramValues = new object[]
            {
                transaction,
                commandType,
                commandText
            };
            return ((IDataReader)(this.m_privateObject.Invoke("ExecuteReader", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes LoadObject.
        ///</summary>
        [ShadowingAttribute("LoadObject@1")]
        public ExpandoObject LoadObject(IDataReader reader)
        {
            // The reader is forwarded unchanged in a one-element array typed IDataReader.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(IDataReader)
            };
            object[] paramValues = new object[]
            {
                reader
            };
            // The result is cast to ExpandoObject; a null result passes through the cast
            // unchanged.
            return ((ExpandoObject)(this.m_privateObject.Invoke("LoadObject", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes FindObject.
        ///</summary>
        [ShadowingAttribute("FindObject@2")]
        public ExpandoObject FindObject(string commandText, params object[] parameterValues)
        {
            // Like the other params overloads, parameterValues is passed as a single object[]
            // argument rather than spread out.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(string),
                typeof(object[])
            };
            object[] paramValues = new object[]
            {
                commandText,
                parameterValues
            };
            return ((ExpandoObject)(this.m_privateObject.Invoke("FindObject", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes SearchObjects.
        ///</summary>
        [ShadowingAttribute("SearchObjects@2")]
        public IList<ExpandoObject> SearchObjects(string commandText, params object[] parameterValues)
        {
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(string),
                typeof(object[])
            };
            object[] paramValues = new object[]
            {
                commandText,
                parameterValues
            };
            // The cast is to the interface IList<ExpandoObject>. It succeeds for any returned
            // object implementing that interface and throws InvalidCastException for anything
            // else.
            return ((IList<ExpandoObject>)(this.m_privateObject.Invoke("SearchObjects", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes AddParameter.
        ///</summary>
        [ShadowingAttribute("AddParameter@11")]
        public virtual void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            // Eleven types in the same order as the eleven values below. A mismatch in count or
            // order would make reflection look for a different signature.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(string),
                typeof(DbType),
                typeof(int),
                typeof(ParameterDirection),
                typeof(bool),
                typeof(byte),
                typeof(byte),
                typeof(string),
                typeof(DataRowVersion),
                typeof(object)
            };
            // The last value is unwrapped before the call: null stays null, a BaseShadow is
            // replaced by its Target, and anything else passes as is. Handing in an accessor
            // therefore hands the real wrapped object to the target method, not the accessor.
            object[] paramValues = new object[]
            {
                command,
                name,
                dbType,
                size,
                direction,
                nullable,
                precision,
                scale,
                sourceColumn,
                sourceVersion,
                value == null ? value : (value as BaseShadow != null ? ((BaseShadow)(value)).Target : value)
            };
            // The target's AddParameter returns nothing, so the Invoke result is ignored.
            this.m_privateObject.Invoke("AddParameter", paramTypes, paramValues);
        }
        /// <summary>
        ///Invokes AddParameter.
        ///</summary>
        [ShadowingAttribute("AddParameter@7")]
        public void AddParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            // This seven-parameter overload leaves out size, nullable, precision and scale, and
            // its type array lists only the seven that remain.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(string),
                typeof(DbType),
                typeof(ParameterDirection),
                typeof(string),
                typeof(DataRowVersion),
                typeof(object)
            };
            // The value gets the same unwrapping as in the eleven-parameter overload, so a shadow
            // reaches the target as its Target.
            object[] paramValues = new object[]
            {
                command,
                name,
                dbType,
                direction,
                sourceColumn,
                sourceVersion,
                value == null ? value : (value as BaseShadow != null ? ((BaseShadow)(value)).Target : value)
            };
            this.m_privateObject.Invoke("AddParameter", paramTypes, paramValues);
        }
        /// <summary>
        ///Invokes AddOutParameter.
        ///</summary>
        [ShadowingAttribute("AddOutParameter@4")]
        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            // AddOutParameter takes no value. The size is boxed as an int, and typeof(int) fixes
            // it to that parameter.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(string),
                typeof(DbType),
                typeof(int)
            };
            object[] paramValues = new object[]
            {
                command,
                name,
                dbType,
                size
            };
            this.m_privateObject.Invoke("AddOutParameter", paramTypes, paramValues);
        }
        /// <summary>
        ///Invokes AddInParameter.
        ///</summary>
        [ShadowingAttribute("AddInParameter@3")]
        public void AddInParameter(DbCommand command, string name, DbType dbType)
        {
            // This three-parameter AddInParameter carries no value; the overloads below add either
            // a value or a source column and version.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(string),
                typeof(DbType)
            };
            object[] paramValues = new object[]
            {
                command,
                name,
                dbType
            };
            this.m_privateObject.Invoke("AddInParameter", paramTypes, paramValues);
        }
        /// <summary>
        ///Invokes AddInParameter.
        ///</summary>
        [ShadowingAttribute("AddInParameter@4")]
        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            // The four-parameter overload adds a value, which is unwrapped from a shadow the same
            // way as in AddParameter.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(string),
                typeof(DbType),
                typeof(object)
            };
            object[] paramValues = new object[]
            {
                command,
                name,
                dbType,
                value == null ? value : (value as BaseShadow != null ? ((BaseShadow)(value)).Target : value)
            };
            this.m_privateObject.Invoke("AddInParameter", paramTypes, paramValues);
        }
        /// <summary>
        ///Invokes AddInParameter.
        ///</summary>
        [ShadowingAttribute("AddInParameter@5")]
        public void AddInParameter(DbCommand command, string name, DbType dbType, string sourceColumn, DataRowVersion sourceVersion)
        {
            // The five-parameter overload takes a source column and row version instead of a
            // value, so nothing needs unwrapping.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(string),
                typeof(DbType),
                typeof(string),
                typeof(DataRowVersion)
            };
            object[] paramValues = new object[]
            {
                command,
                name,
                dbType,
                sourceColumn,
                sourceVersion
            };
            this.m_privateObject.Invoke("AddInParameter", paramTypes, paramValues);
        }
        /// <summary>
        ///Invokes ClearParameterCache.
        ///</summary>
        [ShadowingAttribute("ClearParameterCache@0")]
        public static void ClearParameterCache()
        {
            // Runs through InvokeStatic on the PrivateType and needs no target instance. With no
            // arguments and no instance, the call can act only on static state of the target type.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
            };
            object[] paramValues = new object[]
            {
            };
            Database_Accessor.m_privateType.InvokeStatic("ClearParameterCache", paramTypes, paramValues);
        }
        /// <summary>
        ///Invokes SetParameterValue.
        ///</summary>
        [ShadowingAttribute("SetParameterValue@3")]
        public virtual void SetParameterValue(DbCommand command, string parameterName, object value)
        {
            // The value is unwrapped from a shadow before the call; command and parameterName are
            // passed unchanged.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(string),
                typeof(object)
            };
            object[] paramValues = new object[]
            {
                command,
                parameterName,
                value == null ? value : (value as BaseShadow != null ? ((BaseShadow)(value)).Target : value)
            };
            this.m_privateObject.Invoke("SetParameterValue", paramTypes, paramValues);
        }
        /// <summary>
        ///Invokes PrepareCommand.
        ///</summary>
        [ShadowingAttribute("PrepareCommand@2")]
        public static void PrepareCommand(DbCommand command, DbConnection connection)
        {
            // Static, with (DbCommand, DbConnection). Its twin below takes DbTransaction in the
            // second place, and the type arrays pick between them even when that argument is null.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(DbConnection)
            };
            object[] paramValues = new object[]
            {
                command,
                connection
            };
            Database_Accessor.m_privateType.InvokeStatic("PrepareCommand", paramTypes, paramValues);
        }
        /// <summary>
        ///Invokes PrepareCommand.
        ///</summary>
        [ShadowingAttribute("PrepareCommand@2")]
        public static void PrepareCommand(DbCommand command, DbTransaction transaction)
        {
            // This static overload passes the transaction as the second argument, declared
            // typeof(DbTransaction) so null still resolves here.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(DbTransaction)
            };
            object[] paramValues = new object[]
            {
                command,
                transaction
            };
            Database_Accessor.m_privateType.InvokeStatic("PrepareCommand", paramTypes, paramValues);
        }
        /// <summary>
        ///Invokes GetOpenConnection.
        ///</summary>
        [ShadowingAttribute("GetOpenConnection@0")]
        public Database_Accessor.ConnectionWrapper GetOpenConnection()
        {
            // The empty type array selects the parameterless GetOpenConnection, not the overload
            // taking a bool.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
            };
            object[] paramValues = new object[]
            {
            };
            // Invoke returns the target's own ConnectionWrapper object, typed only as object at
            // this point.
            object result = this.m_privateObject.Invoke("GetOpenConnection", paramTypes, paramValues);
            // A null result is returned as null, since casting null to the shadow type succeeds.
            // Any other result is wrapped in a ConnectionWrapper shadow so tests can reach its
            // non-public members.
            return result == null ? (Database_Accessor.ConnectionWrapper)result : Database_Accessor.ConnectionWrapper.AttachShadow(result);
        }
        /// <summary>
        ///Invokes GetOpenConnection.
        ///</summary>
        [ShadowingAttribute("GetOpenConnection@1")]
        public Database_Accessor.ConnectionWrapper GetOpenConnection(bool disposeInnerConnection)
        {
            // The bool is boxed into paramValues, and typeof(bool) selects the one-parameter
            // overload.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(bool)
            };
            object[] paramValues = new object[]
            {
                disposeInnerConnection
            };
            object result = this.m_privateObject.Invoke("GetOpenConnection", paramTypes, paramValues);
            // Same null check and wrapping as the parameterless overload.
            return result == null ? (Database_Accessor.ConnectionWrapper)result : Database_Accessor.ConnectionWrapper.AttachShadow(result);
        }
        /// <summary>
        ///Invokes GetNewOpenConnection.
        ///</summary>
        [ShadowingAttribute("GetNewOpenConnection@0")]
        public DbConnection GetNewOpenConnection()
        {
            global::System.Type[] paramTypes = new global::System.Type[]
            {
            };
            object[] paramValues = new object[]
            {
            };
            // Returns a plain DbConnection rather than a ConnectionWrapper, so no shadow is
            // attached to the result.
            return ((DbConnection)(this.m_privateObject.Invoke("GetNewOpenConnection", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes OpenConnection.
        ///</summary>
        [ShadowingAttribute("OpenConnection@0")]
        public DbConnection OpenConnection()
        {
            global::System.Type[] paramTypes = new global::System.Type[]
            {
            };
            object[] paramValues = new object[]
            {
            };
            // Also returns a plain DbConnection cast from the Invoke result, with no shadow.
            return ((DbConnection)(this.m_privateObject.Invoke("OpenConnection", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes SameNumberOfParametersAndValues.
        ///</summary>
        [ShadowingAttribute("SameNumberOfParametersAndValues@2")]
        public bool SameNumberOfParametersAndValues(DbCommand command, object[] values)
        {
            // The values array is passed as one object[] argument alongside the command.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(object[])
            };
            object[] paramValues = new object[]
            {
                command,
                values
            };
            // Invoke returns the bool boxed as object, and it is unboxed here; a null return would
            // throw NullReferenceException.
            return ((bool)(this.m_privateObject.Invoke("SameNumberOfParametersAndValues", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes BuildParameterName.
        ///</summary>
        [ShadowingAttribute("BuildParameterName@1")]
        public virtual string BuildParameterName(string name)
        {
            // A single string in and a string back. The result is cast, and null passes through.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(string)
            };
            object[] paramValues = new object[]
            {
                name
            };
            return ((string)(this.m_privateObject.Invoke("BuildParameterName", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes CreateCommandByCommandType.
        ///</summary>
        [ShadowingAttribute("CreateCommandByCommandType@2")]
        public DbCommand CreateCommandByCommandType(CommandType commandType, string commandText)
        {
            // CommandType comes first and is typed explicitly so the boxed enum matches this
            // signature.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(CommandType),
                typeof(string)
            };
            object[] paramValues = new object[]
            {
                commandType,
                commandText
            };
            return ((DbCommand)(this.m_privateObject.Invoke("CreateCommandByCommandType", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes AssignParameterValues.
        ///</summary>
        [ShadowingAttribute("AssignParameterValues@2")]
        public void AssignParameterValues(DbCommand command, object[] values)
        {
            // Only the array reference is forwarded; its elements are not unwrapped, so any shadow
            // placed inside values reaches the target as the shadow itself.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(object[])
            };
            object[] paramValues = new object[]
            {
                command,
                values
            };
            this.m_privateObject.Invoke("AssignParameterValues", paramTypes, paramValues);
        }
        /// <summary>
        ///Invokes CreateParameter.
        ///</summary>
        [ShadowingAttribute("CreateParameter@10")]
        public DbParameter CreateParameter(string name, DbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            // Ten types, the same list as AddParameter without the leading DbCommand, in the same
            // order as the values below.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(string),
                typeof(DbType),
                typeof(int),
                typeof(ParameterDirection),
                typeof(bool),
                typeof(byte),
                typeof(byte),
                typeof(string),
                typeof(DataRowVersion),
                typeof(object)
            };
            // As in AddParameter, only the final value is unwrapped from a shadow.
            object[] paramValues = new object[]
            {
                name,
                dbType,
                size,
                direction,
                nullable,
                precision,
                scale,
                sourceColumn,
                sourceVersion,
                value == null ? value : (value as BaseShadow != null ? ((BaseShadow)(value)).Target : value)
            };
            return ((DbParameter)(this.m_privateObject.Invoke("CreateParameter", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes CreateParameter.
        ///</summary>
        [ShadowingAttribute("CreateParameter@1")]
        public DbParameter CreateParameter(string name)
        {
            // The one-string overload creates a parameter from a name alone, told apart from the
            // ten-parameter overload by its single-entry type array.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(string)
            };
            object[] paramValues = new object[]
            {
                name
            };
            return ((DbParameter)(this.m_privateObject.Invoke("CreateParameter", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes UserParametersStartIndex.
        ///</summary>
        [ShadowingAttribute("UserParametersStartIndex@0")]
        public virtual int UserParametersStartIndex()
        {
            // Empty arrays select the parameterless method, and the boxed int result is unboxed.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
            };
            object[] paramValues = new object[]
            {
            };
            return ((int)(this.m_privateObject.Invoke("UserParametersStartIndex", paramTypes, paramValues)));
        }
        /// <summary>
        ///Invokes ConfigureParameter.
        ///</summary>
        [ShadowingAttribute("ConfigureParameter@11")]
        public virtual void ConfigureParameter(DbParameter param, string name, DbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            // An existing DbParameter comes first; the remaining ten types mirror CreateParameter
            // exactly.
            global::System.Type[] paramTypes = new global::System.Type[]
            {
                typeof(DbParameter),
                typeof(string),
                typeof(DbType),
                typeof(int),
                typeof(ParameterDirection),
                typeof(bool),
                typeof(byte),
                typeof(byte),
                typeof(string),
                typeof(DataRowVersion),
                typeof(object)
            };
            // The parameter object itself is passed as given, and only the trailing value is
            // unwrapped from a shadow.
            object[] paramValues = new object[]
            {
                param,
                name,
                dbType,
                size,
                direction,
                nullable,
                precision,
                scale,
                sourceColumn,
                sourceVersion,
                value == null ? value : (value as BaseShadow != null ? ((BaseShadow)(value)).Target : value)
            };
            this.m_privateObject.Invoke("ConfigureParameter", paramTypes, paramValues);
        }
        /// <summary>
        ///Gets or sets the connectionString field value.
        ///</summary>
        [ShadowingAttribute("connectionString")]
        public ConnectionString connectionString
        {
            get
            {
                // Reads the private field whose type is ConnectionString; the cast throws if the
                // field holds another type.
                return (ConnectionString)this.m_privateObject.GetField("connectionString");
            }
            set
            {
                // Replaces the target's field directly, with no setter logic in between.
                this.m_privateObject.SetField("connectionString", value);
            }
        }
        /// <summary>
        ///Gets or sets static field parameterCache.
        ///</summary>
        [ShadowingAttribute("parameterCache")]
        public static ParameterCache parameterCache
        {
            get
            {
                // The field is static on the target type and is read without an instance, so every
                // instance of that type sees the same value.
                return (ParameterCache)Database_Accessor.m_privateType.GetStaticField("parameterCache");
            }
            set
            {
                // Assigning through this setter replaces the static field for every instance of
                // the target type in the process.
                Database_Accessor.m_privateType.SetStaticField("parameterCache", value);
            }
        }
        /// <summary>
        ///Shadows Database+ConnectionWrapper so that tests can reach
        ///its non-public members.
        ///</summary>
        [ShadowingAttribute("Dorteza.MiniAccess.Database+ConnectionWrapper")]
        public class ConnectionWrapper : BaseShadow, IDisposable
        {
            /// <summary>
            /// The nested shadow keeps its own static PrivateType, separate from the outer class's
            /// field, pointing at the nested type.
            /// </summary>
            protected static PrivateType m_privateType;
            /// <summary>
            ///Initializes static members of the ConnectionWrapper class.
            ///</summary>
            static ConnectionWrapper()
            {
                // Reflection names a nested type as Outer+Inner, so this resolves the
                // ConnectionWrapper declared inside Database in the same assembly.
                Database_Accessor.ConnectionWrapper.m_privateType = new PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.Database+ConnectionWrapper");
            }
            /// <summary>
            ///Initializes a new instance of the ConnectionWrapper class.
            ///</summary>
            public ConnectionWrapper(PrivateObject a) : base(a)
            {
            }
            /// <summary>
            ///Gets a value representing the shadowed type.
            ///</summary>
            public static PrivateType ShadowedType
            {
                get
                {
                    // Returns this nested class's own PrivateType, not the one the outer accessor
                    // holds.
                    return Database_Accessor.ConnectionWrapper.m_privateType;
                }
            }
            /// <summary>
            ///Attaches a shadow to the specified object.
            ///</summary>
            public static new Database_Accessor.ConnectionWrapper AttachShadow(object a)
            {
                // The `new` modifier hides the base class's static AttachShadow. GetOpenConnection
                // calls this on every non-null result it gets back.
                return new Database_Accessor.ConnectionWrapper(new PrivateObject(a, Database_Accessor.ConnectionWrapper.m_privateType));
            }
            /// <summary>
            ///Gets a value representing the Connection value.
            ///</summary>
            [ShadowingAttribute("Connection")]
            public DbConnection Connection
            {
                [ShadowingAttribute("get_Connection@0")]
                get
                {
                    // The Connection property is reached through its get_Connection accessor, so
                    // the getter's own logic runs on the target.
                    global::System.Type[] paramTypes = new global::System.Type[]
                    {
                    };
                    object[] paramValues = new object[]
                    {
                    };
                    return (DbConnection)this.m_privateObject.Invoke("get_Connection", paramTypes, paramValues);
                }
            }
            /// <summary>
            ///Gets or sets the connection field value.
            ///</summary>
            [ShadowingAttribute("connection")]
            public DbConnection connection
            {
                get
                {
                    // Reads the private connection field directly; names match case-sensitively,
                    // so this and the Connection property are separate members.
                    return (DbConnection)this.m_privateObject.GetField("connection");
                }
                set
                {
                    // Writes the field directly with no setter logic in between; the value must be
                    // assignable to the field's type, or reflection throws.
                    this.m_privateObject.SetField("connection", value);
                }
            }
            /// <summary>
            ///Gets or sets the disposeConnection field value.
            ///</summary>
            [ShadowingAttribute("disposeConnection")]
            public bool disposeConnection
            {
                get
                {
                    // Invoke returns the bool boxed as object, and it is unboxed here.
                    return (bool)this.m_privateObject.GetField("disposeConnection");
                }
                set
                {
                    // Changes the target's flag directly. It takes effect for whatever the
                    // target's Dispose does with the flag when Dispose is called afterwards.
                    this.m_privateObject.SetField("disposeConnection", value);
                }
            }
            /// <summary>
            ///Invokes Dispose.
            ///</summary>
            [ShadowingAttribute("Dispose@0")]
            public void Dispose()
            {
                global::System.Type[] paramTypes = new global::System.Type[]
                {
                };
                object[] paramValues = new object[]
                {
                };
                // Forwards to the target's own Dispose. Because the shadow implements IDisposable,
                // a test can put it in a using block so the target's Dispose runs when the block
                // ends.
                this.m_privateObject.Invoke("Dispose", paramTypes, paramValues);
            }
        }
    }
}
