/*
 * Supplies one shared AccountAccess for each resolved Account connection string. GetInstance
 * resolves the string on every call, then returns the instance held in MemoryCache.Default under a
 * key built from it, creating and storing one if absent. The private constructor leaves
 * GetInstance as the only way to obtain one.
 */
using Dorteza.Foundation;
using System;
using System.Configuration;
using System.Reflection;
using System.Runtime.Caching;
namespace Dorteza.Account.EntityAccess
{
    /// <summary>
    /// Data access class for database: Account
    /// </summary>
    public sealed class AccountAccess : Dorteza.MiniAccess.SqlServer.SqlServerAccess
    {
        /// <summary>
        /// Get Account database access class instance.
        /// </summary>
        public static AccountAccess GetInstance()
        {
            ObjectCache cache = MemoryCache.Default;
            string connstring=GetConnectionString("Account");
            // Because the key includes the connection string, a changed setting yields a separate
            // instance rather than reusing the old one.
            string cacheKey = "ACCOUNTACCESS_INSTANCES_" + connstring;
            AccountAccess instance = cache[cacheKey] as AccountAccess;
            if (instance == null)
            {
                instance = new AccountAccess(connstring);
                CacheItemPolicy cp = new CacheItemPolicy();
                //设置缓存实体为无超时限制，如果需要超时限制，这里可以添加
                cache.Set(cacheKey, instance, cp);
            }
            return instance;
        }
        private static string GetConnectionString(string providerName)
        {
            // For "Account" this reads the appSettings key "Account_Setter"; when it is missing or
            // empty, the named connection string is used.
            string setterTypeName = ConfigurationManager.AppSettings[providerName + "_Setter"];
            if (string.IsNullOrEmpty(setterTypeName))
            {
                return ConfigurationManager.ConnectionStrings[providerName].ConnectionString;
            } else
            {
                // The named type must have a public parameterless constructor and implement
                // IDataSourceSetter, or this line throws.
                IDataSourceSetter setter = (IDataSourceSetter)Activator.CreateInstance(Type.GetType(setterTypeName));
                return setter.GetConnectionString();
            }
        }
        /// <summary>
        /// Structure method.
        /// </summary>
        private AccountAccess(string connstring)
            : base(Assembly.GetAssembly(typeof(AccountAccess)), "Account", connstring)
        {
        }
    }
}
