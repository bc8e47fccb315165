/*
 * Reads and writes Windows file associations under HKEY_CLASSES_ROOT. Registering points the
 * extension key at a relation key named after the extension, then WriteRelation fills in that
 * key's description, icon and open command. Reading and updating follow whatever relation name the
 * extension key already holds. Registry exceptions are not caught here.
 */
using Microsoft.Win32;
using VALVAFEN.Project;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 文件类型关联(注册表 HKEY_CLASSES_ROOT)：
    /// HKCR\扩展名 默认值为关联名；HKCR\关联名 默认值为描述，DefaultIcon 为图标，shell\open\command 为打开命令。
    /// </summary>
    public static class FileTypeRegister
    {
        /// <summary>
        /// 扩展名对应的关联名，例如 .ghs → GHS_FileType
        /// </summary>
        private static string GetRelationName(string extendName)
        {
            // Leading dots are trimmed and letters upper-cased, so ".ghs", "ghs" and ".GHS" all
            // give the same name.
            return extendName.TrimStart('.').ToUpper() + "_FileType";
        }

        /// <summary>
        /// 已关联扩展名当前使用的关联名(扩展名键的默认值)，没有时用 GetRelationName
        /// </summary>
        private static string GetRegisteredRelationName(string extendName)
        {
            using (RegistryKey extKey = Registry.ClassesRoot.OpenSubKey(extendName))
            {
                // extKey is null when the extension is not registered; "as string" gives null for
                // a default value that is not a string.
                string relationName = extKey == null ? null : extKey.GetValue("") as string;
                return string.IsNullOrEmpty(relationName) ? GetRelationName(extendName) : relationName;
            }
        }

        /// <summary>
        /// 扩展名是否已关联
        /// </summary>
        public static bool FileTypeRegistered(string extendName)
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(extendName))
            {
                // Only the existence of the extension key counts; the relation key it names may
                // still be missing.
                return key != null;
            }
        }

        /// <summary>
        /// 注册文件类型关联
        /// </summary>
        public static void RegisterFileType(FileTypeRegInfo regInfo)
        {
            // Always uses the generated name and overwrites any relation name already on the
            // extension key, unlike UpdateFileTypeRegInfo, which keeps the existing one.
            string relationName = GetRelationName(regInfo.ExtendName);

            using (RegistryKey extKey = Registry.ClassesRoot.CreateSubKey(regInfo.ExtendName))
            {
                extKey.SetValue("", relationName);
            }

            WriteRelation(relationName, regInfo);
        }

        /// <summary>
        /// 读取扩展名的关联信息，未关联时返回null
        /// </summary>
        public static FileTypeRegInfo GetFileTypeRegInfo(string extendName)
        {
            if (!FileTypeRegistered(extendName))
                return null;

            FileTypeRegInfo regInfo = new FileTypeRegInfo(extendName);
            string relationName = GetRegisteredRelationName(extendName);
            using (RegistryKey relationKey = Registry.ClassesRoot.OpenSubKey(relationName))
            {
                // If the relation key is missing, regInfo is returned with nothing read from the
                // registry beyond the extension name.
                if (relationKey == null)
                    return regInfo;

                regInfo.Description = relationKey.GetValue("") as string;

                using (RegistryKey iconKey = relationKey.OpenSubKey("DefaultIcon"))
                {
                    if (iconKey != null)
                        regInfo.IcoPath = iconKey.GetValue("") as string;
                }

                using (RegistryKey commandKey = relationKey.OpenSubKey(@"shell\open\command"))
                {
                    if (commandKey != null)
                    {
                        //命令格式为 "exe路径" "%1"，取出exe路径
                        string command = commandKey.GetValue("") as string;
                        if (!string.IsNullOrEmpty(command))
                        {
                            // For the command "C:\App\app.exe" "%1", the marker starts right after
                            // the path, so Substring(1, index - 1) drops the opening quote and
                            // keeps C:\App\app.exe. A command in any other shape is returned
                            // unchanged.
                            int index = command.IndexOf("\" \"%1\"");
                            regInfo.ExePath = index > 0 ? command.Substring(1, index - 1) : command;
                        }
                    }
                }
            }
            return regInfo;
        }

        /// <summary>
        /// 更新已关联扩展名的描述、图标和打开命令
        /// </summary>
        public static void UpdateFileTypeRegInfo(FileTypeRegInfo regInfo)
        {
            if (!FileTypeRegistered(regInfo.ExtendName))
                return;

            WriteRelation(GetRegisteredRelationName(regInfo.ExtendName), regInfo);
        }

        private static void WriteRelation(string relationName, FileTypeRegInfo regInfo)
        {
            using (RegistryKey relationKey = Registry.ClassesRoot.CreateSubKey(relationName))
            {
                // A null description or icon path is written as an empty string, because
                // RegistryKey.SetValue rejects null.
                relationKey.SetValue("", regInfo.Description ?? string.Empty);

                using (RegistryKey iconKey = relationKey.CreateSubKey("DefaultIcon"))
                {
                    iconKey.SetValue("", regInfo.IcoPath ?? string.Empty);
                }

                using (RegistryKey commandKey = relationKey.CreateSubKey(@"shell\open\command"))
                {
                    // ExePath is wrapped in quotes with "%1" appended, the same shape
                    // GetFileTypeRegInfo parses back; a null ExePath gives empty quotes.
                    commandKey.SetValue("", "\"" + regInfo.ExePath + "\" \"%1\"");
                }
            }
        }
    }
}
