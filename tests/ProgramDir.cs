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
        protected const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// 最近文件和记住的用户
        /// </summary>
        protected static readonly string LateFiles = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xml", "LateFiles.xml");

        /// <summary>
        /// ConfigHelper 的单例（置空后下次从文件重新读取）
        /// </summary>
        protected static readonly FieldInfo ConfigInstance = typeof(ReserveInfo.ConfigHelper).GetField("_instance", Any);

        /// <summary>
        /// xunit 里 Application.StartupPath 是运行器的目录：选型按它取 coefficient.xml 的静态字段，测试改指程序目录
        /// </summary>
        protected static readonly FieldInfo CoefficientPath = typeof(GarsaLin.Common.FloorCalculator).GetField("path", Any);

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
        protected static void RestoreLateFiles(string text)
        {
            File.WriteAllText(LateFiles, text);
            ConfigInstance.SetValue(null, null);
        }

        /// <summary>
        /// 私有字段，也找基类里的（Mono 的 SaveFileDialog 的控件在 FileDialog 里）
        /// </summary>
        protected static FieldInfo FieldOf(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, Any);
                if (field != null)
                    return field;
            }
        }

        protected static T Field<T>(object o, string name)
        {
            return (T)FieldOf(o, name).GetValue(o);
        }

        /// <summary>
        /// 点窗体上的按钮（窗体未显示时 PerformClick 不起作用）
        /// </summary>
        protected static void Click(object o, string handler)
        {
            o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// 选型缓存的型号表和上一次的错误、接管时暂存的一端
        /// </summary>
        protected static void ResetCalculation()
        {
            GarsaLin.Common.FloorCalculator.idusLst = null;
            GarsaLin.Common.FloorCalculator.odusLst = null;
            GarsaLin.Common.FloorCalculator.rooms = null;
            GarsaLin.Common.FloorCalculator.AllSelectorError.Clear();
            VALVAFEN.Room.DrawConnectLines.ClearCorrespondUnit();
        }
    }
}
