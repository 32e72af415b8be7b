/*
 * A database server that sites keep their databases on. Connection is a connection-string format
 * taking Instance as {0} and the site's database name as {1} (Site.GetDbConnectionString).
 * GetAllDatabases loads every row once and keeps them by Id in MemoryCache.Default.
 */
namespace Dorteza.HostServer
{
    using Dorteza.HostServer.EntityAccess;
    using Dorteza.Misc;
    using System.Collections.Generic;
    using System.Runtime.Caching;

    public class Database
    {
        public string Instance { get; set; }

        public string Connection { get; set; }

        public static IDictionary<int, Database> GetAllDatabases()
        {
            ObjectCache current = MemoryCache.Default;
            string key = "HOSTSERVER_DATABASES";
            IDictionary<int, Database> databases = current[key] as IDictionary<int, Database>;
            if (databases == null)
            {
                databases = new Dictionary<int, Database>();
                foreach (DatabaseEntity entity in DatabaseEntity.GetAllEntities())
                {
                    Database database = new Database();
                    TypeUtil.MapProperty(entity, database, "Instance", "Connection");
                    databases.Add(entity.Id, database);
                }
                current.Set(key, databases, new CacheItemPolicy(), null);
            }
            return databases;
        }
    }
}
