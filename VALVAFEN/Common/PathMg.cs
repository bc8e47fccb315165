/*
 * Builds absolute folder paths under the application directory, ready to have file names appended.
 */
using System;
using System.IO;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 程序路径管理
    /// </summary>
    public static class PathMg
    {
        /// <summary>
        /// 程序根目录(以目录分隔符结尾)
        /// </summary>
        public static string GetRootPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// 返回程序根目录下相对路径的全路径，结尾补上目录分隔符，以便后面直接接文件名。
        /// </summary>
        public static string CheckPath(string path)
        {
            // Leading slashes are trimmed, so "\Data" and "Data" both give the root plus "Data\"
            // on Windows; a null path throws.
            string fullPath = GetRootPath() + path.TrimStart('\\', '/');
            if (!fullPath.EndsWith("\\") && !fullPath.EndsWith("/"))
            {
                fullPath += Path.DirectorySeparatorChar;
            }
            return fullPath;
        }
    }
}
