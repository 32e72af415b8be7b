/*
 * The provider-neutral base of SqlDatabase and SQLiteDatabase. The DbProviderFactory given by the
 * subclass builds connections, commands and parameters. Each Execute method opens its own
 * connection and closes it when done, except ExecuteReader, whose reader closes the connection
 * when it is closed. Inside an ambient TransactionScope every command with the same connection
 * string shares one connection, kept open until the transaction has completed, so that the work
 * stays in one local transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Dynamic;
using System.Transactions;

namespace Dorteza.MiniAccess
{
    /// <summary>
    /// Subclasses supply DeriveParameters and CreateProcedure and may override
    /// UserParametersStartIndex, BuildParameterName and SameNumberOfParametersAndValues; the rest
    /// of the class relies on these hooks to map values onto provider parameters.
    /// </summary>
    public abstract class Database
    {
        private readonly string connectionString;
        private readonly DbProviderFactory dbProviderFactory;

        protected Database(string connectionString, DbProviderFactory dbProviderFactory)
        {
            // Both checks run at construction, so a missing connection string or factory fails
            // here instead of at the first command.
            if (string.IsNullOrEmpty(connectionString)) throw new ArgumentException("连接字符串不能为空。", "connectionString");
            if (dbProviderFactory == null) throw new ArgumentNullException("dbProviderFactory");
            this.connectionString = connectionString;
            this.dbProviderFactory = dbProviderFactory;
        }

        #region Commands and parameters
        public virtual DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            return CreateCommandByCommandType(CommandType.StoredProcedure, storedProcedureName);
        }

        /// <summary>
        /// The procedure's parameters are discovered, then the values are assigned in order from
        /// UserParametersStartIndex on.
        /// </summary>
        public virtual DbCommand GetStoredProcCommand(string storedProcedureName, params object[] parameterValues)
        {
            // The base count check demands one value per discovered parameter, so a subclass that
            // skips leading parameters must override it as well. Example: with a start index of 1
            // and discovered parameters [return, @a, @b], the values (5, null) fill Parameters[1]
            // = 5 and Parameters[2] = DBNull.Value.
            DbCommand command = GetStoredProcCommand(storedProcedureName);
            // Outside a transaction, discovery opens and closes a connection of its own, so each
            // call with values costs an extra connection before the command runs.
            DiscoverParameters(command);
            if (!SameNumberOfParametersAndValues(command, parameterValues))
            {
                throw new InvalidOperationException("存储过程" + storedProcedureName + "的参数数量与提供的值数量不一致。");
            }
            for (int i = 0; i < parameterValues.Length; i++)
            {
                // null becomes DBNull.Value so that the provider sends SQL NULL instead of
                // treating the value as not supplied.
                command.Parameters[i + UserParametersStartIndex()].Value = parameterValues[i] ?? DBNull.Value;
            }
            return command;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            return CreateCommandByCommandType(CommandType.Text, query);
        }

        /// <summary>
        /// Adds to the command the parameters that the provider derives from the procedure, in the
        /// procedure's order (SQL Server puts its return value first).
        /// </summary>
        public void DiscoverParameters(DbCommand command)
        {
            // A separate discovery command keeps the caller's command free of this connection. The
            // connection is disposed when the using block ends, unless it is a transaction's
            // shared one.
            using (ConnectionWrapper wrapper = GetOpenConnection(true))
            using (DbCommand discoveryCommand = CreateCommandByCommandType(command.CommandType, command.CommandText))
            {
                discoveryCommand.Connection = wrapper.Connection;
                DeriveParameters(discoveryCommand);
                foreach (DbParameter parameter in discoveryCommand.Parameters)
                {
                    // Each parameter is cloned because a parameter object cannot belong to two
                    // commands' collections at once; the caller's command receives copies in
                    // discovery order.
                    command.Parameters.Add((DbParameter)((ICloneable)parameter).Clone());
                }
            }
        }

        protected abstract void DeriveParameters(DbCommand discoveryCommand);

        /// <summary>
        /// Index in command.Parameters of the first caller-supplied value; 0 means the values map
        /// one to one from the first parameter.
        /// </summary>
        protected virtual int UserParametersStartIndex()
        {
            return 0;
        }

        /// <summary>
        /// Both CreateParameter and GetParameterValue call this, so names that are set and names
        /// that are looked up are formed the same way; the base form leaves the name unchanged.
        /// </summary>
        public virtual string BuildParameterName(string name)
        {
            return name;
        }

        protected virtual bool SameNumberOfParametersAndValues(DbCommand command, object[] values)
        {
            return command.Parameters.Count == values.Length;
        }

        public abstract void CreateProcedure(string procedureName, string parametersText, string bodyText, bool always);

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter parameter = CreateParameter(name);
            parameter.DbType = dbType;
            parameter.Direction = ParameterDirection.Input;
            // Null is stored as DBNull.Value, as in GetStoredProcCommand.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        protected DbParameter CreateParameter(string name)
        {
            DbParameter parameter = dbProviderFactory.CreateParameter();
            parameter.ParameterName = BuildParameterName(name);
            return parameter;
        }

        public object GetParameterValue(DbCommand command, string name)
        {
            // Pass the bare name that was given to AddInParameter, because it is rebuilt here the
            // same way.
            return command.Parameters[BuildParameterName(name)].Value;
        }

        private DbCommand CreateCommandByCommandType(CommandType commandType, string commandText)
        {
            DbCommand command = dbProviderFactory.CreateCommand();
            command.CommandType = commandType;
            command.CommandText = commandText;
            return command;
        }
        #endregion

        #region Execute
        public int ExecuteNonQuery(DbCommand command)
        {
            // true: outside a transaction the connection is closed as soon as the count comes
            // back, while inside one it stays with the transaction.
            using (ConnectionWrapper wrapper = GetOpenConnection(true))
            {
                PrepareCommand(command, wrapper.Connection);
                return command.ExecuteNonQuery();
            }
        }

        public int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
        {
            // The command is built, run and disposed inside this overload and never reaches the
            // caller, so output parameter values cannot be read through it.
            using (DbCommand command = GetStoredProcCommand(storedProcedureName, parameterValues))
            {
                return ExecuteNonQuery(command);
            }
        }

        public int ExecuteNonQuery(CommandType commandType, string commandText)
        {
            using (DbCommand command = CreateCommandByCommandType(commandType, commandText))
            {
                return ExecuteNonQuery(command);
            }
        }

        public object ExecuteScalar(DbCommand command)
        {
            using (ConnectionWrapper wrapper = GetOpenConnection(true))
            {
                PrepareCommand(command, wrapper.Connection);
                return command.ExecuteScalar();
            }
        }

        public object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
        {
            using (DbCommand command = GetStoredProcCommand(storedProcedureName, parameterValues))
            {
                return ExecuteScalar(command);
            }
        }

        public object ExecuteScalar(CommandType commandType, string commandText)
        {
            using (DbCommand command = CreateCommandByCommandType(commandType, commandText))
            {
                return ExecuteScalar(command);
            }
        }

        /// <summary>
        /// The returned reader owns the connection and closes it when it is closed; inside a
        /// transaction the connection belongs to the transaction instead.
        /// </summary>
        public IDataReader ExecuteReader(DbCommand command)
        {
            // false: the wrapper must not dispose the connection, because the returned reader
            // still needs it.
            ConnectionWrapper wrapper = GetOpenConnection(false);
            try
            {
                PrepareCommand(command, wrapper.Connection);
                // Inside a transaction CloseConnection is left out, so that closing the reader
                // does not close the shared connection that later commands in the same transaction
                // reuse.
                if (Transaction.Current != null) return command.ExecuteReader();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // When preparation or execution fails, no reader exists to close the connection,
                // so it is closed here; a transaction's connection is left for
                // OnTransactionCompleted.
                if (Transaction.Current == null) wrapper.Connection.Close();
                throw;
            }
        }

        public IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
        {
            // The command is disposed as this method returns. The caller must close the reader,
            // which outside a transaction also closes the connection.
            using (DbCommand command = GetStoredProcCommand(storedProcedureName, parameterValues))
            {
                return ExecuteReader(command);
            }
        }

        public IDataReader ExecuteReader(CommandType commandType, string commandText)
        {
            using (DbCommand command = CreateCommandByCommandType(commandType, commandText))
            {
                return ExecuteReader(command);
            }
        }
        #endregion

        #region Dynamic objects
        /// <summary>
        /// The reader's current row, keyed by column name, with DBNull as null.
        /// </summary>
        public ExpandoObject LoadObject(IDataReader reader)
        {
            ExpandoObject obj = new ExpandoObject();
            IDictionary<string, object> values = obj;
            for (int i = 0; i < reader.FieldCount; i++)
            {
                // A later column with the same name overwrites an earlier one: for SELECT 1 AS a,
                // 2 AS a the object holds a = 2.
                values[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
            }
            return obj;
        }

        /// <summary>
        /// The remaining rows of the current result set; the reader stays open.
        /// </summary>
        public IList<ExpandoObject> LoadObjectList(IDataReader reader)
        {
            IList<ExpandoObject> list = new List<ExpandoObject>();
            // Reads until the current result set ends; NextResult is not called, so any later
            // result sets stay unread.
            while (reader.Read())
            {
                list.Add(LoadObject(reader));
            }
            return list;
        }

        public ExpandoObject FetchObject(string storedProcedureName, params object[] parameterValues)
        {
            using (IDataReader reader = ExecuteReader(storedProcedureName, parameterValues))
            {
                // Only the first row is read, and no row gives null. Closing the reader through
                // using also closes the connection outside a transaction.
                return reader.Read() ? LoadObject(reader) : null;
            }
        }

        public IList<ExpandoObject> FetchObjectList(string storedProcedureName, params object[] parameterValues)
        {
            using (IDataReader reader = ExecuteReader(storedProcedureName, parameterValues))
            {
                // The first result set is read to its end before the using block closes the
                // reader.
                return LoadObjectList(reader);
            }
        }
        #endregion

        #region Connections
        /// <summary>
        /// Inside a transaction the shared connection is handed out and never disposed by the
        /// wrapper; otherwise a new open connection, disposed with the wrapper when
        /// disposeInnerConnection is true.
        /// </summary>
        protected ConnectionWrapper GetOpenConnection(bool disposeInnerConnection)
        {
            // The transaction check comes first, so inside a TransactionScope the
            // disposeInnerConnection flag has no effect.
            DbConnection connection = GetTransactionConnection();
            if (connection != null) return new ConnectionWrapper(connection, false);
            connection = CreateOpenConnection();
            return new ConnectionWrapper(connection, disposeInnerConnection);
        }

        private DbConnection CreateOpenConnection()
        {
            DbConnection connection = dbProviderFactory.CreateConnection();
            connection.ConnectionString = connectionString;
            try
            {
                // A connection that fails to open is disposed before the exception is rethrown, so
                // the caller has nothing to clean up.
                connection.Open();
            }
            catch
            {
                connection.Dispose();
                throw;
            }
            return connection;
        }

        protected static void PrepareCommand(DbCommand command, DbConnection connection)
        {
            if (command == null) throw new ArgumentNullException("command");
            if (connection == null) throw new ArgumentNullException("connection");
            command.Connection = connection;
        }

        /// <summary>
        /// The command takes the transaction's own connection, so the command's connection and its
        /// transaction cannot disagree.
        /// </summary>
        protected static void PrepareCommand(DbCommand command, DbTransaction transaction)
        {
            if (command == null) throw new ArgumentNullException("command");
            if (transaction == null) throw new ArgumentNullException("transaction");
            PrepareCommand(command, transaction.Connection);
            command.Transaction = transaction;
        }

        /// <summary>
        /// Static, so every Database instance shares it: two instances with equal connection
        /// strings get the same connection within one transaction. Entries are keyed by transaction
        /// first, then by connection string.
        /// </summary>
        private static readonly Dictionary<Transaction, Dictionary<string, DbConnection>> transactionConnections =
            new Dictionary<Transaction, Dictionary<string, DbConnection>>();

        /// <summary>
        /// One open connection per ambient transaction and connection string, so that SqlClient
        /// keeps the work in one local transaction. It is released when the transaction has
        /// completed, not when a command ends.
        /// </summary>
        private DbConnection GetTransactionConnection()
        {
            Transaction current = Transaction.Current;
            if (current == null) return null;
            // The lock guards the shared map against concurrent commands and against
            // OnTransactionCompleted, which can run on another thread.
            lock (transactionConnections)
            {
                Dictionary<string, DbConnection> connections;
                if (!transactionConnections.TryGetValue(current, out connections))
                {
                    connections = new Dictionary<string, DbConnection>();
                    transactionConnections.Add(current, connections);
                    // The handler is subscribed once per transaction, when its first entry is
                    // made, so completion disposes every connection recorded for that transaction.
                    current.TransactionCompleted += OnTransactionCompleted;
                }
                DbConnection connection;
                if (!connections.TryGetValue(connectionString, out connection))
                {
                    // Opening inside the lock serializes connection creation across threads; if
                    // the open throws, no connection entry is added.
                    connection = CreateOpenConnection();
                    connections.Add(connectionString, connection);
                }
                return connection;
            }
        }

        private static void OnTransactionCompleted(object sender, TransactionEventArgs e)
        {
            Dictionary<string, DbConnection> connections;
            lock (transactionConnections)
            {
                // A transaction with no entry is ignored. The entry is removed under the lock and
                // its connections are disposed after the lock is released, so closing them does
                // not hold up other threads.
                if (!transactionConnections.TryGetValue(e.Transaction, out connections)) return;
                transactionConnections.Remove(e.Transaction);
            }
            foreach (DbConnection connection in connections.Values)
            {
                connection.Dispose();
            }
        }

        /// <summary>
        /// Gives every caller the same using pattern, whether the connection is owned and disposed
        /// with the wrapper, or borrowed from a transaction or left to a reader and kept open.
        /// </summary>
        protected class ConnectionWrapper : IDisposable
        {
            private readonly DbConnection connection;
            private readonly bool disposeConnection;

            public ConnectionWrapper(DbConnection connection, bool disposeConnection)
            {
                this.connection = connection;
                this.disposeConnection = disposeConnection;
            }

            public DbConnection Connection
            {
                get { return connection; }
            }

            public void Dispose()
            {
                if (disposeConnection) connection.Dispose();
            }
        }
        #endregion
    }
}
