using System;

namespace Dorteza.MiniAccess
{
    /// <summary>
    /// XML解析中的一些异常
    /// </summary>
    public class OrMapException : System.Exception
    {
        /// <summary>
        /// 默认构造方法
        /// </summary>
        public OrMapException()
            : base()
        {
        }

        /// <summary>
        /// 使用异常信息构建
        /// </summary>
        /// <param name="msg">异常信息</param>
        public OrMapException(String msg)
            : base(msg)
        {
        }

        /// <summary>
        /// 处理内部异常
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="innerException"></param>
        public OrMapException(String msg, System.Exception innerException)
            : base(msg, innerException)
        {
        }
    }
}
