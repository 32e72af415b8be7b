/*
 * Supplies the SiteWare of the current request. The library keeps one instance, created on first
 * use: a FixedHostServerContext, which reads the site and ware from the configuration file.
 */
namespace Dorteza.HostServer
{
    public abstract class HostServerContext
    {
        internal static HostServerContext Instance = CreateInstance();

        internal static HostServerContext CreateInstance()
        {
            return new FixedHostServerContext();
        }

        internal abstract SiteWare GetCurrentSiteWare();
    }
}
