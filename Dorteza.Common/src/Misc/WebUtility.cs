/*
 * URL helpers for the current web application.
 */
using System.Web;

namespace Dorteza.Misc
{
    public static class WebUtility
    {
        /// <summary>
        /// Turns an application-relative URL ("~/x") into the root-based one ("/app/x"); any other
        /// URL, such as a request's raw URL, is returned as it is.
        /// </summary>
        public static string ToClientAbsoluteUrl(string url)
        {
            if (url.StartsWith("~"))
                return VirtualPathUtility.ToAbsolute(url);
            return url;
        }
    }
}
