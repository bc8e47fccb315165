/*
 * Static wrappers that pass each call to the single ConfigHelper instance, so callers need not
 * fetch it themselves. Nothing is cached here: every call asks GetInstance again, so results
 * always come from the helper's current state. The three Get...Update methods return the update
 * flags the helper reports for the software, prices and load data.
 */
using System.Collections.Generic;

namespace ReserveInfo
{
    /// <summary>
    /// ConfigHelper 的静态入口（最近文件、记住的用户/单位设置、更新标志）
    /// </summary>
    public static class ConfigHelperManager
    {
        /// <summary>
        /// 读取用户信息
        /// </summary>
        public static Dictionary<string, string> GetUserInfo()
        {
            return ConfigHelper.GetInstance().GetUserInfo();
        }

        /// <summary>
        /// 保存用户信息（type 为 4、5 时保存单位设置）
        /// </summary>
        public static void SetUserInfo(Dictionary<string, string> dicInfo)
        {
            ConfigHelper.GetInstance().SetUserInfo(dicInfo);
        }

        /// <summary>
        /// 把文件记入最近打开的文件
        /// </summary>
        public static void setLastFiles(string path)
        {
            ConfigHelper.GetInstance().AnalyzeLastFile(path);
        }

        /// <summary>
        /// 最近打开的文件（已不存在的文件不列出）
        /// </summary>
        public static List<UsedFile> getLastFiles()
        {
            return ConfigHelper.GetInstance().ReadLastFiles();
        }

        /// <summary>
        /// The odd name GetSorftUpdate matches the helper's IsSorftUpdate, which it calls.
        /// </summary>
        public static bool GetSorftUpdate()
        {
            return ConfigHelper.GetInstance().IsSorftUpdate();
        }

        public static bool GetPriceUpdate()
        {
            return ConfigHelper.GetInstance().IsPriceUpdate();
        }

        public static bool GetBurthenUpdate()
        {
            return ConfigHelper.GetInstance().IsBurthenUpdate();
        }
    }
}
