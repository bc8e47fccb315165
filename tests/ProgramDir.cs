using System;
using System.Configuration;
using System.IO;
using System.Reflection;

// 程序到处用静态状态（当前项目、数据目录、单位开关），测试不并行
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace VALVAFEN.Tests
{
    /// <summary>
    /// 测试在程序目录 bin/ 里运行。程序用 BaseDirectory + "xml\..." 拼路径，要求 BaseDirectory 以分隔符结尾
    /// （Windows 和 Mono 下直接启动的程序都是这样）；xunit 在 Mono 上建的 AppDomain 没有结尾的分隔符，这里补上。
    /// Mono 的设置类按入口程序集找配置文件，xunit 的 AppDomain 没有入口程序集，数据库连接串也从测试的配置里补上。
    /// </summary>
    public abstract class ProgramDir
    {
        static ProgramDir()
        {
            var setup = (AppDomainSetup)typeof(AppDomain)
                .GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                setup.ApplicationBase += Path.DirectorySeparatorChar;

            var section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/AlteVan.Properties.Settings");
            var settings = (ApplicationSettingsBase)typeof(AlteVan.AccessHelper).Assembly.GetType("AlteVan.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["db5ConnectionString"] = section.Settings.Get("db5ConnectionString").Value.ValueXml.InnerText;
        }

        /// <summary>
        /// 写回 Xml\LateFiles.xml 之后丢掉 ConfigHelper 的单例，下一个测试从文件重新读取（否则内存中的改动会被再次写回）
        /// </summary>
        protected static void RestoreLateFiles(string path, string text)
        {
            File.WriteAllText(path, text);
            typeof(ReserveInfo.ConfigHelper).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }
}
