/*
 * Loads an XML file whose root must be dataBase with a connectionString attribute, turning each
 * recognized child element into a command object in document order. Parsing happens entirely in
 * the constructor, so a malformed file fails before anything executes. ExecuteCommand then runs
 * the commands in the same order. Commands call back into GetDatabase and GetTableMap, each of
 * which builds a new object per call from the stored connection string. CurrentPath is where
 * commands resolve relative file references.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data.SqlClient;
using System.IO;

namespace Dorteza.MiniAccess.SqlServer
{
    /// <summary>
    /// 解析SQL脚本文件，并执行相关命令。
    /// </summary>
    public class SqlCommandFile
    {
        /// <summary>
        /// 命令的集合。
        /// </summary>
        IList<SqlCommandBase> commandList = new List<SqlCommandBase>();

        /// <summary>
        /// 连接字符串。
        /// </summary>
        string connectionString;

        /// <summary>
        /// SQL文件所在的路径，用来查找从文件中读取的内容。
        /// </summary>
        string currentPath;

        /// <summary>
        /// 获取连接字符串。
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return this.connectionString;
            }
        }

        public string CurrentPath
        {
            get { return this.currentPath; }
        }

        /// <summary>
        /// 开始执行命令文件。
        /// </summary>
        public void ExecuteCommand()
        {
            // An exception from any command ends the loop, leaving later commands unrun; nothing
            // here rolls back earlier ones.
            foreach (SqlCommandBase command in this.commandList)
            {
                command.Execute();
            }
        }

        /// <summary>
        /// 由Xml文件来构造SqlCommandFile类的实例。
        /// </summary>
        /// <param name="pathFile">Xml文件的路径。</param>
        public SqlCommandFile(string pathFile)
        {
            ReadFromXmlFile(pathFile);
        }

        /// <summary>
        /// 根据连接字符串构造一个Database实例。
        /// </summary>
        /// <returns></returns>
        public Database GetDatabase()
        {
            // A new SqlDatabase per call, so each command works with its own instance.
            return new SqlDatabase(this.connectionString);
        }

        /// <summary>
        /// 读取并解析Xml文件。
        /// </summary>
        /// <param name="pathFile">Xml文件的路径。</param>
        private void ReadFromXmlFile(string pathFile)
        {
            //加载文件
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(pathFile);

            //检测根节点
            XmlNode xmlRoot = xmlDocument.DocumentElement;
            // The root name match is exact and case-sensitive, unlike child names, which are
            // lowercased.
            if (xmlRoot.Name != "dataBase")
            {
                throw new Exception();
            }

            //读取连接字符串
            this.connectionString = xmlRoot.Attributes["connectionString"].Value;
            // Only an empty value is caught here; the attribute itself must exist for the line
            // above to read it.
            if (String.IsNullOrEmpty(this.connectionString))
            {
                throw new Exception();
            }

            // A relative pathFile yields a relative directory, which is then resolved against the
            // process's working directory when files are read.
            this.currentPath = Path.GetDirectoryName(pathFile);

            //读取子节点
            foreach (XmlNode xmlChild in xmlRoot.ChildNodes)
            {
                // Child names match case-insensitively; unknown elements and comment nodes fall
                // through and are ignored.
                switch (xmlChild.Name.ToLower())
                {
                    case "delete":
                        {
                            DeleteCommand deleteCommand = new DeleteCommand(this, xmlChild);
                            commandList.Add(deleteCommand);
                            break;
                        }
                    case "insert":
                        {
                            // Each values child becomes its own InsertCommand, so one insert
                            // element can add several rows. Other children are skipped, and
                            // LocalName is compared case-sensitively.
                            foreach(XmlNode xmlInsert in xmlChild.ChildNodes)
                            {
                                if (xmlInsert.LocalName == "values")
                                {
                                    InsertCommand insertCommand = new InsertCommand(this, xmlInsert);
                                    commandList.Add(insertCommand);
                                }
                            }
                            break;
                        }
                    case "script":
                        {
                            ScriptCommand scriptCommand = new ScriptCommand(this, xmlChild);
                            commandList.Add(scriptCommand);
                            break;
                        }
                    case "truncate":
                        {
                            TruncateCommand truncateCommand = new TruncateCommand(this, xmlChild);
                            commandList.Add(truncateCommand);
                            break;
                        }
                }
            }
        }

        public TableMap GetTableMap(string tableName)
        {
            // Built anew on each call, for the given table name and a new database object.
            return new TableMap(tableName, GetDatabase());
        }
    }
}
