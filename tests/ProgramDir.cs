/*
 * Gives the xunit tests a shared base for running against the program in its bin directory. The
 * static constructor runs once and fixes up the AppDomain: it adds a trailing separator to the
 * application base and copies the test config's connection string into the program's settings
 * singleton. The static helpers reach private fields and event handlers by reflection, so tests
 * can drive forms that are never shown. Answerer polls open forms on a WinForms timer and hands
 * each one to a callback through that form's message queue. Tests create it before opening dialogs
 * and dispose it afterwards. ResetCalculation clears the selection statics that all tests share.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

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
        /// <summary>
        /// Matches members of any visibility, instance or static, so this one flag set serves every
        /// reflection lookup in both files.
        /// </summary>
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

        /// <summary>
        /// Runs once, before the first use of any static member of a derived test class, so these
        /// fixes are in place before program code builds paths or opens the database.
        /// </summary>
        static ProgramDir()
        {
            // Takes the domain's setup object through a non-public AppDomain property and changes
            // its ApplicationBase in place.
            var setup = (AppDomainSetup)typeof(AppDomain)
                .GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(AppDomain.CurrentDomain);
            // Appends only when the separator is missing, so a base that already ends in one is
            // left as it is.
            if (!setup.ApplicationBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                setup.ApplicationBase += Path.DirectorySeparatorChar;

            // Reads the raw setting from the test's own configuration file; the value is stored as
            // XML in ValueXml, so InnerText yields the connection string text.
            var section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/AlteVan.Properties.Settings");
            // Fetches the static Default instance of the settings class by reflection from the
            // assembly that holds AccessHelper. The indexer then writes db5ConnectionString into
            // it, so program code that reads the setting gets the test's value.
            var settings = (ApplicationSettingsBase)typeof(AlteVan.AccessHelper).Assembly.GetType("AlteVan.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["db5ConnectionString"] = section.Settings.Get("db5ConnectionString").Value.ValueXml.InnerText;
        }

        /// <summary>
        /// 写回 Xml\LateFiles.xml 之后丢掉 ConfigHelper 的单例，下一个测试从文件重新读取（否则内存中的改动会被再次写回）
        /// </summary>
        protected static void RestoreLateFiles(string text)
        {
            // The file is rewritten first and the cached instance is dropped second, so the next
            // access to ConfigHelper reads the restored text.
            File.WriteAllText(LateFiles, text);
            ConfigInstance.SetValue(null, null);
        }

        /// <summary>
        /// 私有字段，也找基类里的（Mono 的 SaveFileDialog 的控件在 FileDialog 里）
        /// </summary>
        protected static FieldInfo FieldOf(object o, string name)
        {
            // Walks from the runtime type up through its base types, because GetField with
            // NonPublic does not return private fields declared on a base class.
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, Any);
                if (field != null)
                    return field;
            }
        }

        /// <summary>
        /// Reads a field found through FieldOf, so a private field declared in a base class works
        /// too; the cast throws if the stored value is not a T.
        /// </summary>
        protected static T Field<T>(object o, string name)
        {
            return (T)FieldOf(o, name).GetValue(o);
        }

        /// <summary>
        /// 点窗体上的按钮（窗体未显示时 PerformClick 不起作用）
        /// </summary>
        protected static void Click(object o, string handler)
        {
            // handler is the method's name, such as btnExport_Click. It is invoked directly with a
            // null sender and EventArgs.Empty, so a handler that reads sender sees null.
            o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// 提示框的正文（Mono 的提示框放在 msgbox_text 里），其他窗体的类型名
        /// </summary>
        protected static string TextOf(Form f)
        {
            // Only message boxes have the msgbox_text field; every other form yields its type
            // name, which is what the Answerer callbacks record.
            FieldInfo text = f.GetType().GetField("msgbox_text", Any);
            return text != null ? (string)text.GetValue(f) : f.GetType().Name;
        }

        /// <summary>
        /// Mono 的文件对话框（CommonDialog.DialogForm，owner 是 FileDialog）：填入文件名后按“打开/保存”
        /// </summary>
        protected static void PickFile(Form f, string path)
        {
            // The dialog form's owner field holds the FileDialog. The path goes into its combo
            // box, and then the open/save button is clicked as a user would click it.
            object dialog = Field<object>(f, "owner");
            Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Field<Button>(dialog, "openSaveButton").PerformClick();
        }

        /// <summary>
        /// 代替用户应答模态窗口：每 100 ms 把可见的模态窗口交给 answer，返回值不为 null 时记入 Shown。
        /// answer 经消息队列运行而不在 Tick 里（Mono 的计时器在 Tick 返回前不再触发），它按的按钮再打开的窗口
        /// （例如文件对话框自己的提示框）照样交给 answer；一个窗口的 answer 没返回前不再交给它。
        /// 期限过后仍开着的模态窗口记下 "timeout: 类型名" 后以“取消”关闭：卡住的测试失败，而不是挂起整个运行。
        /// everyForm：也交给非模态窗体（主窗体），期限过后关掉它们，没有窗体时结束消息循环（整个程序在运行时）。
        /// </summary>
        protected sealed class Answerer : IDisposable
        {
            /// <summary>
            /// Texts collected in call order; pass in a shared list to read them from the test.
            /// </summary>
            public readonly List<string> Shown;
            /// <summary>
            /// A WinForms timer ticks on the UI thread, so it fires only while a message loop is
            /// pumping, for example inside a modal ShowDialog.
            /// </summary>
            readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };
            /// <summary>
            /// Holds the forms whose answer callback is queued or running; HashSet.Add returning
            /// false keeps a form from being handed over a second time.
            /// </summary>
            readonly HashSet<Form> _busy = new HashSet<Form>();

            public Answerer(Func<Form, string> answer, List<string> shown = null, int seconds = 120, bool everyForm = false)
            {
                Shown = shown ?? new List<string>();
                // The deadline is fixed at construction. With the default of 120 seconds, a dialog
                // still open two minutes later is recorded and timed out.
                DateTime deadline = DateTime.Now.AddSeconds(seconds);
                _timer.Tick += delegate
                {
                    // With everyForm, once the deadline has passed and no forms are left, the
                    // thread's message loop is ended so Application.Run returns.
                    if (everyForm && DateTime.Now > deadline && Application.OpenForms.Count == 0)
                    {
                        Shown.Add("timeout");
                        Application.ExitThread();
                    }
                    // ToList takes a snapshot, because closing or answering forms changes
                    // OpenForms while the loop runs.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => (everyForm || f.Modal) && f.Visible && !f.IsDisposed).ToList())
                    {
                        if (DateTime.Now > deadline)
                        {
                            Shown.Add("timeout: " + f.GetType().Name);
                            // Setting DialogResult on a modal form ends its ShowDialog with
                            // Cancel; a modeless form has to be closed instead.
                            if (f.Modal) f.DialogResult = DialogResult.Cancel; else f.Close();
                        }
                        else if (_busy.Add(f))
                        {
                            // BeginInvoke queues the callback and returns, so Tick finishes and
                            // the timer keeps firing even while the callback is blocked in a
                            // nested dialog.
                            f.BeginInvoke(new MethodInvoker(() =>
                            {
                                try
                                {
                                    // Exceptions from answer are recorded rather than thrown, so
                                    // the test sees them in Shown; finally always frees the form
                                    // for a later tick.
                                    string text = answer(f);
                                    if (text != null)
                                        Shown.Add(text);
                                }
                                catch (Exception ex) { Shown.Add(ex.ToString()); }
                                finally { _busy.Remove(f); }
                            }));
                        }
                    }
                };
                _timer.Start();
            }

            public void Dispose()
            {
                // Stops the timer from ticking again; a callback already queued with BeginInvoke
                // can still run.
                _timer.Dispose();
            }
        }

        /// <summary>
        /// 选型缓存的型号表和上一次的错误、接管时暂存的一端
        /// </summary>
        protected static void ResetCalculation()
        {
            // These static caches persist across tests; clearing them keeps one test's model
            // lists, rooms, errors and pending connection end from reaching the next test.
            GarsaLin.Common.FloorCalculator.idusLst = null;
            GarsaLin.Common.FloorCalculator.odusLst = null;
            GarsaLin.Common.FloorCalculator.rooms = null;
            GarsaLin.Common.FloorCalculator.AllSelectorError.Clear();
            VALVAFEN.Room.DrawConnectLines.ClearCorrespondUnit();
        }
    }
}
