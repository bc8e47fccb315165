using System;
using System.IO;
using System.Reflection;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// 测试在程序目录 bin/ 里运行。程序用 BaseDirectory + "xml\..." 拼路径，要求 BaseDirectory 以分隔符结尾
    /// （Windows 和 Mono 下直接启动的程序都是这样）；xunit 在 Mono 上建的 AppDomain 没有结尾的分隔符，这里补上。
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
        }
    }
}
