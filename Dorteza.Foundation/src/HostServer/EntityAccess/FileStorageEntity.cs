/*
 * A folder that sites keep their files in (table FileStorage).
 */
using Dorteza.MiniAccess;

namespace Dorteza.HostServer.EntityAccess
{
    /// <summary>
    /// Setters use the shared entity pattern: OrMapException once IsDelete is set, nothing on an
    /// unchanged value, and the old value to ChangePropertyValue when the entity is not new.
    /// </summary>
    public class FileStorageEntity : EntityBase<FileStorageEntity>
    {
        private int id = 0;
        private string location = string.Empty;

        public FileStorageEntity() : base(HostServerAccess.GetInstance())
        {
        }
        #region Properties
        /// <summary>
        /// This is the key in FileStorage.GetAllFileStorages, where a repeated Id makes
        /// Dictionary.Add throw.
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

        /// <summary>
        /// Copied as it is into FileStorage.Location; nothing on the way checks or changes the
        /// value.
        /// </summary>
        public string Location
        {
            get
            {
                return location;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (location != value)
                {
                    if (!IsNew) ChangePropertyValue("location", location);
                    location = value;
                }
            }
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// FileStorage's cache reads this once, so later rows reach FileStorage only after that
        /// cache entry is gone.
        /// </summary>
        public static System.Collections.Generic.IList<FileStorageEntity> GetAllEntities()
        {
            return HostServerAccess.GetInstance().SearchEntities<FileStorageEntity>("");
        }
        #endregion
    }
}
