/*
 * A database server that sites keep their databases on (table [Database]): Connection is a
 * connection-string format taking Instance as {0} and a site's database name as {1}.
 */
using Dorteza.MiniAccess;

namespace Dorteza.HostServer.EntityAccess
{
    /// <summary>
    /// Setters keep the entity pattern: OrMapException after IsDelete, no call on an unchanged
    /// value, and the old value to ChangePropertyValue only when the entity is not new.
    /// </summary>
    public class DatabaseEntity : EntityBase<DatabaseEntity>
    {
        private int id = 0;
        private string instance = string.Empty;
        private string connection = string.Empty;

        public DatabaseEntity() : base(HostServerAccess.GetInstance())
        {
        }
        #region Properties
        /// <summary>
        /// Id becomes the dictionary key in Database.GetAllDatabases. Two rows with one Id would
        /// make Dictionary.Add throw there, and then nothing is cached.
        /// </summary>
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (id != value)
                {
                    if (!IsNew) ChangePropertyValue("id", id);
                    id = value;
                }
            }
        }

        public string Instance
        {
            get
            {
                return instance;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (instance != value)
                {
                    if (!IsNew) ChangePropertyValue("instance", instance);
                    instance = value;
                }
            }
        }

        /// <summary>
        /// For example, Connection "Server={0};Database={1}" with Instance "db01" and a site
        /// database "shop" would give "Server=db01;Database=shop".
        /// </summary>
        public string Connection
        {
            get
            {
                return connection;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (connection != value)
                {
                    if (!IsNew) ChangePropertyValue("connection", connection);
                    connection = value;
                }
            }
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// Database.GetAllDatabases reads this once, copies Instance and Connection of each row and
        /// caches the result. Rows added later are not seen until that cache entry is gone.
        /// </summary>
        public static System.Collections.Generic.IList<DatabaseEntity> GetAllEntities()
        {
            return HostServerAccess.GetInstance().SearchEntities<DatabaseEntity>("");
        }
        #endregion
    }
}
