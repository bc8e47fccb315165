/*
 * Exercises process-wide infrastructure through its static state: the unit conversion switches,
 * the loaded language pack, the undo manager, and the exe and XML configuration. Tests that flip a
 * static switch, reload a pack or overwrite the stored password restore the starting value in a
 * finally block. Later tests in the same process therefore start again from metric units, the
 * lang-zh pack and the saved password.
 */
using System.Collections.Generic;
using GarsaLin.Common;
using ReserveInfo;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.UndoSupport;
using Xunit;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// 单位换算、语言包、撤销/重做、配置的读写
    /// </summary>
    public class InfrastructureTests : ProgramDir
    {
        [Fact]
        public void Units_MetricPassesThrough_ImperialConvertsBothWays()
        {
            // With the metric switches at their default, the value passes through unchanged.
            Assert.Equal(25.0, 25.0.ToOutputUnit(UnitCode.TemperatureUnit));
            try
            {
                // These switches are shared by every test in the process, which is why the finally
                // block restores them.
                UnitConversion.m_bTemperatureC = false;
                UnitConversion.m_bCapacityKw = false;
                UnitConversion.m_bDimensionsMm = false;
                // Fahrenheit: 25 × 9/5 + 32 = 77. The reverse conversion is compared to three
                // decimals.
                Assert.Equal(77.0, 25.0.ToOutputUnit(UnitCode.TemperatureUnit));
                Assert.Equal(25.0, 77.0.ToInputUnit(UnitCode.TemperatureUnit), 3);
                // 10 kW is expected to come out exactly as 34.12, so the output is rounded to two
                // places. The unrounded 34.1214 must convert back to 10 within three decimals.
                Assert.Equal(34.12, 10.0.ToOutputUnit(UnitCode.CapacityUnit));
                Assert.Equal(10.0, 34.1214.ToInputUnit(UnitCode.CapacityUnit), 3);
                // 长度开关仍是公制
                Assert.Equal(12.5, "12.5".ToOutputUnit(UnitCode.LengthUnit));
                // Dimension output turns a millimetre string into an inch fraction. 9.52 mm gives
                // 3/8, and 28.6 mm gives 1-1/8, with the whole inch written before a hyphen.
                Assert.Equal("3/8", ((object)"9.52").ToDimensionOutputUnit(UnitCode.DimensionUnit));
                Assert.Equal("1-1/8", ((object)"28.6").ToDimensionOutputUnit(UnitCode.DimensionUnit));
            }
            finally
            {
                // Puts all three switches back to metric even when an assertion above fails.
                UnitConversion.m_bTemperatureC = UnitConversion.m_bCapacityKw = UnitConversion.m_bDimensionsMm = true;
            }
        }

        [Fact]
        public void Language_SwitchesPacks_AndAMissingIdShowsItself()
        {
            try
            {
                Localization.Load("lang-en");
                // The same id gives a different string after each Load, so Load replaces the
                // active pack rather than merging into it.
                Assert.Equal("Notice", Localization.GetShonMsg("2000"));
                Localization.Load("lang-zh");
                Assert.Equal("提示", Localization.GetShonMsg("2000"));
                // An id absent from the pack comes back as the id itself.
                Assert.Equal("no-such-id", Localization.GetShonMsg("no-such-id"));
            }
            finally
            {
                // Leaves lang-zh loaded whatever the assertions did.
                Localization.Load("lang-zh");
            }
        }

        /// <summary>
        /// Minimal command that carries a name so the handler can log which command it was given.
        /// </summary>
        class Command : UndoCommand
        {
            public string Name;
        }

        /// <summary>
        /// Logs each call as "undo x" or "redo x" so the test can check the order. The casts assume
        /// every command added is a Command.
        /// </summary>
        class Handler : IUndoHandler
        {
            public List<string> Done = new List<string>();
            public void Undo(UndoCommand cmd) { Done.Add("undo " + ((Command)cmd).Name); }
            public void Redo(UndoCommand cmd) { Done.Add("redo " + ((Command)cmd).Name); }
        }

        [Fact]
        public void Undo_TakesTheLatestFirst_AndANewCommandDropsTheRedo()
        {
            var manager = new UndoManager();
            var handler = new Handler();
            // A new manager has nothing to undo.
            Assert.False(manager.CanUndo());
            manager.AddUndoCommand(new Command { Name = "a" }, handler);
            manager.AddUndoCommand(new Command { Name = "b" }, handler);
            // Undo takes the newest command first (b, then a). Redo then reapplies the one undone
            // last, a, which leaves b on the redo side.
            manager.Undo();
            manager.Undo();
            manager.Redo();
            Assert.Equal(new[] { "undo b", "undo a", "redo a" }, handler.Done);
            Assert.True(manager.CanRedo());
            // Adding a command after an undo discards the pending redo of b.
            manager.AddUndoCommand(new Command { Name = "c" }, handler);
            Assert.False(manager.CanRedo());
            // Undo now goes to c, the newest command, and it becomes the fourth log entry, index
            // 3.
            manager.Undo();
            Assert.Equal("undo c", handler.Done[3]);
        }

        [Fact]
        public void Config_ReadsTheExeSettings_AndKeepsThePricePasswordEncrypted()
        {
            // The Language value from the exe configuration wins over the default argument. A
            // missing key returns the default unchanged.
            Assert.Equal("lang-zh", Utiltity.Config.AppConfigGet("Language", "lang-zn"));
            Assert.Equal("fallback", Utiltity.Config.AppConfigGet("NoSuchKey", "fallback"));

            // The stored password is kept here and written back in finally, so the test leaves it
            // as it found it.
            string saved = ConfigInfoManager.GetPricePassword();
            try
            {
                ConfigInfoManager.SetPricePassword("price-123");
                Assert.Equal("price-123", ConfigInfoManager.GetPricePassword());
                // Reading the password back gives the plain text, yet the raw ConfigInfo.xml in
                // the base directory must not contain that text.
                Assert.DoesNotContain("price-123", System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ConfigInfo.xml")));
            }
            finally
            {
                ConfigInfoManager.SetPricePassword(saved);
            }
        }
    }
}
