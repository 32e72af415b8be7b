/*
 * Adapts the provider-neutral Database base to SQL Server: SqlClientFactory supplies the commands
 * and parameters, parameter names get an '@' prefix, and parameters derived from a procedure skip
 * the leading return-value slot. GetStoredProcCommand decides for each name whether to call a real
 * stored procedure or to treat the name as a SQL template. It asks the server through
 * ExistsProcedure only once per name and keeps the answer in the process-wide MemoryCache. A
 * template uses {0}, {1} placeholders, which become @value0, @value1 parameters. ExistsProcedure,
 * DropProcedure and CreateProcedure query sysobjects and run plain text batches through the base
 * ExecuteScalar and ExecuteNonQuery.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml;
using System.Text.RegularExpressions;
using System.Runtime.Caching;
namespace Dorteza.MiniAccess.SqlServer
{
    /// <summary>
    /// Code access security demand: every caller up the stack must hold SqlClientPermission to use
    /// this class.
    /// </summary>
    [SqlClientPermissionAttribute(System.Security.Permissions.SecurityAction.Demand)]
    public class SqlDatabase : Database
    {
        /// <summary>
        /// Passing SqlClientFactory.Instance makes the base build SqlConnection, SqlCommand and
        /// SqlParameter objects, which CheckIfSqlCommand and the casts to SqlCommand and
        /// SqlParameter below rely on.
        /// </summary>
        public SqlDatabase(string connectionString)
            : base(connectionString, SqlClientFactory.Instance)
        {
        }

        /// <summary>
        /// The prefix that BuildParameterName adds to names that lack it.
        /// </summary>
        protected char ParameterToken { get { return '@'; } }

        #region Provider Specific Database Members
        /// <summary>
        /// SqlCommand.ExecuteXmlReader has no DbCommand counterpart, which is why the command must
        /// be a SqlCommand.
        /// </summary>
        public XmlReader ExecuteXmlReader(DbCommand command)
        {
            SqlCommand sqlCommand = CheckIfSqlCommand(command);
            // The wrapper is not disposed here, so the connection stays open while the caller
            // reads the returned XmlReader.
            Database.ConnectionWrapper wrapper = GetOpenConnection(false);
            PrepareCommand(command, wrapper.Connection);
            return sqlCommand.ExecuteXmlReader();
        }

        /// <summary>
        /// Runs inside the caller's transaction instead of taking a connection from
        /// GetOpenConnection.
        /// </summary>
        public XmlReader ExecuteXmlReader(DbCommand command, DbTransaction transaction)
        {
            SqlCommand sqlCommand = CheckIfSqlCommand(command);
            PrepareCommand(sqlCommand, transaction);
            return sqlCommand.ExecuteXmlReader();
        }

        /// <summary>
        /// Any other DbCommand type is rejected with ArgumentException; so is null, because the
        /// as-cast yields null.
        /// </summary>
        private static SqlCommand CheckIfSqlCommand(DbCommand command)
        {
            SqlCommand sqlCommand = command as SqlCommand;
            if (sqlCommand == null)
                throw new ArgumentException("The command must be a SqlCommand.", "command");

            return sqlCommand;
        }
        #endregion

        protected override void DeriveParameters(DbCommand discoveryCommand)
        {
            SqlCommandBuilder.DeriveParameters((SqlCommand)discoveryCommand);
        }

        /// <summary>
        /// Index 1 skips the return-value parameter that DeriveParameters puts at position 0, so
        /// user values are matched from the second parameter on.
        /// </summary>
        protected override int UserParametersStartIndex()
        {
            return 1;
        }

        public override string BuildParameterName(string name)
        {
            if (name[0] != ParameterToken)
            {
                return name.Insert(0, new String(ParameterToken, 1));
            }
            return name;
        }
        protected override bool SameNumberOfParametersAndValues(System.Data.Common.DbCommand command, object[] values)
        {
            int numberOfParametersToIgnore = 1;
            int numberOfParametersToStoredProcedure = command.Parameters.Count - numberOfParametersToIgnore;
            int numberOfValuesProvidedForStoredProcedure = values.Length;
            return (numberOfParametersToStoredProcedure == numberOfValuesProvidedForStoredProcedure);
        }


        #region AddParameter Methods

        /// <summary>
        /// Builds a fully specified SqlParameter and appends it to the command; every shorter
        /// overload below ends here.
        /// </summary>
        public virtual void AddParameter(DbCommand command, string name, SqlDbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            DbParameter parameter = CreateParameter(name, dbType, size, direction, nullable, precision, scale, sourceColumn, sourceVersion, value);

            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Size, precision and scale stay 0, and the parameter is marked not nullable.
        /// </summary>
        public void AddParameter(DbCommand command, string name, SqlDbType dbType, ParameterDirection direction, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            AddParameter(command, name, dbType, 0, direction, false, 0, 0, sourceColumn, sourceVersion, value);
        }

        /// <summary>
        /// Output parameters are nullable and start as DBNull; the size is passed through because a
        /// variable-length output parameter needs one.
        /// </summary>
        public void AddOutParameter(DbCommand command, string name, SqlDbType dbType, int size)
        {
            AddParameter(command, name, dbType, size, ParameterDirection.Output, true, 0, 0, String.Empty, DataRowVersion.Default, DBNull.Value);
        }

        /// <summary>
        /// With no value the parameter is sent as DBNull, since ConfigureParameter maps null to
        /// DBNull.Value.
        /// </summary>
        public void AddInParameter(DbCommand command, string name, SqlDbType dbType)
        {
            AddParameter(command, name, dbType, ParameterDirection.Input, String.Empty, DataRowVersion.Default, null);
        }

        public void AddInParameter(DbCommand command, string name, SqlDbType dbType, object value)
        {
            AddParameter(command, name, dbType, ParameterDirection.Input, String.Empty, DataRowVersion.Default, value);
        }

        /// <summary>
        /// No value is set: ADO.NET reads it from sourceColumn of each DataRow, in the given row
        /// version, when a data adapter runs the command.
        /// </summary>
        public void AddInParameter(DbCommand command, string name, SqlDbType dbType, string sourceColumn, DataRowVersion sourceVersion)
        {
            AddParameter(command, name, dbType, 0, ParameterDirection.Input, true, 0, 0, sourceColumn, sourceVersion, null);
        }

        /// <summary>
        /// With SqlClientFactory the base factory returns a SqlParameter, so the as-cast is
        /// expected to succeed.
        /// </summary>
        protected DbParameter CreateParameter(string name, SqlDbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            SqlParameter param = CreateParameter(name) as SqlParameter;
            ConfigureParameter(param, name, dbType, size, direction, nullable, precision, scale, sourceColumn, sourceVersion, value);

            return param;
        }

        protected virtual void ConfigureParameter(SqlParameter param, string name, SqlDbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            param.SqlDbType = dbType;
            param.Size = size;
            // A null value becomes DBNull.Value, because ADO.NET treats a parameter whose Value is
            // null as not supplied rather than as SQL NULL.
            param.Value = value == null ? DBNull.Value : value;
            param.Direction = direction;
            param.IsNullable = nullable;
            param.Precision = precision;
            param.Scale = scale;
            param.SourceColumn = sourceColumn;
            param.SourceVersion = sourceVersion;
        }

        #endregion
        public override DbCommand GetStoredProcCommand(string storedProcedureName, params object[] parameterValues)
        {
            if (IsStoreProc(storedProcedureName))
            {
                return base.GetStoredProcCommand(storedProcedureName, parameterValues);
            }
            else
            {
                return GetCommandTextCommand(storedProcedureName, parameterValues);
            }
        }
        /// <summary>
        /// After CombineSqlText rewrites the placeholders, the template itself becomes the command
        /// text of a text command, and the generated parameters are attached to it.
        /// </summary>
        private DbCommand GetCommandTextCommand(string storedProcedureName, object[] parameterValues)
        {
            List<DbParameter> parameterList = CombineSqlText(ref storedProcedureName, parameterValues);
            var dbCommand = GetSqlStringCommand(storedProcedureName);
            dbCommand.Parameters.AddRange(parameterList.ToArray());
            return dbCommand;
        }
        /// <summary>
        /// Each name is looked up on the server only once per process. The answer is kept in
        /// MemoryCache.Default under "SQLTEXT_" plus the upper-cased name, so "getuser" and
        /// "GetUser" share one entry. The key holds no connection string, so every SqlDatabase
        /// instance shares the answer. A procedure created after a false entry was stored is still
        /// treated as text.
        /// </summary>
        private bool IsStoreProc(string storedProcedureName)
        {

            ObjectCache cache = MemoryCache.Default;
            var key = "SQLTEXT_" + storedProcedureName.ToUpper();
            if (cache[key] != null)
            {
                // A cached false is also non-null, so both answers are served from the cache.
                return (bool)cache[key];
            }
            if (ExistsProcedure(storedProcedureName))
            {
                cache[key] = true;
                return true;
            }
            cache[key] = false;
            return false;
        }
        /// <summary>
        /// 组合带条件参数的SQL语句
        /// </summary>
        /// <param name="sqlText">SQL语句模板，其中使用{0},{1}等作为参数占位</param>
        /// <param name="templateArgs">参数</param>
        /// <returns>参数列表</returns>
        private static List<DbParameter> CombineSqlText(ref string sqlText, object[] templateArgs)
        {
            // Order matters: GetParameters first collects the distinct placeholder numbers and
            // builds their parameters, then ReplaceConditionTemplate rewrites the text. The ref
            // argument hands the rewritten statement back to the caller.
            List<int> numList;
            List<DbParameter> parameterList;
            GetParameters(sqlText, templateArgs, out numList, out parameterList);


            sqlText = ReplaceConditionTemplate(sqlText, numList, parameterList);
            return parameterList;
        }

        /// <summary>
        /// 去掉语句字符串中的参数编号标签{0}{1}{2}…直接显示参数
        /// </summary>
        /// <returns>核心Where部分SQL语句</returns>
        private static string ReplaceConditionTemplate(string conditionTemplate, List<int> numList,
            List<DbParameter> parameterList)
        {
            // Each distinct number is replaced wherever it occurs, so "a={0} or b={0}" ends up
            // with two references to one parameter.
            foreach (int num in numList)
            {
                conditionTemplate = Regex.Replace(conditionTemplate, @"\{" + num + @"\}",
                    parameterList[numList.IndexOf(num)].ParameterName, RegexOptions.Multiline);
            }
            return conditionTemplate;
        }

        /// <summary>
        /// 获取传入参数实例
        /// </summary>
        /// <param name="conditionTemplate">核心Where部分SQL语句</param>
        /// <param name="templateArgs">调用者传入的参数列表</param>
        /// <param name="numList">参数编号列表</param>
        /// <param name="parameterList">参数列表</param>
        private static void GetParameters(string conditionTemplate, object[] templateArgs, out List<int> numList,
            out List<DbParameter> parameterList)
        {
            // Only braces around plain digits count as placeholders; "{a}" or "{ 0 }" stays
            // literal text.
            MatchCollection matchCollection = Regex.Matches(conditionTemplate, @"\{\d+\}", RegexOptions.Multiline);
            numList = new List<int>();
            foreach (Match match in matchCollection)
            {
                // A number at or past the argument count throws, so "{2}" with two arguments
                // fails, while arguments that are never referenced are dropped. Digits too large
                // for int make int.Parse throw OverflowException.
                int num = int.Parse(Regex.Match(match.Value, @"\d+", RegexOptions.Multiline).Value);
                if (num >= templateArgs.Length)
                {
                    throw new Exception("格式错误或参数数量不对称");
                }
                // A repeated placeholder is recorded once, in the order of its first appearance.
                if (!numList.Contains(num))
                {
                    numList.Add(num);
                }
            }

            parameterList = new List<DbParameter>();

            foreach (int num in numList)
            {
                // Names follow the placeholder number, so {3} becomes @value3. SqlParameter infers
                // the type from the argument, and a null argument becomes DBNull, that is SQL NULL.
                var parameter = new SqlParameter(@"@value" + num, templateArgs[num] ?? DBNull.Value);
                parameterList.Add(parameter);
            }
        } 

        /// <summary>
        /// Doubles single quotes so that the name can sit inside the N'...' literals below; null
        /// stays null.
        /// </summary>
        private static string EscapeLiteral(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// 删除指定的存储过程
        /// </summary>
        /// <param name="procedure">指定的存储过程名称</param>
        public void DropProcedure(string procedure)
        {
            // The drop runs only when sysobjects holds a procedure with that id, so dropping a
            // missing procedure does nothing instead of raising an error.
            string dropProcedureText = "IF EXISTS(SELECT * FROM sysobjects where id=object_id(N'" + EscapeLiteral(procedure) + "') AND objectproperty(id,N'IsProcedure')=1)\r\n";
            dropProcedureText += "drop procedure " + procedure;
            ExecuteNonQuery(CommandType.Text, dropProcedureText);
        }

        /// <summary>
        /// 检查某个存储过程是否存在
        /// </summary>
        /// <param name="procedure">存储过程名称</param>
        /// <returns>True存在，False不存在</returns>
        public bool ExistsProcedure(string procedure)
        {
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("IF EXISTS(SELECT * FROM sysobjects where id=object_id(N'" + EscapeLiteral(procedure) + "') AND objectproperty(id,N'IsProcedure')=1)\r\n");
            sqlText.Append("Select 'True'\r\n");
            sqlText.Append("ELSE\r\n");
            sqlText.Append("Select 'False'\r\n");
            // The batch returns the text 'True' or 'False' as one scalar, which is compared here
            // as a string.
            string result = ExecuteScalar(CommandType.Text, sqlText.ToString()).ToString();
            return result == "True";
        }

        /// <summary>
        /// 创建一个存储过程
        /// </summary>
        /// <param name="procedureName">存储过程名称</param>
        /// <param name="parametersText">存储过程中的参数定义文本</param>
        /// <param name="bodyText">存储过程的内部内容</param>
        /// <param name="always">如果已经存在，是否一律重新创建该存储过程</param>
        public override void CreateProcedure(string procedureName, string parametersText, string bodyText, bool always)
        {
            // An existing procedure is kept unless always is true. In that case it is dropped
            // first, because CREATE PROCEDURE fails when the name is taken.
            if (ExistsProcedure(procedureName))
            {
                if (!always) return;
                DropProcedure(procedureName);
            }

            // Name "p", parameters "@id int" and body "SELECT @id" give CREATE PROCEDURE p (@id
            // int) AS BEGIN SELECT @id END.
            string createText = string.Format(@"
CREATE PROCEDURE {0}
(
{1}
)
AS
BEGIN
{2}
END
", procedureName, parametersText, bodyText);
            ExecuteNonQuery(CommandType.Text, createText);
        }


    }
}
