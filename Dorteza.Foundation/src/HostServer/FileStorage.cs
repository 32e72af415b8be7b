/*
 * A folder that sites keep their files in. GetAllFileStorages loads every row once and keeps them
 * by Id in MemoryCache.Default.
 */
namespace Dorteza.HostServer
{
    using Dorteza.HostServer.EntityAccess;
    using System.Collections.Generic;
    using System.Runtime.Caching;

    /// <summary>
    /// Each FileStorage holds only Location; the Id that picks it is the dictionary key, not a
    /// property.
    /// </summary>
    public class FileStorage
    {
        public string Location { get; set; }

        public static IDictionary<int, FileStorage> GetAllFileStorages()
        {
            ObjectCache current = MemoryCache.Default;
            string key = "HOSTSERVER_FILESTORAGES";
            IDictionary<int, FileStorage> storages = current[key] as IDictionary<int, FileStorage>;
            // Null means the entry was never set or has been removed, so the table is read again.
            // As the policy sets no expiration, a filled entry stays until it is removed or
            // evicted.
            if (storages == null)
            {
                storages = new Dictionary<int, FileStorage>();
                foreach (FileStorageEntity entity in FileStorageEntity.GetAllEntities())
                {
                    FileStorage storage = new FileStorage();
                    storage.Location = entity.Location;
                    // A repeated Id throws here, before Set, so nothing is cached and the next
                    // call reads the table again.
                    storages.Add(entity.Id, storage);
                }
                current.Set(key, storages, new CacheItemPolicy(), null);
            }
            return storages;
        }
    }
}
