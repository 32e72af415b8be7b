/*
 * Fixes the property name and map type at construction, then takes the optional column, column
 * type, update and insert values through setters that throw OrMapException on bad input. In every
 * setter, null means the attribute was not given and is kept as null.
 */
namespace Dorteza.MiniAccess.OrMap
{
    /// <summary>
    /// property标签
    /// </summary>
    public class PropertyTag
    {
        private ColumnMapType mapType;
        private string name;

        /// <summary>
        /// Null and "" both fail the name check, but mapType is stored without any check.
        /// </summary>
        public PropertyTag(ColumnMapType mapType, string name)
        {
            if (string.IsNullOrEmpty(name)) throw new OrMapException("mdm.xml文件中实体的属性标签（所有entity的子标签）的name属性必须指定，而且不能为空串。");
            this.name = name;
            this.mapType = mapType;
        }

        public ColumnMapType MapType
        {
            get { return mapType; }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        private string column;
        public string Column
        {
            get { return column; }
            set
            {
                // Only the exact empty string is rejected, so a whitespace value such as " " is
                // stored as the column name.
                if (value != null && value == "")
                {
                    throw new OrMapException("column属性值非法, xml文件中不能显示指定字段名为空字符串。");
                }
                else
                {
                    column = value;
                }
            }
        }

        private string columnType;
        public string ColumnType
        {
            get { return columnType; }
            set
            {
                // The same rule as Column applies: null means unspecified, "" throws.
                if (value != null && value == "")
                {
                    throw new OrMapException("comumn-type属性值非法, xml文件中不能显式指定字段的类型为空字符串。");
                }
                else
                {
                    columnType = value;
                }
            }
        }

        private string update;
        public string Update
        {
            get { return update; }
            set
            {
                if (value != null)
                {
                    // The comparison is ordinal and case-sensitive, so "True" or "1" throws, and
                    // the flag stays a string rather than being parsed to bool.
                    if (value != "true" && value != "false")
                    {
                        throw new OrMapException("update属性值非法, 可选属性，显式的有效值为true或false之一。");
                    }
                }
                update = value;
            }
        }
        private string insert;
        public string Insert
        {
            get { return insert; }
            set
            {
                // This keeps the same rule as Update: null is allowed, and only "true" or "false"
                // otherwise.
                if (value != null)
                {
                    if (value != "true" && value != "false")
                    {
                        throw new OrMapException("insert属性值非法, 可选属性，显式的有效值为true或false之一。");
                    }
                }
                insert = value;
            }
        }
    }
}
