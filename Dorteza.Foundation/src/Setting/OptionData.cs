/*
 * Holds a named, serializable bag of typed values, saved as a binary blob for each application.
 * There is one system row per application name and option name, and one user row per user and
 * system row. Reads fall back from the user's copy to the system copy and then to InitialSettings'
 * defaults. Reset stores the system or default value in the user row, and Delete removes the user
 * row so reads fall back again. Fetch and CurrentOption use this instance only for its option name
 * and return a newly deserialized object.
 */
using System;

using System.Collections.Generic;
using System.IO;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Runtime.Serialization.Formatters.Binary;

using Dorteza.HostServer;
using Dorteza.Misc;
using Dorteza.Setting.EntityAccess;

namespace Dorteza.Setting
{
    /// <summary>
    /// 描述如何实现可以为每个用户不同的配置方式
    /// </summary>

    [Serializable]
    public class OptionData
    {

        /// <summary>
        /// The whole object, dictionary included, is serialized by BinaryFormatter, so every stored
        /// value must be serializable.
        /// </summary>
        private Dictionary<string, object> dict = new Dictionary<string, object>();
        private string optionName = "";

        public OptionData(string optionName)
        {
            this.optionName = optionName;
        }
        public T GetProperty<T>(string property)
        {
            // A missing key gives default(T); a stored value of a different type throws
            // InvalidCastException at the cast.
            if (dict.ContainsKey(property))
                return (T)dict[property];
            else
                return default(T);

        }

        /// <summary>
        /// Adds the key or overwrites its value, so repeated calls keep only the last value.
        /// </summary>
        public void SetProperty<T>(string property, T value)
        {
            if (!dict.ContainsKey(property))
            {
                dict.Add(property, value);
            }
            else
                dict[property] = value;
        }


        public static OptionData GetInitialValue(string optionName)
        {
            // Each caller gets its own copy, so a change to it leaves the defaults as they are.
            OptionData option = InitialSettings.Instance.GetInitialValue<OptionData>(optionName);
            return option == null ? null : GetOptionObject(GetOptionBytes(option));
        }

        public OptionData FetchSystem()
        {
            var wareName = SiteWare.Current.Ware.WareName;
            var setting = SettingEntity.FetchByWareName_Name(wareName, optionName);
            // With no system row this returns null, and the caller chooses the default.
            if (setting == null) return null;

            return GetOptionObject(setting.Data);
        }

        public OptionData Fetch()
        {
            // GetUser returns null for anonymous requests.
            if (Membership.GetUser() == null) return null;

            // The cast requires a membership provider whose user key is a Guid.
            Guid userGuid = (Guid)Membership.GetUser().ProviderUserKey;

            return Fetch(userGuid);
        }


        public OptionData Fetch(Guid userGuid)
        {
            var wareName = SiteWare.Current.Ware.WareName;
            var setting = SettingEntity.FetchByWareName_Name(wareName, optionName);
            if (setting == null)
            {
                return null;
            }

            // User rows are keyed by the user's Guid together with the system row's Id.
            var userSetting = UserSettingEntity.Fetch(userGuid, setting.Id);
            if (userSetting == null)
                return null;

            return GetOptionObject(userSetting.Data);
        }

        public OptionData CurrentOption()
        {
            if (Membership.GetUser() == null)
            {
                // An anonymous caller gets the system value, or the defaults if no system row
                // exists.
                var sysData = FetchSystem();
                if (sysData == null)
                {
                    sysData = GetInitialValue(optionName);

                }
                return sysData;
            }

            Guid userGuid = (Guid)Membership.GetUser().ProviderUserKey;

            return CurrentOption(userGuid);

        }

        public OptionData CurrentOption(Guid userGuid)
        {
            // Lookup order is the user copy, then the system copy, then the defaults; null is
            // never returned unless InitialSettings returns null.
            var option = Fetch(userGuid);
            if (option != null)
                return option;

            option = FetchSystem();
            if (option == null)
            {
                option = GetInitialValue(optionName);

            }
            return option;
        }



        /// <summary>
        /// 重置系统设置为初始状态
        /// </summary>
        public void ResetSystem()
        {
            // Overwrites the system row with the defaults, creating the row if it is absent.
            Write(GetInitialValue(optionName));
        }

        public void Reset()
        {
            // Unlike Save, there is no anonymous check here: with no signed-in user, GetUser
            // returns null and this line throws.
            Guid userGuid = (Guid)Membership.GetUser().ProviderUserKey;
            Reset(userGuid);
        }

        public void Reset(Guid userGuid)
        {
            // The user row ends up holding an explicit copy of the current system value or the
            // defaults, rather than being removed.
            OptionData option = this.FetchSystem();
            if (option == null)
            {
                option = GetInitialValue(optionName);
            }

            Write(option, userGuid);
        }

        public void Delete()
        {
            Guid userGuid = (Guid)Membership.GetUser().ProviderUserKey;
            Delete(userGuid);
        }


        public void Delete(Guid userGuid)
        {
            var wareName = SiteWare.Current.Ware.WareName;
            var setting = SettingEntity.FetchByWareName_Name(wareName, optionName);
            if (setting == null)
            {
                return;
            }

            // If either row is missing there is nothing to remove, and the method returns quietly.
            var userSetting = UserSettingEntity.Fetch(userGuid, setting.Id);
            if (userSetting == null)
                return;

            UserSettingEntity.Delete(userGuid, setting.Id);
        }

        public void SaveSystem()
        {
            Write(this);
        }

        public void Save()
        {
            // Saving with no signed-in user is silently ignored.
            if (Membership.GetUser() == null)
                return;

            Guid userGuid = (Guid)Membership.GetUser().ProviderUserKey;
            Write(this, userGuid);
        }

        public void Save(Guid userGuid)
        {
            Write(this, userGuid);
        }


        private static void Write(OptionData option)
        {
            var wareName = SiteWare.Current.Ware.WareName;
            // The row is found by the option's own name, so SaveSystem writes under this
            // instance's name.
            var setting = SettingEntity.FetchByWareName_Name(wareName, option.optionName);
            if (setting == null)
            {
                setting = new SettingEntity();
                setting.WareName = wareName;
                setting.Name = option.optionName;

            }
            setting.Data = GetOptionBytes(option);
            setting.Save();
        }

        private static void Write(OptionData option, Guid userGuid)
        {
            var wareName = SiteWare.Current.Ware.WareName;
            var setting = SettingEntity.FetchByWareName_Name(wareName, option.optionName);
            if (setting == null)
            {
                setting = new SettingEntity();
                setting.Name = option.optionName;
                setting.WareName = wareName;
                // A new system row is seeded with the defaults, not with this user's value, so
                // other users still read the defaults.
                setting.Data = GetOptionBytes(GetInitialValue(option.optionName));
                setting.Save();
            }

            var userSetting = UserSettingEntity.Fetch(userGuid, setting.Id);
            if (userSetting == null)
            {
                userSetting = new UserSettingEntity();
                userSetting.SettingId = setting.Id;
                userSetting.UserGuid = userGuid;
            }

            userSetting.Data = GetOptionBytes(option);
            userSetting.Save();
        }

        private static byte[] GetOptionBytes(object option)
        {
            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, option);
            stream.Close();

            // MemoryStream.ToArray still returns the buffered bytes after Close.
            return stream.ToArray();
        }

        private static OptionData GetOptionObject(byte[] bytes)
        {
            MemoryStream stream = new MemoryStream(bytes);
            BinaryFormatter formatter = new BinaryFormatter();
            // The blob must hold an OptionData; any other serialized type fails at this cast.
            return (OptionData)formatter.Deserialize(stream);
        }
    }


}
