using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using STT = Microsoft.VisualStudio.TestTools.UnitTesting;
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
        protected static STT.PrivateType m_privateType;
        /// <summary>
        ///Initializes static members of the Database_Accessor class.
        ///</summary>
        static Database_Accessor()
        {
            Database_Accessor.m_privateType = new STT.PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.Database");
        }
        /// <summary>
        ///Initializes a new instance of the Database_Accessor class.
        ///</summary>
        public Database_Accessor(STT.PrivateObject a) : base(a)
        {
        }
        /// <summary>
        ///Gets a value representing the shadowed type.
        ///</summary>
        public static STT.PrivateType ShadowedType
        {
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
            return new Database_Accessor(new STT.PrivateObject(a, Database_Accessor.m_privateType));
        }
        /// <summary>
        ///Gets static field VALID_USER_ID_TOKENS.
        ///</summary>
        [ShadowingAttribute("VALID_USER_ID_TOKENS")]
        public static string VALID_USER_ID_TOKENS
        {
            get
            {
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
                global::System.Type[] param1 = new global::System.Type[]
                {
                };
                object[] @__param = new object[]
                {
                };
                return (char)this.m_privateObject.Invoke("get_ParameterToken", param1, @__param);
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
                global::System.Type[] param2 = new global::System.Type[]
                {
                };
                object[] @__param1 = new object[]
                {
                };
                return (string)this.m_privateObject.Invoke("get_ConnectionString", param2, @__param1);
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
                return (DbProviderFactory)this.m_privateObject.GetField("dbProviderFactory");
            }
            set
            {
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
                global::System.Type[] param3 = new global::System.Type[]
                {
                };
                object[] @__param2 = new object[]
                {
                };
                return (DbProviderFactory)this.m_privateObject.Invoke("get_DbProviderFactory", param3, @__param2);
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
                global::System.Type[] param4 = new global::System.Type[]
                {
                };
                object[] @__param3 = new object[]
                {
                };
                return (string)this.m_privateObject.Invoke("get_ConnectionStringNoCredentials", param4, @__param3);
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
                global::System.Type[] param5 = new global::System.Type[]
                {
                };
                object[] @__param4 = new object[]
                {
                };
                return (string)this.m_privateObject.Invoke("get_ConnectionStringWithoutCredentials", param5, @__param4);
            }
        }
        /// <summary>
        ///Invokes CreateConnection.
        ///</summary>
        [ShadowingAttribute("CreateConnection@0")]
        public virtual DbConnection CreateConnection()
        {
            global::System.Type[] param6 = new global::System.Type[]
            {
            };
            object[] @__param5 = new object[]
            {
            };
            DbConnection actual;
            actual = ((DbConnection)(this.m_privateObject.Invoke("CreateConnection", param6, @__param5)));
            return actual;
        }
        /// <summary>
        ///Invokes DiscoverParameters.
        ///</summary>
        [ShadowingAttribute("DiscoverParameters@1")]
        public virtual void DiscoverParameters(DbCommand command)
        {
            global::System.Type[] param7 = new global::System.Type[]
            {
                typeof(DbCommand)
            };
            object[] @__param6 = new object[]
            {
                command
            };
            this.m_privateObject.Invoke("DiscoverParameters", param7, @__param6);
        }
        /// <summary>
        ///Invokes CreateCommand.
        ///</summary>
        [ShadowingAttribute("CreateCommand@1")]
        public virtual DbCommand CreateCommand(string commandText)
        {
            global::System.Type[] param8 = new global::System.Type[]
            {
                typeof(string)
            };
            object[] @__param7 = new object[]
            {
                commandText
            };
            DbCommand actual2;
            actual2 = ((DbCommand)(this.m_privateObject.Invoke("CreateCommand", param8, @__param7)));
            return actual2;
        }
        /// <summary>
        ///Invokes GetCommand.
        ///</summary>
        [ShadowingAttribute("GetCommand@1")]
        public virtual DbCommand GetCommand(string commandText)
        {
            global::System.Type[] param9 = new global::System.Type[]
            {
                typeof(string)
            };
            object[] @__param8 = new object[]
            {
                commandText
            };
            DbCommand actual3;
            actual3 = ((DbCommand)(this.m_privateObject.Invoke("GetCommand", param9, @__param8)));
            return actual3;
        }
        /// <summary>
        ///Invokes GetCommand.
        ///</summary>
        [ShadowingAttribute("GetCommand@2")]
        public virtual DbCommand GetCommand(string commandText, params object[] parameterValues)
        {
            global::System.Type[] param10 = new global::System.Type[]
            {
                typeof(string),
                typeof(object[])
            };
            object[] @__param9 = new object[]
            {
                commandText,
                parameterValues
            };
            DbCommand actual4;
            actual4 = ((DbCommand)(this.m_privateObject.Invoke("GetCommand", param10, @__param9)));
            return actual4;
        }
        /// <summary>
        ///Invokes ExecuteNonQuery.
        ///</summary>
        [ShadowingAttribute("ExecuteNonQuery@1")]
        public virtual int ExecuteNonQuery(DbCommand command)
        {
            global::System.Type[] param11 = new global::System.Type[]
            {
                typeof(DbCommand)
            };
            object[] @__param10 = new object[]
            {
                command
            };
            int actual5;
            actual5 = ((int)(this.m_privateObject.Invoke("ExecuteNonQuery", param11, @__param10)));
            return actual5;
        }
        /// <summary>
        ///Invokes ExecuteNonQuery.
        ///</summary>
        [ShadowingAttribute("ExecuteNonQuery@2")]
        public virtual int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            global::System.Type[] param12 = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(DbTransaction)
            };
            object[] @__param11 = new object[]
            {
                command,
                transaction
            };
            int actual6;
            actual6 = ((int)(this.m_privateObject.Invoke("ExecuteNonQuery", param12, @__param11)));
            return actual6;
        }
        /// <summary>
        ///Invokes ExecuteNonQuery.
        ///</summary>
        [ShadowingAttribute("ExecuteNonQuery@2")]
        public virtual int ExecuteNonQuery(string commandText, params object[] parameters)
        {
            global::System.Type[] param13 = new global::System.Type[]
            {
                typeof(string),
                typeof(object[])
            };
            object[] @__param12 = new object[]
            {
                commandText,
                parameters
            };
            int actual7;
            actual7 = ((int)(this.m_privateObject.Invoke("ExecuteNonQuery", param13, @__param12)));
            return actual7;
        }
        /// <summary>
        ///Invokes ExecuteNonQuery.
        ///</summary>
        [ShadowingAttribute("ExecuteNonQuery@3")]
        public virtual int ExecuteNonQuery(DbTransaction transaction, string commandText, params object[] parameterValues)
        {
            global::System.Type[] param14 = new global::System.Type[]
            {
                typeof(DbTransaction),
                typeof(string),
                typeof(object[])
            };
            object[] @__param13 = new object[]
            {
                transaction,
                commandText,
                parameterValues
            };
            int actual8;
            actual8 = ((int)(this.m_privateObject.Invoke("ExecuteNonQuery", param14, @__param13)));
            return actual8;
        }
        /// <summary>
        ///Invokes ExecuteNonQuery.
        ///</summary>
        [ShadowingAttribute("ExecuteNonQuery@2")]
        public virtual int ExecuteNonQuery(CommandType commandType, string commandText)
        {
            global::System.Type[] param15 = new global::System.Type[]
            {
                typeof(CommandType),
                typeof(string)
            };
            object[] @__param14 = new object[]
            {
                commandType,
                commandText
            };
            int actual9;
            actual9 = ((int)(this.m_privateObject.Invoke("ExecuteNonQuery", param15, @__param14)));
            return actual9;
        }
        /// <summary>
        ///Invokes ExecuteNonQuery.
        ///</summary>
        [ShadowingAttribute("ExecuteNonQuery@3")]
        public virtual int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText)
        {
            global::System.Type[] param16 = new global::System.Type[]
            {
                typeof(DbTransaction),
                typeof(CommandType),
                typeof(string)
            };
            object[] @__param15 = new object[]
            {
                transaction,
                commandType,
                commandText
            };
            int actual10;
            actual10 = ((int)(this.m_privateObject.Invoke("ExecuteNonQuery", param16, @__param15)));
            return actual10;
        }
        /// <summary>
        ///Invokes ExecuteReader.
        ///</summary>
        [ShadowingAttribute("ExecuteReader@1")]
        public virtual IDataReader ExecuteReader(DbCommand command)
        {
            global::System.Type[] param17 = new global::System.Type[]
            {
                typeof(DbCommand)
            };
            object[] @__param16 = new object[]
            {
                command
            };
            IDataReader actual11;
            actual11 = ((IDataReader)(this.m_privateObject.Invoke("ExecuteReader", param17, @__param16)));
            return actual11;
        }
        /// <summary>
        ///Invokes ExecuteReader.
        ///</summary>
        [ShadowingAttribute("ExecuteReader@2")]
        public virtual IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
        {
            global::System.Type[] param18 = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(DbTransaction)
            };
            object[] @__param17 = new object[]
            {
                command,
                transaction
            };
            IDataReader actual12;
            actual12 = ((IDataReader)(this.m_privateObject.Invoke("ExecuteReader", param18, @__param17)));
            return actual12;
        }
        /// <summary>
        ///Invokes ExecuteReader.
        ///</summary>
        [ShadowingAttribute("ExecuteReader@2")]
        public virtual IDataReader ExecuteReader(string commandText, params object[] parameters)
        {
            global::System.Type[] param19 = new global::System.Type[]
            {
                typeof(string),
                typeof(object[])
            };
            object[] @__param18 = new object[]
            {
                commandText,
                parameters
            };
            IDataReader actual13;
            actual13 = ((IDataReader)(this.m_privateObject.Invoke("ExecuteReader", param19, @__param18)));
            return actual13;
        }
        /// <summary>
        ///Invokes ExecuteReader.
        ///</summary>
        [ShadowingAttribute("ExecuteReader@3")]
        public IDataReader ExecuteReader(DbTransaction transaction, string commandText, params object[] parameterValues)
        {
            global::System.Type[] param20 = new global::System.Type[]
            {
                typeof(DbTransaction),
                typeof(string),
                typeof(object[])
            };
            object[] @__param19 = new object[]
            {
                transaction,
                commandText,
                parameterValues
            };
            IDataReader actual14;
            actual14 = ((IDataReader)(this.m_privateObject.Invoke("ExecuteReader", param20, @__param19)));
            return actual14;
        }
        /// <summary>
        ///Invokes ExecuteReader.
        ///</summary>
        [ShadowingAttribute("ExecuteReader@2")]
        public IDataReader ExecuteReader(CommandType commandType, string commandText)
        {
            global::System.Type[] param21 = new global::System.Type[]
            {
                typeof(CommandType),
                typeof(string)
            };
            object[] @__param20 = new object[]
            {
                commandType,
                commandText
            };
            IDataReader actual15;
            actual15 = ((IDataReader)(this.m_privateObject.Invoke("ExecuteReader", param21, @__param20)));
            return actual15;
        }
        /// <summary>
        ///Invokes ExecuteReader.
        ///</summary>
        [ShadowingAttribute("ExecuteReader@3")]
        public IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText)
        {
            global::System.Type[] param22 = new global::System.Type[]
            {
                typeof(DbTransaction),
                typeof(CommandType),
                typeof(string)
            };
            object[] @__param21 = new object[]
            {
                transaction,
                commandType,
                commandText
            };
            IDataReader actual16;
            actual16 = ((IDataReader)(this.m_privateObject.Invoke("ExecuteReader", param22, @__param21)));
            return actual16;
        }
        /// <summary>
        ///Invokes LoadObject.
        ///</summary>
        [ShadowingAttribute("LoadObject@1")]
        public ExpandoObject LoadObject(IDataReader reader)
        {
            global::System.Type[] param23 = new global::System.Type[]
            {
                typeof(IDataReader)
            };
            object[] @__param22 = new object[]
            {
                reader
            };
            ExpandoObject actual17;
            actual17 = ((ExpandoObject)(this.m_privateObject.Invoke("LoadObject", param23, @__param22)));
            return actual17;
        }
        /// <summary>
        ///Invokes FindObject.
        ///</summary>
        [ShadowingAttribute("FindObject@2")]
        public ExpandoObject FindObject(string commandText, params object[] parameterValues)
        {
            global::System.Type[] param24 = new global::System.Type[]
            {
                typeof(string),
                typeof(object[])
            };
            object[] @__param23 = new object[]
            {
                commandText,
                parameterValues
            };
            ExpandoObject actual18;
            actual18 = ((ExpandoObject)(this.m_privateObject.Invoke("FindObject", param24, @__param23)));
            return actual18;
        }
        /// <summary>
        ///Invokes SearchObjects.
        ///</summary>
        [ShadowingAttribute("SearchObjects@2")]
        public IList<ExpandoObject> SearchObjects(string commandText, params object[] parameterValues)
        {
            global::System.Type[] param25 = new global::System.Type[]
            {
                typeof(string),
                typeof(object[])
            };
            object[] @__param24 = new object[]
            {
                commandText,
                parameterValues
            };
            IList<ExpandoObject> actual19;
            actual19 = ((IList<ExpandoObject>)(this.m_privateObject.Invoke("SearchObjects", param25, @__param24)));
            return actual19;
        }
        /// <summary>
        ///Invokes AddParameter.
        ///</summary>
        [ShadowingAttribute("AddParameter@11")]
        public virtual void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            global::System.Type[] param26 = new global::System.Type[]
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
            object[] @__param25 = new object[]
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
            this.m_privateObject.Invoke("AddParameter", param26, @__param25);
        }
        /// <summary>
        ///Invokes AddParameter.
        ///</summary>
        [ShadowingAttribute("AddParameter@7")]
        public void AddParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            global::System.Type[] param27 = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(string),
                typeof(DbType),
                typeof(ParameterDirection),
                typeof(string),
                typeof(DataRowVersion),
                typeof(object)
            };
            object[] @__param26 = new object[]
            {
                command,
                name,
                dbType,
                direction,
                sourceColumn,
                sourceVersion,
                value == null ? value : (value as BaseShadow != null ? ((BaseShadow)(value)).Target : value)
            };
            this.m_privateObject.Invoke("AddParameter", param27, @__param26);
        }
        /// <summary>
        ///Invokes AddOutParameter.
        ///</summary>
        [ShadowingAttribute("AddOutParameter@4")]
        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            global::System.Type[] param28 = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(string),
                typeof(DbType),
                typeof(int)
            };
            object[] @__param27 = new object[]
            {
                command,
                name,
                dbType,
                size
            };
            this.m_privateObject.Invoke("AddOutParameter", param28, @__param27);
        }
        /// <summary>
        ///Invokes AddInParameter.
        ///</summary>
        [ShadowingAttribute("AddInParameter@3")]
        public void AddInParameter(DbCommand command, string name, DbType dbType)
        {
            global::System.Type[] param29 = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(string),
                typeof(DbType)
            };
            object[] @__param28 = new object[]
            {
                command,
                name,
                dbType
            };
            this.m_privateObject.Invoke("AddInParameter", param29, @__param28);
        }
        /// <summary>
        ///Invokes AddInParameter.
        ///</summary>
        [ShadowingAttribute("AddInParameter@4")]
        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            global::System.Type[] param30 = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(string),
                typeof(DbType),
                typeof(object)
            };
            object[] @__param29 = new object[]
            {
                command,
                name,
                dbType,
                value == null ? value : (value as BaseShadow != null ? ((BaseShadow)(value)).Target : value)
            };
            this.m_privateObject.Invoke("AddInParameter", param30, @__param29);
        }
        /// <summary>
        ///Invokes AddInParameter.
        ///</summary>
        [ShadowingAttribute("AddInParameter@5")]
        public void AddInParameter(DbCommand command, string name, DbType dbType, string sourceColumn, DataRowVersion sourceVersion)
        {
            global::System.Type[] param31 = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(string),
                typeof(DbType),
                typeof(string),
                typeof(DataRowVersion)
            };
            object[] @__param30 = new object[]
            {
                command,
                name,
                dbType,
                sourceColumn,
                sourceVersion
            };
            this.m_privateObject.Invoke("AddInParameter", param31, @__param30);
        }
        /// <summary>
        ///Invokes ClearParameterCache.
        ///</summary>
        [ShadowingAttribute("ClearParameterCache@0")]
        public static void ClearParameterCache()
        {
            global::System.Type[] param32 = new global::System.Type[]
            {
            };
            object[] @__param31 = new object[]
            {
            };
            Database_Accessor.m_privateType.InvokeStatic("ClearParameterCache", param32, @__param31);
        }
        /// <summary>
        ///Invokes SetParameterValue.
        ///</summary>
        [ShadowingAttribute("SetParameterValue@3")]
        public virtual void SetParameterValue(DbCommand command, string parameterName, object value)
        {
            global::System.Type[] param33 = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(string),
                typeof(object)
            };
            object[] @__param32 = new object[]
            {
                command,
                parameterName,
                value == null ? value : (value as BaseShadow != null ? ((BaseShadow)(value)).Target : value)
            };
            this.m_privateObject.Invoke("SetParameterValue", param33, @__param32);
        }
        /// <summary>
        ///Invokes PrepareCommand.
        ///</summary>
        [ShadowingAttribute("PrepareCommand@2")]
        public static void PrepareCommand(DbCommand command, DbConnection connection)
        {
            global::System.Type[] param34 = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(DbConnection)
            };
            object[] @__param33 = new object[]
            {
                command,
                connection
            };
            Database_Accessor.m_privateType.InvokeStatic("PrepareCommand", param34, @__param33);
        }
        /// <summary>
        ///Invokes PrepareCommand.
        ///</summary>
        [ShadowingAttribute("PrepareCommand@2")]
        public static void PrepareCommand(DbCommand command, DbTransaction transaction)
        {
            global::System.Type[] param35 = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(DbTransaction)
            };
            object[] @__param34 = new object[]
            {
                command,
                transaction
            };
            Database_Accessor.m_privateType.InvokeStatic("PrepareCommand", param35, @__param34);
        }
        /// <summary>
        ///Invokes GetOpenConnection.
        ///</summary>
        [ShadowingAttribute("GetOpenConnection@0")]
        public Database_Accessor.ConnectionWrapper GetOpenConnection()
        {
            global::System.Type[] param36 = new global::System.Type[]
            {
            };
            object[] @__param35 = new object[]
            {
            };
            Database_Accessor.ConnectionWrapper actual20;
            object tmp = this.m_privateObject.Invoke("GetOpenConnection", param36, @__param35);
            actual20 = tmp == null ? (Database_Accessor.ConnectionWrapper)tmp : Database_Accessor.ConnectionWrapper.AttachShadow(tmp);
            return actual20;
        }
        /// <summary>
        ///Invokes GetOpenConnection.
        ///</summary>
        [ShadowingAttribute("GetOpenConnection@1")]
        public Database_Accessor.ConnectionWrapper GetOpenConnection(bool disposeInnerConnection)
        {
            global::System.Type[] param37 = new global::System.Type[]
            {
                typeof(bool)
            };
            object[] @__param36 = new object[]
            {
                disposeInnerConnection
            };
            Database_Accessor.ConnectionWrapper actual21;
            object tmp2 = this.m_privateObject.Invoke("GetOpenConnection", param37, @__param36);
            actual21 = tmp2 == null ? (Database_Accessor.ConnectionWrapper)tmp2 : Database_Accessor.ConnectionWrapper.AttachShadow(tmp2);
            return actual21;
        }
        /// <summary>
        ///Invokes GetNewOpenConnection.
        ///</summary>
        [ShadowingAttribute("GetNewOpenConnection@0")]
        public DbConnection GetNewOpenConnection()
        {
            global::System.Type[] param38 = new global::System.Type[]
            {
            };
            object[] @__param37 = new object[]
            {
            };
            DbConnection actual22;
            actual22 = ((DbConnection)(this.m_privateObject.Invoke("GetNewOpenConnection", param38, @__param37)));
            return actual22;
        }
        /// <summary>
        ///Invokes OpenConnection.
        ///</summary>
        [ShadowingAttribute("OpenConnection@0")]
        public DbConnection OpenConnection()
        {
            global::System.Type[] param39 = new global::System.Type[]
            {
            };
            object[] @__param38 = new object[]
            {
            };
            DbConnection actual23;
            actual23 = ((DbConnection)(this.m_privateObject.Invoke("OpenConnection", param39, @__param38)));
            return actual23;
        }
        /// <summary>
        ///Invokes SameNumberOfParametersAndValues.
        ///</summary>
        [ShadowingAttribute("SameNumberOfParametersAndValues@2")]
        public bool SameNumberOfParametersAndValues(DbCommand command, object[] values)
        {
            global::System.Type[] param40 = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(object[])
            };
            object[] @__param39 = new object[]
            {
                command,
                values
            };
            bool actual24;
            actual24 = ((bool)(this.m_privateObject.Invoke("SameNumberOfParametersAndValues", param40, @__param39)));
            return actual24;
        }
        /// <summary>
        ///Invokes BuildParameterName.
        ///</summary>
        [ShadowingAttribute("BuildParameterName@1")]
        public virtual string BuildParameterName(string name)
        {
            global::System.Type[] param41 = new global::System.Type[]
            {
                typeof(string)
            };
            object[] @__param40 = new object[]
            {
                name
            };
            string actual25;
            actual25 = ((string)(this.m_privateObject.Invoke("BuildParameterName", param41, @__param40)));
            return actual25;
        }
        /// <summary>
        ///Invokes CreateCommandByCommandType.
        ///</summary>
        [ShadowingAttribute("CreateCommandByCommandType@2")]
        public DbCommand CreateCommandByCommandType(CommandType commandType, string commandText)
        {
            global::System.Type[] param42 = new global::System.Type[]
            {
                typeof(CommandType),
                typeof(string)
            };
            object[] @__param41 = new object[]
            {
                commandType,
                commandText
            };
            DbCommand actual26;
            actual26 = ((DbCommand)(this.m_privateObject.Invoke("CreateCommandByCommandType", param42, @__param41)));
            return actual26;
        }
        /// <summary>
        ///Invokes AssignParameterValues.
        ///</summary>
        [ShadowingAttribute("AssignParameterValues@2")]
        public void AssignParameterValues(DbCommand command, object[] values)
        {
            global::System.Type[] param43 = new global::System.Type[]
            {
                typeof(DbCommand),
                typeof(object[])
            };
            object[] @__param42 = new object[]
            {
                command,
                values
            };
            this.m_privateObject.Invoke("AssignParameterValues", param43, @__param42);
        }
        /// <summary>
        ///Invokes CreateParameter.
        ///</summary>
        [ShadowingAttribute("CreateParameter@10")]
        public DbParameter CreateParameter(string name, DbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            global::System.Type[] param44 = new global::System.Type[]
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
            object[] @__param43 = new object[]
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
            DbParameter actual27;
            actual27 = ((DbParameter)(this.m_privateObject.Invoke("CreateParameter", param44, @__param43)));
            return actual27;
        }
        /// <summary>
        ///Invokes CreateParameter.
        ///</summary>
        [ShadowingAttribute("CreateParameter@1")]
        public DbParameter CreateParameter(string name)
        {
            global::System.Type[] param45 = new global::System.Type[]
            {
                typeof(string)
            };
            object[] @__param44 = new object[]
            {
                name
            };
            DbParameter actual28;
            actual28 = ((DbParameter)(this.m_privateObject.Invoke("CreateParameter", param45, @__param44)));
            return actual28;
        }
        /// <summary>
        ///Invokes UserParametersStartIndex.
        ///</summary>
        [ShadowingAttribute("UserParametersStartIndex@0")]
        public virtual int UserParametersStartIndex()
        {
            global::System.Type[] param46 = new global::System.Type[]
            {
            };
            object[] @__param45 = new object[]
            {
            };
            int actual29;
            actual29 = ((int)(this.m_privateObject.Invoke("UserParametersStartIndex", param46, @__param45)));
            return actual29;
        }
        /// <summary>
        ///Invokes ConfigureParameter.
        ///</summary>
        [ShadowingAttribute("ConfigureParameter@11")]
        public virtual void ConfigureParameter(DbParameter param, string name, DbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            global::System.Type[] param47 = new global::System.Type[]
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
            object[] @__param46 = new object[]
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
            this.m_privateObject.Invoke("ConfigureParameter", param47, @__param46);
        }
        /// <summary>
        ///Gets or sets the connectionString field value.
        ///</summary>
        [ShadowingAttribute("connectionString")]
        public ConnectionString connectionString
        {
            get
            {
                return (ConnectionString)this.m_privateObject.GetField("connectionString");
            }
            set
            {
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
                return (ParameterCache)Database_Accessor.m_privateType.GetStaticField("parameterCache");
            }
            set
            {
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
            protected static STT.PrivateType m_privateType;
            /// <summary>
            ///Initializes static members of the ConnectionWrapper class.
            ///</summary>
            static ConnectionWrapper()
            {
                Database_Accessor.ConnectionWrapper.m_privateType = new STT.PrivateType("Dorteza.MiniAccess, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Dorteza.MiniAccess.Database+ConnectionWrapper");
            }
            /// <summary>
            ///Initializes a new instance of the ConnectionWrapper class.
            ///</summary>
            public ConnectionWrapper(STT.PrivateObject a) : base(a)
            {
            }
            /// <summary>
            ///Gets a value representing the shadowed type.
            ///</summary>
            public static STT.PrivateType ShadowedType
            {
                get
                {
                    return Database_Accessor.ConnectionWrapper.m_privateType;
                }
            }
            /// <summary>
            ///Attaches a shadow to the specified object.
            ///</summary>
            public static new Database_Accessor.ConnectionWrapper AttachShadow(object a)
            {
                return new Database_Accessor.ConnectionWrapper(new STT.PrivateObject(a, Database_Accessor.ConnectionWrapper.m_privateType));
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
                    global::System.Type[] param1 = new global::System.Type[]
                    {
                    };
                    object[] @__param = new object[]
                    {
                    };
                    return (DbConnection)this.m_privateObject.Invoke("get_Connection", param1, @__param);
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
                    return (DbConnection)this.m_privateObject.GetField("connection");
                }
                set
                {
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
                    return (bool)this.m_privateObject.GetField("disposeConnection");
                }
                set
                {
                    this.m_privateObject.SetField("disposeConnection", value);
                }
            }
            /// <summary>
            ///Invokes Dispose.
            ///</summary>
            [ShadowingAttribute("Dispose@0")]
            public void Dispose()
            {
                global::System.Type[] param2 = new global::System.Type[]
                {
                };
                object[] @__param1 = new object[]
                {
                };
                this.m_privateObject.Invoke("Dispose", param2, @__param1);
            }
        }
    }
}
