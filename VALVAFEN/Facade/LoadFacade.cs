/*
 * Moves localization data between configuration, the live Localization state and a file.
 * LoadLangFrm reads a comma-separated list of form names from the langform setting, registers each
 * name with Localization, then loads the language chosen in LocalSetting.SettingPar.Language.
 * SaveLangMemory copies Localization's dictionaries and the registration flag into a
 * LocalizationDir and serializes it to LocalLang.xml under LocalSetting.SaveMemoryPath.
 * GetLangMemory deserializes that same path, so the two must keep the same file name.
 */
using VALVAFEN.Comm;
using VALVAFEN.Common;
using System.Data;

namespace VALVAFEN.Facade
{
    public class LoadFacade
    {
        #region 语言国际化
        private static CacheMg cache = new CacheMg("sysdata");

        //加载语言包需要转换的窗体
        public static void LoadLangFrm()
        {
            //加载语言类型文件
            string formnames = Utiltity.Config.AppConfigGet("langform", "").Replace("\r\n", "").Trim();
            // A missing or blank setting skips both registration and Load. Example: "FrmA,
            // FrmB\r\n" loses its line break, splits into "FrmA" and " FrmB", and each name is
            // trimmed before it is added.
            if (!string.IsNullOrWhiteSpace(formnames))
            {
                string[] names = formnames.Split(',');
                foreach (var item in names)
                {
                    Comm.Localization.AddForm(item.Trim());
                }

                Comm.Localization.Load(LocalSetting.SettingPar.Language);
            }
        }
        #endregion

        public static bool flag = false;

        public static bool loadOne = false;

        /// <summary>
        /// 缓存数据
        /// </summary>
        public static void CacheData()
        {
        }

        /// <summary>
        /// 下载数据的用于内存缓存
        /// </summary>
        public static bool IsLoadDataFinished = false;
        /// <summary>
        /// 内存缓存数据
        /// </summary>
        public static DataTable kdata = null;

        /// <summary>
        /// 把语言包保存到文件
        /// </summary>
        public static void SaveLangMemory()
        {
            //取出内存中的语言包
            LocalizationDir ldir = new LocalizationDir();
            // References are assigned, not copied, so the snapshot holds Localization's own
            // dictionaries.
            ldir.Menu = Localization.Menu;
            ldir.Toolbar = Localization.Toolbar;
            ldir.Forms = Localization.Forms;
            ldir.Dialog = Localization.Dialog;
            ldir.Others = Localization.Others;
            ldir.GridColumn = Localization.GridColumn;
            ldir.IsRegister = LocalSetting.IsRegister;
            Utiltity.FileSerialize(LocalSetting.SaveMemoryPath + "LocalLang.xml", ldir);
        }

        /// <summary>
        /// 把文件中的语言包读到内存
        /// </summary>
        public static LocalizationDir GetLangMemory()
        {
            // The as cast yields null instead of throwing when the file holds some other type.
            return Utiltity.FileDeSerialize(LocalSetting.SaveMemoryPath + "LocalLang.xml") as LocalizationDir;
        }
    }
}
