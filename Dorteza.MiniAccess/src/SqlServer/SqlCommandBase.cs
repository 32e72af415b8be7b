/*
 * Abstract base that holds the owning SqlCommandFile, through which subclasses reach the database
 * and table metadata. Execute is the one entry point, called in document order by
 * SqlCommandFile.ExecuteCommand. Two helpers read files resolved against CurrentPath, the folder
 * of the XML file: as bytes for binary columns, or as text for text columns and scripts.
 */
using System.IO;

namespace Dorteza.MiniAccess.SqlServer
{
    /// <summary>
    /// 支持二进制和文本文件读取的命令基类
    /// </summary>
    public abstract class SqlCommandBase
    {
        /// <summary>
        /// SQL文件实例。
        /// </summary>
        protected SqlCommandFile sqlCommandFile;

        /// <summary>
        /// 构建SqlCommandBase类的实例。
        /// </summary>
        /// <param name="sqlCommandFile"></param>
        public SqlCommandBase(SqlCommandFile sqlCommandFile)
        {
            // All commands parsed from the same XML file share this one SqlCommandFile.
            this.sqlCommandFile = sqlCommandFile;
        }

        /// <summary>
        /// 执行命令。
        /// </summary>
        public abstract void Execute();

        /// <summary>
        /// 从相对当前路径的指定文件中读取全部内容。
        /// </summary>
        /// <param name="file">相对文件路径：自SqlCommandFile.CurrentPath</param>
        /// <returns></returns>
        protected byte[] ReadBinaryFromFile(string file)
        {
            #region check file
            //检查文件
            string pathFile = Path.Combine(this.sqlCommandFile.CurrentPath, file);
            // Path.Combine returns an absolute file argument unchanged; otherwise the path is
            // relative to the XML file's folder. A missing file raises FileNotFoundException
            // carrying the combined path.
            if(File.Exists(pathFile) == false)
            {
                throw new FileNotFoundException("找不到文件：" + pathFile, pathFile);
            }
            #endregion

            byte[] bytes = null;

            #region CheckFileStream

            // Opened read-only, and the whole file is read into memory in one ReadBytes call.
            using (FileStream fileStream = new FileStream(pathFile, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader binaryReader = new BinaryReader(fileStream))
                {
                    //使用BinaryReader读取。
                    bytes = binaryReader.ReadBytes((int)fileStream.Length);
                }
            }
            #endregion

            return bytes;
        }

        /// <summary>
        /// 从相对当前路径的指定文件中读取文本。
        /// </summary>
        /// <param name="file">相对文件路径：自SqlCommandFile.CurrentPath</param>
        /// <returns></returns>
        protected string ReadTextFromFile(string file)
        {
            #region check file
            //检查文件
            string pathFile = Path.Combine(this.sqlCommandFile.CurrentPath, file);
            if (File.Exists(pathFile) == false)
            {
                throw new FileNotFoundException("找不到文件：" + pathFile, pathFile);
            }
            #endregion

            // Checked and opened the same way as ReadBinaryFromFile.
            string text = null;

            #region CheckFileStream
            using (FileStream fileStream = new FileStream(pathFile, FileMode.Open, FileAccess.Read))
            {
                // StreamReader over a stream decodes as UTF-8 unless a byte order mark indicates
                // another encoding.
                using (StreamReader sr = new StreamReader(fileStream))
                {
                    //使用StreamReader读取。
                    text = sr.ReadToEnd();
                }
            }
            #endregion

            return text;
        }

    }
}
