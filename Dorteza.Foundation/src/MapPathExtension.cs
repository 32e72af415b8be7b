/*
 * Extension methods on Server and Request that both ignore their receiver and delegate to the
 * current SiteWare's mapping, so both give the same path.
 */
using System.Web;
using Dorteza.HostServer;
using Dorteza.Misc;

/// <summary>
///扩展站内映射文件
/// </summary>
public static class MapPathExtension
{
    public static string SiteWareMapPath(this HttpServerUtility server, string url)
    {
        return SiteWare.Current.SiteWareMapPath(url);
    }

    public static string SiteWareMapPath(this HttpRequest request, string url)
    {
        return SiteWare.Current.SiteWareMapPath(url);
    }
}
