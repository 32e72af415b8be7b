/*
 * Supplies the SiteWare of the current request. The library keeps one instance, created on first
 * use: a FixedHostServerContext, which reads the site and ware from the configuration file. This
 * base class finds them in the HostServer tables instead: the site by the request's host name
 * (Site.GetCurrent), the ware by the application's virtual path within that site.
 */
using System.Collections.Generic;
using System.Web.Hosting;
using Dorteza.HostServer.EntityAccess;

namespace Dorteza.HostServer
{
    public class HostServerContext
    {
        internal static HostServerContext Instance = CreateInstance();

        public HostServerContext()
        {
        }

        internal static HostServerContext CreateInstance()
        {
            return new FixedHostServerContext();
        }

        /// <summary>
        /// Null when the site has no SiteWare row for this application.
        /// </summary>
        internal virtual SiteWare GetCurrentSiteWare()
        {
            Site site = Site.GetCurrent();
            SiteWareEntity entity = SiteWareEntity.FetchByUIX_SiteGuid_WareName(site.SiteGuid, HostingEnvironment.ApplicationVirtualPath);
            if (entity == null) return null;
            // A site from the tables takes its folder and connection from its FileStorage and
            // Database rows.
            if (site.StorageLocation == null) site.StorageLocation = site.GetFileLocation();
            if (site.ConnectionString == null) site.ConnectionString = site.GetDbConnectionString();

            var ware = new Ware();
            ware.WareName = entity.WareName;
            ware.DynamicPathMaps = new Dictionary<string, string>();

            var siteware = new SiteWare();
            siteware.Site = site;
            siteware.Ware = ware;
            siteware.AccountContextName = entity.AccountContextName;
            siteware.ConnectionString = entity.ConnectionString;
            siteware.ProviderName = entity.ProviderName;
            return siteware;
        }
    }
}
