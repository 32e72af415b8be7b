/*
 * Holds the mapping settings for one entity: its name, table, command type, the command text for
 * each operation, and its property tags. The name is fixed at construction and has no setter.
 * Every other setting is assigned through its property, in any order. Only the name and the
 * command type are checked, and a bad value for either raises OrMapException. All other values,
 * including null, are stored unchanged.
 */
using System;
using System.Collections.Generic;

namespace Dorteza.MiniAccess.OrMap
{
    /// <summary>
    /// mdm.xml文件中和entity标签对应的类。对应于<see cref="EntityTag"/>节点元数据
    /// </summary>
    /// <remarks>
    /// mdm.xml文件中和entity标签对应的类。对应于mdm.xml文件中的映射文件节点元数据
    /// </remarks>
    public class EntityTag
	    {
        // 实体类的类名,不包含包名。
        // 可以是完整的类名，也可以是类的简短名称。
        // 简短名称可以是类的简单名称或标签的类型名。
        private string name;

        //数据库表名，只有在insert,update等操作是必须的
        //指定原则是如果为null，就缺省为entity的name属性。
        private string table= null;

        //指定对应的操作类型，目前只支持StoredProcedure和Text
        //默认为数据提供者决定。
        //StoredProcedure表示操作对应的数据库名为存储过程名。
        //Text表示操作对应的数据库名为一个SQL语句。
        private string commandType;

        // 插入操作对应的数据库名。可以是存储过程的名字，也可以是一个sql语句
        // 还可以是空格分开的字段名。
        // 为空表示不进行插入操作。
        private string insert;

        // 删除操作对应的数据库名。可以是存储过程的名字，也可以是一个sql语句。
        // 为空表示不进行删除操作。
        private string delete;

        // 批量删除操作对应的数据库名。可以是存储过程的名字，也可以是一个sql语句。
        // 为空表示不进行批量删除操作。
        private string multipleDelete;

        // 更新操作对应的数据库名。可以是存储过程的名字，也可以是一个sql语句
        // 也可以是用空格分开的更新的字段名(这时条件部分会被设为主键)。
        // 为空表示不进行更新操作。
        private string update;

        // 加载操作对应的数据库名。可以是存储过程的名字，也可以是一个sql语句。
        // 为空表示不进行加载操作。
        private string fetch;

        // 查找操作对应的数据库名。可以是存储过程的名字，也可以是一个sql语句。
        // 查找操作必须有一个数组参数，数组第一个位置用于SQL语句插入从第几条记录
        // 开始，第二个位置用于SQL语句一共查找多少条记录。
        // 还可以是用空格隔开的各个字段，即最简化的select子句，在动态生成的
        // 简化select语句中必须去掉添加记录开始与结束条件，以及添加主键字段，
        // 访问关联对象使用的数据。
        // 为空表示不进行查找操作，只能通过匿名Query进行查询。
        private string search;

        // 指定entity标签的property子标签对应的property对象
        private IList<PropertyTag> propertyList = new List<PropertyTag>();

        /// <summary>
        /// 使用指定实体类的类名构造EntityTag
        /// </summary>
        /// <param name="name"></param>
        public EntityTag(string name)
        {
            // Only null is rejected here. Whatever string is passed, including one of whitespace,
            // is kept as given.
            if (name == null)
                throw new OrMapException("mdm.xml文件中entity标签的name属性必须指定，而且不能为空串。");
            // Name is read-only after this point, so the constructor is the only place the
            // entity's identity is set.
            this.name = name;
        }

        /// <summary>
        /// 实体类类型名
        /// </summary>
        public String Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// 相关的实体类映射对应的数据库表名，只有在insert,update等操作是必须的
		///	指定原则是如果为null，就缺省为entity的name属性。
        /// </summary>
        public string Table
        {
            get
            {
                // Returns the stored value unchanged, so a table that was never set reads as null
                // here rather than as Name.
                return this.table;
            }
            set
            {
                this.table = value;
            }
        }

        /// <summary>
        /// 对应的数据库操作命令类型
        /// </summary>
        public string CommandType
        {
            get
            {
                return this.commandType;
            }
            set
            {
                // Null is accepted and clears the setting. Any other value must equal
                // "StoredProcedure" or "Text" exactly, with the same case, so "text" or
                // "storedprocedure" throws.
                if ((value != null) && !value.Equals("StoredProcedure") && !value.Equals("Text"))
                    throw new OrMapException("非法属性值:" + value + ",mdm.xml文件中entity标签的command-type的取值只能是\"StoreProcedure\"" +
                        "或者\"Text\",区分大小写，如不指定则表示采用默认值。默认值由数据提供者确定。");
                // The assignment comes after the check. A rejected value therefore leaves the
                // earlier setting in place.
                this.commandType = value;
            }
        }

        /// <summary>
        /// 向数据库里添加一个实体时对应的sql语句
        /// </summary>
        public string Insert
        {
            get
            {
                return this.insert;
            }
            set
            {
                this.insert = value;
            }
        }

        /// <summary>
        /// 从数据库里删除一个实体时对应的sql语句
        /// </summary>
        public string Delete
        {
            get
            {
                return this.delete;
            }
            set
            {
                this.delete = value;
            }
        }

        /// <summary>
        /// 从数据库里删除多个实体时对应的sql语句
        /// </summary>
        public string MultipleDelete
        {
            get
            {
                return this.multipleDelete;
            }
            set
            {
                this.multipleDelete = value;
            }
        }

        /// <summary>
        /// 更新数据库里一个实体时对应的sql语句，也可以是以空格隔开的参与update的字段名，不包括主键。
        /// </summary>
        public string Update
        {
            get
            {
                return this.update;
            }
            set
            {
                this.update = value;
            }
        }

        /// <summary>
        /// 根据主键从数据库中提取对应实体时对应的SQL语句。
        /// </summary>
        public string Fetch
        {
            get
            {
                return this.fetch;
            }
            set
            {
                this.fetch = value;
            }
        }

        /// <summary>
        /// 查询时指定的各个字段名,在动态生成的简化select语句中必须去掉添加记录
		/// 开始与结束条件,且添加主键字段,访问关联对象使用的数据
        /// </summary>
	    public string Search 
	    {
		    get
		    {
    			return this.search;
		    }
		    set
		    {
    			this.search=value;
		    }
	    }

        /// <summary>
        /// 指定entity标签的property子标签对应的property对象
        /// </summary>
        public IList<PropertyTag> PropertyList {
            get {
                // Returns the live list rather than a copy. Items a caller adds or removes change
                // this entity's properties directly.
                return propertyList;
            }
            set
            {
                // Replaces the whole list. The default empty list is dropped, and a null passed
                // here is stored and later returned by the getter as null.
                this.propertyList = value;
            }
        }
    }
}
