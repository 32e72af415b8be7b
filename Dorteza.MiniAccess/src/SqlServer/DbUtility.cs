/*
 * Static helpers for tests that prepare and inspect SQL Server databases outside the Database
 * command pipeline. RunBatchFile makes sure the database exists, through ExistDb and a
 * CreateDb.bat script, then runs a chosen script with the database name as its argument.
 * DbCreateDate, DbCreateFileDateTime and ExistDb each read sp_helpdb output over their own
 * short-lived SqlConnection. GetRecordNumber and CheckRecord go through a Database instance.
 * CheckRecord uses TableMap to type both its key parameters and its value comparisons.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using Dorteza.MiniAccess.OrMap;

namespace Dorteza.MiniAccess.SqlServer {
    public class DbUtility {
        #region Database utilities
        /// <summary>
        /// 运行项目数据库脚本目录中的批处理文件；如果数据库不存在，先运行CreateDb.bat创建数据库。
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="dbProjectPath">项目数据库脚本的位置</param>
        /// <param name="batchFile">批处理文件名称</param>
        /// <param name="connstr">连接字符串</param>
        public static void RunBatchFile(string dbname, string dbProjectPath, string batchFile, string connstr) {
            // All three checks run before any process starts, so a bad argument leaves the server
            // untouched.
            if (string.IsNullOrEmpty(dbname)) {
                throw new ArgumentException("数据库名称不能为空。", "dbname");
            }
            if (!Directory.Exists(dbProjectPath)) {
                throw new ArgumentException("指定的目录\"" + dbProjectPath + "\"不存在。", "dbProjectPath");
            }
            if (!File.Exists(Path.Combine(dbProjectPath, batchFile))) {
                throw new ArgumentException("指定的批处理文件\"" + batchFile + "\"不存在。", "dbname");
            }

            // 如果不存在的话，就创建一个
            if (!ExistDb(dbname, connstr)) {
                // CreateDb.bat is taken from the same directory as the chosen script and gets the
                // database name as its only argument. WaitForExit keeps the second script from
                // starting before this one has finished.
                using (var createProcess = new System.Diagnostics.Process()) {
                    createProcess.StartInfo.FileName = Path.Combine(dbProjectPath, "CreateDb.bat");
                    createProcess.StartInfo.Arguments = dbname;
                    createProcess.Start();
                    createProcess.WaitForExit();
                }
            }

            // Neither process's exit code is read, so a failing script raises no exception here.
            using (var process = new System.Diagnostics.Process()) {
                process.StartInfo.FileName = Path.Combine(dbProjectPath, batchFile);
                process.StartInfo.Arguments = dbname;
                process.Start();
                process.WaitForExit();
            }
        }

        public static DateTime DbCreateDate(string dbname, string connstr) {
            string createDate = null;
            SqlConnection connection = null;
            SqlDataReader reader = null;
            try {
                connection = new SqlConnection(connstr);

                // Without arguments, sp_helpdb returns one row per database on the server,
                // including name and created columns.
                SqlCommand command = new SqlCommand("sp_helpdb", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                connection.Open();
                // CloseConnection ties the connection to the reader; the finally block closes both
                // anyway, also when an exception occurs.
                reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                while (reader.Read()) {
                    // Names are compared with ordinal, case-sensitive string equality, so "Test"
                    // does not match "test".
                    if ((string)reader["name"] == dbname) {
                        createDate = (string)reader["created"];
                        break;
                    }
                }
            } finally {
                if (reader != null) reader.Close();
                if (connection != null) connection.Close();
            }

            if (createDate == null) {
                throw new ArgumentException("本地主机的SQL Server实例中不存在指定的数据库。", dbname);
            }

            // The created text is rearranged: first everything from position 6 on, then characters
            // 0-1, then characters 3-4, joined by hyphens. A value shaped "AA/BB/YYYY" is
            // therefore parsed as "YYYY-AA-BB". Shorter text makes Substring throw
            // ArgumentOutOfRangeException.
            return DateTime.Parse(createDate.Substring(6) + "-" + createDate.Substring(0, 2) + "-" + createDate.Substring(3, 2));
        }

        public static DateTime DbCreateFileDateTime(string dbname, string connstr) {
            SqlConnection connection = null;
            SqlDataReader reader = null;
            string databasepath = null;
            try {
                connection = new SqlConnection(connstr);

                // A text command lets the name travel as a parameter. Given a name, sp_helpdb
                // returns a first result set describing the database and a second one listing its
                // files.
                SqlCommand command = new SqlCommand("sp_helpdb @dbname=@dbname", connection);
                command.CommandType = System.Data.CommandType.Text;
                command.Parameters.AddWithValue("@dbname", (object)dbname ?? DBNull.Value);
                connection.Open();
                reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                //应该有两个result
                if (reader.NextResult()) {
                    // NextResult has skipped the first result set; only the filename of the first
                    // file row is kept.
                    while (reader.Read()) {
                        databasepath = (string)reader["filename"];
                        break;
                    }
                }
            } finally {
                if (reader != null) reader.Close();
                if (connection != null) connection.Close();
            }

            if (databasepath == null) {
                throw new ArgumentException("本地主机的SQL Server实例中不存在指定的数据库。", dbname);
            }
            // The server-reported path is resolved on the file system of the machine running this
            // code, not on the server's.
            FileInfo fileinfo = new FileInfo(databasepath);

            return fileinfo.CreationTime;
        }

        public static bool ExistDb(string dbname, string connstr) {
            SqlConnection connection = null;
            SqlDataReader reader = null;
            bool exist = false;
            try {
                connection = new SqlConnection(connstr);
                SqlCommand command = new SqlCommand("sp_helpdb", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                connection.Open();
                reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                while (reader.Read()) {
                    if ((string)reader["name"] == dbname) {
                        exist = true;
                        break;
                    }
                }
            } finally {
                if (reader != null) reader.Close();
                if (connection != null) connection.Close();
            }
            return exist;
        }

        public static int GetRecordNumber(Database database, string tableName) {

            // The table name goes into the text as given; count(*) returns an int, which the cast
            // expects.
            string commandText = string.Format("select count(*) from {0}", tableName);
            return (int)database.ExecuteScalar(System.Data.CommandType.Text, commandText);
        }
        /// <summary>
        /// 检查表中的一条记录的结构是否和预期一致
        /// </summary>
        /// <param name="database">数据库</param>
        /// <param name="tableName">表名</param>
        /// <param name="keyDictionary">检索记录的一个或多个字段值{字段名,字段值}</param>
        /// <param name="valueDictionary">预期的字段值{字段名,字段值}</param>
        /// <returns>不一致之处的说明，一致时为空字符串</returns>
        public static string CheckRecord(Database database, string tableName,
                                          System.Collections.Generic.IDictionary<string, object> keyDictionary,
                                          System.Collections.Generic.IDictionary<string, object> valueDictionary) {

            // TableMap supplies each column's DbType for the key parameters and its SystemType for
            // the comparisons below.
            TableMap tableMap = new TableMap(tableName, database);

            // Keys Id and Code with values Name and Price build "Select Name,Price from T  where
            // Id=@Id AND Code=@Code".
            string commandString = string.Format("Select {0} from {1}  where {2}",
                GetSelectColumns(valueDictionary.Keys), tableName, GetWhereCondition(keyDictionary.Keys));

            DbCommand dbCommand = database.GetSqlStringCommand(commandString);

            foreach (string key in keyDictionary.Keys) {
                database.AddInParameter(dbCommand, key, tableMap.GetColumn(key).DbType, keyDictionary[key]);
            }
            string result = "";
            using (IDataReader reader = database.ExecuteReader(dbCommand)) {
                // Only the first returned row is compared; an empty result returns an error
                // message instead of throwing.
                if (!reader.Read()) return "ERROR: 没有找到记录。";

                foreach (string key in valueDictionary.Keys) {
                    Type type = tableMap.GetColumn(key).SystemType;
                    // Both sides are converted to the column's .NET type and compared as strings,
                    // so an expected "42" matches a stored int 42, and null only matches NULL. Each
                    // mismatch appends a line naming the field, the expected value and the actual value.
                    Func<object, string> text = v => v == null || v is DBNull ? null : Convert.ChangeType(v, type).ToString();
                    if (text(valueDictionary[key]) != text(reader[key])) {
                        result += string.Format("\n{0}字段的值应为{1}，实际为{2}", key, valueDictionary[key], reader[key]);
                    }
                }
            }

            return result;
        }
        private static string GetWhereCondition(System.Collections.Generic.ICollection<string> keys) {

            string condition = "";
            foreach (string key in keys) {
                condition += key + "=@" + key + " AND ";
            }
            // Strips the trailing " AND " (five characters). An empty key collection makes the
            // length negative, and Substring throws ArgumentOutOfRangeException.
            condition = condition.Substring(0, condition.Length - 5);
            return condition;
        }

        private static string GetSelectColumns(System.Collections.Generic.ICollection<string> columns) {
            string columnList = "";
            foreach (string column in columns) {
                columnList += column + ",";
            }
            // Drops the trailing comma; an empty collection makes Substring throw in the same way.
            columnList = columnList.Substring(0, columnList.Length - 1);

            return columnList;
        }
        #endregion
    }
}
