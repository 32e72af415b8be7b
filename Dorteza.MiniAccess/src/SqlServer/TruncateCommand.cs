/*
 * Empties the table named by the element's table attribute with TRUNCATE TABLE. The statement runs
 * on a database object obtained when Execute is called.
 */
using System.Xml;

namespace Dorteza.MiniAccess.SqlServer
{
    public class TruncateCommand : SqlCommandBase
    {
        string table;

        public TruncateCommand(SqlCommandFile sqlCommandFile, XmlNode node)
            : base(sqlCommandFile)
        {
            this.SetFromXmlNode(node);
        }

        public override void Execute()
        {
            // Unlike DeleteCommand there is no condition; any inner text of the element is
            // ignored.
            string sql = "TRUNCATE TABLE " + this.table;
            this.sqlCommandFile.GetDatabase()
                .ExecuteNonQuery(System.Data.CommandType.Text, sql);
        }

        private void SetFromXmlNode(System.Xml.XmlNode node)
        {
            this.table = node.Attributes["table"].Value;
        }
    }
}
