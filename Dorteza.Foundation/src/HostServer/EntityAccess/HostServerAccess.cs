/*
 * Hands out one SqlServerAccess for the HostServer database per connection string, kept in
 * MemoryCache.Default. GetInstance resolves the connection string on every call. It comes from a
 * type named by appSettings "HostServer_Setter" when that key is set, and otherwise from the
 * "HostServer" connection string. GetInstance then reuses the cached instance for that string or
 * builds and caches a new one through the private constructor.
 */
using Dorteza.Foundation;
using System;
using System.Configuration;
using System.Reflection;
using System.Runtime.Caching;
namespace Dorteza.HostServer.EntityAccess
{
    /// <summary>
    /// Data access class for database: HostServer
    /// </summary>
    public sealed class HostServerAccess : Dorteza.MiniAccess.SqlServer.SqlServerAccess
    {
        /// <summary>
        /// Get HostServer database access class instance.
        /// </summary>
        public static HostServerAccess GetInstance()
        {
            ObjectCache cache = MemoryCache.Default;
            string connstring=GetConnectionString("HostServer");
            // Because the key includes the connection string, a setter that returns a different
            // string gets a separate instance instead of the old one.
            string cacheKey = "HOSTSERVERACCESS_INSTANCES_" + connstring;
            HostServerAccess instance = cache[cacheKey] as HostServerAccess;
            if (instance == null)
            {
                instance = new HostServerAccess(connstring);
                CacheItemPolicy cp = new CacheItemPolicy();
                //设置缓存实体为无超时限制，如果需要超时限制，这里可以添加
                cache.Set(cacheKey, instance, cp);
            }
            return instance;
        }
        private static string GetConnectionString(string providerName)
        {
            string setterTypeName = ConfigurationManager.AppSettings[providerName + "_Setter"];
            if (string.IsNullOrEmpty(setterTypeName))
            {
                return ConfigurationManager.ConnectionStrings[providerName].ConnectionString;
            } else
            {
                // Type.GetType needs a name it can resolve, normally an assembly-qualified one. An
                // unresolved name gives null, and then CreateInstance throws. A type that does not
                // implement IDataSourceSetter fails the cast.
                IDataSourceSetter setter = (IDataSourceSetter)Activator.CreateInstance(Type.GetType(setterTypeName));
                return setter.GetConnectionString();
            }
        }
        /// <summary>
        /// Structure method.
        /// </summary>
        private HostServerAccess(string connstring)
            : base(Assembly.GetAssembly(typeof(HostServerAccess)), "HostServer", connstring)
        {
        }
    }
}
