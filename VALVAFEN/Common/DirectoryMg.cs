/*
 * Creates a folder when it is needed.
 */
using System.IO;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 目录管理
    /// </summary>
    public static class DirectoryMg
    {
        /// <summary>
        /// 目录不存在时创建目录(包括上级目录)
        /// </summary>
        public static void CreateDirectory(string path)
        {
            // CreateDirectory already creates parent folders and accepts an existing folder; the
            // check only skips the call.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
    }
}
