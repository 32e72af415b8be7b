/*
 * Builds one SiteWare description from the application's configuration file and keeps it in this
 * instance, so every later call returns the same object. The first call reads the site connection
 * string and storage folder, the application name, the account context name and an optional second
 * connection string. The port is fixed at "8000", and the dynamic path map starts empty.
 */
using System.Collections.Generic;
using System.Configuration;


namespace Dorteza.HostServer
{
    using System;

    /// <summary>
    /// 通过配置文件的方式来设置当前网件。
    /// 其中端口是写死的
    /// </summary>
    public class FixedHostServerContext : HostServerContext
    {
        /// <summary>
        /// Null until the first GetCurrentSiteWare call, then reused for every later call on this
        /// instance.
        /// </summary>
        SiteWare siteware = null;

        public FixedHostServerContext()
        { }
        internal override SiteWare GetCurrentSiteWare()
        {
            if (siteware == null)
            {
                var site = new Site();
                // If no "SiteDatabase" entry exists, the indexer returns null and the next line
                // throws NullReferenceException.
                var siteConnection = ConfigurationManager.ConnectionStrings["SiteDatabase"];
                site.ConnectionString = siteConnection.ConnectionString;
                site.ProviderName = siteConnection.ProviderName;
                site.StorageLocation = ConfigurationManager.AppSettings["SiteFolder"];

                var ware = new Ware();
                ware.WareName = GetCurrentWareName();
                ware.DynamicPathMaps = new Dictionary<string, string>();
                ware.Port = "8000";

                siteware = new SiteWare();
                siteware.Site = site;
                siteware.Ware = ware;
                siteware.AccountContextName = ConfigurationManager.AppSettings["SiteWareAccountContextName"];
                // "SiteWareDatabase" is optional; when it is absent, the SiteWare connection
                // fields stay unset.
                var siteWareConnection = ConfigurationManager.ConnectionStrings["SiteWareDatabase"];
                if (siteWareConnection != null)
                {
                    siteware.ConnectionString = siteWareConnection.ConnectionString;
                    siteware.ProviderName = siteWareConnection.ProviderName;
                }
            }

            return siteware;
        }

        private static string GetCurrentWareName()
        {
            var name = ConfigurationManager.AppSettings["SitewareName"];
            // A missing, empty or whitespace-only name stops the build with an exception instead
            // of producing an unnamed application.
            if (string.IsNullOrWhiteSpace(name))
                throw new Exception("必须在appSettings中使用SitewareName名称来设置网件的名称。");

            return name;
        }

    }
}
