/*
 * Defines an exception that carries only a message, which it passes unchanged to the base
 * Exception.
 */
using System;
namespace Dorteza.MiniAccess.SqlServer {
    /// <summary>
    /// 某个SQL语句不符合存储过程定义的格式.
    /// </summary>
    public class SqlCommandFormatException : Exception {
        public SqlCommandFormatException(string message)
            : base(message) {
        }
    }
}
