/*
 * Miscellaneous helpers.
 */
using System.Web;

namespace Dorteza.Misc
{
    public static class UtilityFunction
    {
        /// <summary>
        /// The MIME type for a file name or URL, from its extension (any query string is ignored);
        /// "application/octet-stream" when the extension is unknown.
        /// </summary>
        public static string MimeType(string strFileName)
        {
            int queryIndex = strFileName.IndexOf('?');
            if (queryIndex >= 0)
                strFileName = strFileName.Substring(0, queryIndex);
            return MimeMapping.GetMimeMapping(strFileName);
        }
    }
}
