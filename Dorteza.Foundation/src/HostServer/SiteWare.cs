/*
 * One ware (application) running in one site, as the current HostServerContext describes it. The
 * ware's own connection string and provider fall back to the site's when unset. SiteWareMapPath
 * maps a URL of the ware to a file under the site's storage folder: the path below the application
 * root, after the ware's dynamic path map has replaced a matching prefix with its target.
 */
using System;
using System.IO;
using System.Web;
using Dorteza.Misc;

namespace Dorteza.HostServer
{
    public class SiteWare
    {
        private string connectionString;
        private string providerName;

        public static SiteWare Current
        {
            get
            {
                return HostServerContext.Instance.GetCurrentSiteWare();
            }
        }

        public Site Site { get; set; }

        public Ware Ware { get; set; }

        public string AccountContextName { get; set; }

        public string ConnectionString
        {
            get { return connectionString ?? Site.ConnectionString; }
            set { connectionString = value; }
        }

        public string ProviderName
        {
            get { return providerName ?? Site.ProviderName; }
            set { providerName = value; }
        }

        /// <summary>
        /// With root "/app/" and map {"imgd": ""}, "/app/imgd/icon.png?v=1" gives
        /// &lt;StorageLocation&gt;/icon.png and "~/files/a%20b.txt" gives &lt;StorageLocation&gt;/files/a b.txt.
        /// A relative StorageLocation is taken from the application's base directory.
        /// </summary>
        public string SiteWareMapPath(string url)
        {
            string path = WebUtility.ToClientAbsoluteUrl(url);
            int queryIndex = path.IndexOf('?');
            if (queryIndex >= 0)
                path = path.Substring(0, queryIndex);
            path = Uri.UnescapeDataString(path);

            string root = VirtualPathUtility.ToAbsolute("~/");
            if (path.StartsWith(root))
                path = path.Substring(root.Length);
            foreach (var kvPair in Ware.DynamicPathMaps)
            {
                if (path.StartsWith(kvPair.Key))
                {
                    path = kvPair.Value + path.Substring(kvPair.Key.Length);
                    break;
                }
            }

            string storage = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Site.StorageLocation);
            return Path.Combine(storage, path.TrimStart('/', '\\').Replace('/', Path.DirectorySeparatorChar));
        }
    }
}
