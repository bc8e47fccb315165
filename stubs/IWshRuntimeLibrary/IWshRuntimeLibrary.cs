// Stand-in for IWshRuntimeLibrary, the COM interop assembly of the Windows Script Host Object
// Model, which does not exist outside Windows. It replaces only what Forms/FrmInterfaceSet.cs
// uses to read and create program shortcuts: IWshShell_Class / WshShell with CreateShortcut, and
// IWshShortcut with TargetPath, Arguments, Description, WorkingDirectory, IconLocation, Hotkey,
// WindowStyle and Save(). Save() writes a plain text file in the style of a .desktop entry at the
// shortcut path (no binary .lnk), and CreateShortcut on such a file reads its values back.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        string IconLocation { get; set; }
        string Hotkey { get; set; }
        int WindowStyle { get; set; }
        void Save();
    }

    public class IWshShell_Class
    {
        /// <summary>
        /// 打开(或新建)快捷方式对象；文件已存在时读出其中的值
        /// </summary>
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    public class WshShell : IWshShell_Class
    {
    }

    internal class WshShortcut : IWshShortcut
    {
        private const string Header = "[Desktop Entry]";
        private readonly string _fullName;

        public WshShortcut(string fullName)
        {
            _fullName = fullName;
            TargetPath = string.Empty;
            Arguments = string.Empty;
            Description = string.Empty;
            WorkingDirectory = string.Empty;
            IconLocation = string.Empty;
            Hotkey = string.Empty;
            WindowStyle = 1;

            if (File.Exists(fullName))
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (string line in File.ReadAllLines(fullName))
                {
                    int index = line.IndexOf('=');
                    if (index > 0)
                        values[line.Substring(0, index)] = line.Substring(index + 1);
                }
                string value;
                if (values.TryGetValue("X-TargetPath", out value)) TargetPath = value;
                if (values.TryGetValue("X-Arguments", out value)) Arguments = value;
                if (values.TryGetValue("Comment", out value)) Description = value;
                if (values.TryGetValue("Path", out value)) WorkingDirectory = value;
                if (values.TryGetValue("Icon", out value)) IconLocation = value;
                if (values.TryGetValue("X-Hotkey", out value)) Hotkey = value;
                int style;
                if (values.TryGetValue("X-WindowStyle", out value) && int.TryParse(value, out style)) WindowStyle = style;
            }
        }

        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string Description { get; set; }
        public string WorkingDirectory { get; set; }
        public string IconLocation { get; set; }
        public string Hotkey { get; set; }
        public int WindowStyle { get; set; }

        public void Save()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Header);
            sb.AppendLine("Type=Application");
            sb.AppendLine("Name=" + Path.GetFileNameWithoutExtension(_fullName));
            sb.AppendLine("Exec=\"" + TargetPath + "\"" + (string.IsNullOrEmpty(Arguments) ? "" : " " + Arguments));
            sb.AppendLine("Path=" + WorkingDirectory);
            sb.AppendLine("Icon=" + IconLocation);
            sb.AppendLine("Comment=" + Description);
            sb.AppendLine("X-TargetPath=" + TargetPath);
            sb.AppendLine("X-Arguments=" + Arguments);
            sb.AppendLine("X-Hotkey=" + Hotkey);
            sb.AppendLine("X-WindowStyle=" + WindowStyle);
            File.WriteAllText(_fullName, sb.ToString(), new UTF8Encoding(false));
        }
    }
}
