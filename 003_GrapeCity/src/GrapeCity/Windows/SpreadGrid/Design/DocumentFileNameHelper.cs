/*
 * Builds designer document paths: it picks an unused default file name, and it turns an absolute
 * path into one relative to a base folder, using either backslash or forward-slash separators.
 */
using System.IO;

namespace GrapeCity.Windows.SpreadGrid.Design
{
    public static class DocumentFileNameHelper
    {
        public static string GetNewDocumentFile(string basePath)
        {
            string filePath = null;
            int index = 1;
            // Probes document1.sgxml, document2.sgxml and so on in basePath and stops at the first
            // one that does not exist, so if the first two exist the result is
            // basePath\document3.sgxml.
            while (true)
            {
                filePath = "document" + index.ToString();
                if (!File.Exists((Path.Combine(basePath, filePath + ".sgxml"))))
                {
                    break;
                }
                index++;
            }
            filePath = filePath + ".sgxml";
            return Path.Combine(basePath, filePath);
        }

        public static string GetRelativePath(string basePath, string filePath)
        {
            return GetRelativeUriPath(basePath, filePath).Replace('/', '\\');
        }

        public static string GetRelativeUriPath(string basePath, string filePath)
        {
            // The base prefix is stripped case-insensitively, so base C:\Proj and file
            // C:\Proj\Sheets\a.sgxml give Sheets/a.sgxml. A path that is not under base is
            // returned whole, with its slashes flipped.
            if (filePath.StartsWith(basePath, System.StringComparison.OrdinalIgnoreCase))
            {
                filePath = filePath.Substring(basePath.Length);

                while (filePath.StartsWith("\\"))
                {
                    filePath = filePath.Substring(1);
                }
            }

            return filePath.Replace('\\', '/');
        }
    }
}
