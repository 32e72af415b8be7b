/*
 * One user's own value of an option (table UserSetting), keyed by the user's Guid and the Id of
 * the option's Setting row.
 */
using Dorteza.MiniAccess;

namespace Dorteza.Setting.EntityAccess
{
    public class UserSettingEntity : EntityBase<UserSettingEntity>
    {
        private System.Guid userGuid = System.Guid.Empty;
        private int settingId = 0;
        private byte[] data;

        /// <summary>
        /// This uses the same cached SettingAccess as SettingEntity, so both tables are reached
        /// through one access object per connection string.
        /// </summary>
        public UserSettingEntity() : base(SettingAccess.GetInstance())
        {
        }
        #region Properties
        public System.Guid UserGuid
        {
            get
            {
                return userGuid;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // Guid compares by value, so assigning an equal Guid records no change.
                if (userGuid != value)
                {
                    if (!IsNew) ChangePropertyValue("userGuid", userGuid);
                    userGuid = value;
                }
            }
        }

        public int SettingId
        {
            get
            {
                return settingId;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (settingId != value)
                {
                    // The old SettingId is recorded under "settingId" before the new value
                    // replaces it, and only once the entity is no longer new.
                    if (!IsNew) ChangePropertyValue("settingId", settingId);
                    settingId = value;
                }
            }
        }

        public byte[] Data
        {
            get
            {
                return data;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                // This is a reference comparison, as with SettingEntity.Data, so only a different
                // array object counts as a change.
                if (data != value)
                {
                    if (!IsNew) ChangePropertyValue("data", data);
                    data = value;
                }
            }
        }
        #endregion
        #region Static Methods
        public static UserSettingEntity Fetch(System.Guid userGuid, int settingId)
        {
            // The key values are passed by position, userGuid first and then settingId.
            return SettingAccess.GetInstance().FetechEntity<UserSettingEntity>(userGuid, settingId);
        }
        public static int Delete(System.Guid userGuid, int settingId)
        {
            // Deletes by key without loading an entity first, and hands back DeleteEntity's int
            // result unchanged.
            return SettingAccess.GetInstance().DeleteEntity<UserSettingEntity>(userGuid, settingId);
        }
        #endregion
    }
}
