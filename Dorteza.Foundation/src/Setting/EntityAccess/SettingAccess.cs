/*
 * Supplies the data access object for the Setting database, one per connection string, held in the
 * process-wide MemoryCache. GetInstance first resolves the connection string, either through a
 * configured setter type or from the connectionStrings entry named Setting. It then returns the
 * instance cached for that string, or creates and caches a new one.
 */
using Dorteza.Foundation;
using System;
using System.Configuration;
using System.Reflection;
using System.Runtime.Caching;
namespace Dorteza.Setting.EntityAccess
{
    /// <summary>
    /// Data access class for database: Setting
    /// </summary>
    public sealed class SettingAccess : Dorteza.MiniAccess.SqlServer.SqlServerAccess
    {
        /// <summary>
        /// Get Setting database access class instance.
        /// </summary>
        public static SettingAccess GetInstance()
        {
            ObjectCache cache = MemoryCache.Default;
            string connstring=GetConnectionString("Setting");
            // Because the key is the connection string, a different string from configuration gets
            // its own instance, which is cached next to the old one.
            string cacheKey = "SETTINGACCESS_INSTANCES_" + connstring;
            SettingAccess instance = cache[cacheKey] as SettingAccess;
            if (instance == null)
            {
                instance = new SettingAccess(connstring);
                // A default CacheItemPolicy sets no expiration, so the instance stays cached until
                // the cache itself trims it.
                CacheItemPolicy cp = new CacheItemPolicy();
                //设置缓存实体为无超时限制，如果需要超时限制，这里可以添加
                cache.Set(cacheKey, instance, cp);
            }
            return instance;
        }
        private static string GetConnectionString(string providerName)
        {
            // For providerName "Setting", the app setting key is "Setting_Setter". A missing or
            // empty value falls back to the connectionStrings entry of the same name.
            string setterTypeName = ConfigurationManager.AppSettings[providerName + "_Setter"];
            if (string.IsNullOrEmpty(setterTypeName))
            {
                return ConfigurationManager.ConnectionStrings[providerName].ConnectionString;
            } else
            {
                // The setting must hold a type name that Type.GetType can resolve to a class
                // implementing IDataSourceSetter with a parameterless constructor. A new setter
                // object is created on every call.
                IDataSourceSetter setter = (IDataSourceSetter)Activator.CreateInstance(Type.GetType(setterTypeName));
                return setter.GetConnectionString();
            }
        }
        /// <summary>
        /// Structure method.
        /// </summary>
        private SettingAccess(string connstring)
            : base(Assembly.GetAssembly(typeof(SettingAccess)), "Setting", connstring)
        {
        }
    }
}
