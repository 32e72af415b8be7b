/*
 * Builds a DELETE statement from an XML element whose table attribute names the target and whose
 * inner text becomes the WHERE clause. The statement runs through a database object obtained from
 * the owning SqlCommandFile at execution time.
 */
using System;
using System.Xml;
using System.Data.Common;

namespace Dorteza.MiniAccess.SqlServer
{
    public class DeleteCommand : SqlCommandBase
    {
        string table;
        string condition;

        public DeleteCommand(SqlCommandFile sqlCommandFile, XmlNode node)
            : base(sqlCommandFile)
        {
            this.SetFromXmlNode(node);
        }

        public override void Execute()
        {
            string sql = "DELETE " + this.table;
            // With no inner text the condition is empty, so no WHERE is appended and every row of
            // the table is deleted.
            if (!String.IsNullOrEmpty(this.condition))
            {
                sql += " WHERE " + this.condition ;
            }
            this.sqlCommandFile.GetDatabase().ExecuteNonQuery(System.Data.CommandType.Text, sql);
        }

        private void SetFromXmlNode(System.Xml.XmlNode node)
        {
            this.table = node.Attributes["table"].Value;
            this.condition = node.InnerText;
        }
    }
}
