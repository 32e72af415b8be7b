/*
 * Runs a SQL script taken either from the file named by the element's file attribute or from the
 * element's first text or CDATA child. The script is passed as the value of @script to EXECUTE, so
 * the server runs it as dynamic SQL in one call.
 */
using System.Xml;
using System.Data.SqlClient;

namespace Dorteza.MiniAccess.SqlServer
{
    /// <summary>
    /// 执行一段脚本命令，允许此命令只存在于Xml/ScriptCommand/Text节点，或者对应的文件脚本文件内容中。
    /// </summary>
    public class ScriptCommand : SqlCommandBase
    {
        /// <summary>
        /// 脚本
        /// </summary>
        string scriptText;

        /// <summary>
        /// 构建ScriptCommand类的实例。
        /// </summary>
        /// <param name="sqlCommandFile"></param>
        /// <param name="node"></param>
        public ScriptCommand(SqlCommandFile sqlCommandFile, XmlNode node)
            : base(sqlCommandFile)
        {
            this.SetFromXmlNode(node);
        }

        /// <summary>
        /// 执行脚本命令。
        /// </summary>
        public override void Execute()
        {
            // The script travels as a parameter value rather than being spliced into the command
            // text, and EXECUTE ( @script ) runs that string.
            using (SqlCommand cmd = new SqlCommand("EXECUTE ( @script )"))
            {
                cmd.Parameters.Add(new SqlParameter("@script", scriptText));
                this.sqlCommandFile.GetDatabase().ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// 从Xml节点中读取初始化值。
        /// </summary>
        /// <param name="node"></param>
        private void SetFromXmlNode(System.Xml.XmlNode node)
        {
            // A file attribute takes precedence; inline text is then ignored.
            XmlAttribute file = node.Attributes["file"];
            if (file != null)
            {
                this.scriptText = ReadTextFromFile(file.Value);
            }
            else
            {
                foreach(XmlNode child in node.ChildNodes)
                {
                    // Only the first text or CDATA child is used, so comments and child elements
                    // are skipped; with none, scriptText stays null.
                    if (child.NodeType == XmlNodeType.CDATA || child.NodeType == XmlNodeType.Text)
                    {
                        this.scriptText = child.InnerText;
                        break;
                    }
                }
            }
        }
    }
}
