/*
 * The system value of one option of a ware (table Setting): the serialized OptionData, unique per
 * ware name and option name. Users' own values are UserSetting rows keyed by its Id.
 */
using Dorteza.MiniAccess;

namespace Dorteza.Setting.EntityAccess
{
    public class SettingEntity : EntityBase<SettingEntity>
    {
        /// <summary>
        /// A new entity starts with Id 0, empty names and a null Data until these are assigned.
        /// </summary>
        private int id = 0;
        private string wareName = string.Empty;
        private string name = string.Empty;
        private byte[] data;

        /// <summary>
        /// Each entity binds to the shared SettingAccess instance, so it uses whichever connection
        /// string GetInstance resolves at the time the entity is built.
        /// </summary>
        public SettingEntity() : base(SettingAccess.GetInstance())
        {
        }
        #region Properties
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                // Any change to an entity marked for deletion throws here, even when the new value
                // equals the current one.
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (id != value)
                {
                    // Only an entity that is not new records a change, and it passes the old value
                    // before that value is overwritten. The key is the field name, not the
                    // property name, and assigning an equal value records nothing.
                    if (!IsNew) ChangePropertyValue("id", id);
                    id = value;
                }
            }
        }

        public string WareName
        {
            get
            {
                return wareName;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (wareName != value)
                {
                    if (!IsNew) ChangePropertyValue("wareName", wareName);
                    wareName = value;
                }
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                if (IsDelete) throw new OrMapException("不能修改已经标识为删除的实体的属性。");
                if (name != value)
                {
                    if (!IsNew) ChangePropertyValue("name", name);
                    name = value;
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
                // For byte[] this compares references. A different array with the same bytes still
                // counts as a change, while editing the current array in place never reaches the
                // setter and records nothing.
                if (data != value)
                {
                    if (!IsNew) ChangePropertyValue("data", data);
                    data = value;
                }
            }
        }
        #endregion
        #region Static Methods
        public static SettingEntity FetchByWareName_Name(string wareName, string name)
        {
            // The placeholders {0} and {1} take wareName and name, in that order.
            return SettingAccess.GetInstance().FindEntity<SettingEntity>("WHERE WareName={0} AND Name={1}", wareName, name);
        }
        #endregion
    }
}
