/*
 * Describes one application inside a site: its name, physical path, port and a map of dynamic path
 * prefixes. IsDynamicPath tests a URL against those prefixes, measured from the application root.
 */
using System;
using System.Collections.Generic;


namespace Dorteza.HostServer
{
    using System.Web;
    using Dorteza.Misc;

    /// <summary>
    /// 描述站点中的一个应用位置
    /// </summary>
    public class Ware
    {
        /// <summary>
        /// 应用位置 /website/abc, 则该属性值为/website/abc
        /// 对应IIS7的Application
        /// </summary>
        public string WareName { get; set; }

        /// <summary>
        /// 应用位置在实际环境2(文件夹)中的位置
        /// 如果为空，则应用位置指向Site实际Location
        /// 主要用于MVC的启动，在修改之后需要重启站点
        /// </summary>
        public string AppPath { get; set; }

        /// <summary>
        /// 本对象对应的IIS上的一个应用(Application)
        /// 对应IIS7的端口
        /// </summary>
        public string Port { get; set; }

        /// <summary>
        /// Only the keys are read here, as prefixes relative to the application root; only this
        /// assembly can replace the map.
        /// </summary>
        public Dictionary<string, string> DynamicPathMaps { get; internal set; }

        public bool IsDynamicPath(string url)
        {
            // The URL is made client-absolute so that it compares against the root-based route
            // built below.
            var absoluteUrl = WebUtility.ToClientAbsoluteUrl(url);
            bool isDynamic = false;
            // A null map throws here; the fixed context sets an empty map, so with it this always
            // returns false.
            foreach (var kvPair in DynamicPathMaps)
            {
                // With root "/app/" and key "imgd", the route is "/app/imgd", which matches
                // "/app/imgd/icon.png" and also "/app/imgdx".
                var route = VirtualPathUtility.ToAbsolute("~/") + kvPair.Key;
                if (absoluteUrl.StartsWith(route))
                {
                    isDynamic = true;
                    break;
                }
            }

            return isDynamic;
        }
    }
}
