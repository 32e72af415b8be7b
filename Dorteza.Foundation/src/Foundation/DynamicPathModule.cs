/*
 * An HTTP module that checks the raw URL at the start of every request. If the URL falls under one
 * of the current application's dynamic path prefixes, the module maps it to a file through
 * SiteWare and writes that file with a MIME type chosen from the URL. It then ends the response,
 * so the rest of the pipeline never runs. Dynamic URLs that contain a segment made only of two or
 * more dots are left to normal handling.
 */
using System;
using System.Web;

using Dorteza.HostServer;
using Dorteza.Misc;

namespace Dorteza.Foundation
{
    /// <summary>
    /// 动态目录，可从其他目录访问虚拟目录的顶层文件
    /// 例如 虚拟目录为 /,可从/imgd （非虚拟目录，因为文件夹imgd不生成在根目录下）获取根目录下的站点图标
    /// </summary>
    public class DynamicPathModule : IHttpModule
    {
        #region IHttpModule 成员

        public void Dispose()
        {
        }

        public void Init(HttpApplication context)
        {
            context.BeginRequest += new System.EventHandler(context_BeginRequest);

        }

        #endregion

        private void context_BeginRequest(object sender, System.EventArgs e)
        {
            HttpApplication httpApp = (HttpApplication)sender;
            HttpContext context = httpApp.Context;
            string reqUrl = context.Request.RawUrl;

            if (!SiteWare.Current.Ware.IsDynamicPath(reqUrl))
                return;

            // This check runs only for dynamic URLs; a rejected URL falls through to the normal
            // pipeline rather than getting an error.
            if (HasParentSegment(reqUrl))
                return;

            var filepath = SiteWare.Current.SiteWareMapPath(reqUrl);
            context.Response.ContentType = UtilityFunction.MimeType(reqUrl);
            context.Response.WriteFile(filepath);
            // Ending here keeps later handlers from adding to or replacing the file output.
            context.Response.End();
        }

        /// <summary>
        /// For example, "/imgd/%252e%252e/x" decodes to "/imgd/%2e%2e/x" and then to "/imgd/../x";
        /// the ".." segment makes this return true.
        /// </summary>
        private static bool HasParentSegment(string url)
        {
            var path = url ?? string.Empty;
            var queryIndex = path.IndexOf('?');
            if (queryIndex >= 0)
                path = path.Substring(0, queryIndex);

            string decoded;
            // Decoding repeats until nothing changes, so dots encoded several times over are still
            // found.
            while ((decoded = HttpUtility.UrlDecode(path)) != path)
                path = decoded;

            foreach (var segment in path.Split('/', '\\'))
            {
                var s = segment.Trim();
                // Matches "..", "..." and " .. " after trimming; "." and "a.." do not match,
                // because "a.." keeps "a" after the dots are trimmed.
                if (s.Length >= 2 && s.Trim('.').Length == 0)
                    return true;
            }

            return false;
        }
    }
}
