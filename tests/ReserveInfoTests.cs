/*
 * Checks that the recent-files list and the remembered user and unit settings written through
 * ConfigHelperManager end up in the LateFiles XML and read back correctly. Each instance copies
 * the shared file's text before any test runs and writes it back in Dispose. Project files go in a
 * unique temp folder, so a prefix filter picks out this test's entries from whatever else the file
 * holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ReserveInfo;
using Xunit;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// 最近打开的文件和记住的用户，经 xml\LateFiles.xml 往返
    /// </summary>
    public class ReserveInfoTests : ProgramDir, IDisposable
    {
        /// <summary>
        /// Captured by the field initializer before the test writes anything, so Dispose can put
        /// back exactly what the shared file held.
        /// </summary>
        readonly string _saved = File.ReadAllText(LateFiles);
        /// <summary>
        /// A new GUID per instance keeps paths unique, so filtering on StartsWith(_dir) ignores
        /// entries left by real use or by other tests.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "reserveinfo-" + Guid.NewGuid().ToString("N"));

        public ReserveInfoTests() { Directory.CreateDirectory(_dir); }

        public void Dispose()
        {
            RestoreLateFiles(_saved);
            Directory.Delete(_dir, true);
        }

        string NewProject(string name)
        {
            string path = Path.Combine(_dir, name);
            // The content is irrelevant; the file only has to exist, because the test below shows
            // that paths of missing files are not kept.
            File.WriteAllText(path, "x");
            return path;
        }

        [Fact]
        public void RecentFiles_AreWrittenOnceEach_LatestLast_AndMissingOnesDropped()
        {
            string a = NewProject("a.ghs"), b = NewProject("b.ghs");
            ConfigHelperManager.setLastFiles(a);
            ConfigHelperManager.setLastFiles(b);
            ConfigHelperManager.setLastFiles(a);
            // This path is never created, so it must not reach the file at all.
            ConfigHelperManager.setLastFiles(Path.Combine(_dir, "never-saved.ghs"));

            var inFile = XDocument.Load(LateFiles).Root.Element("LastUsed").Elements("unit")
                .Select(x => x.Attribute("path").Value).Where(p => p.StartsWith(_dir)).ToList();
            // The result is b then a, not a, b, a: adding a again moved it to the end instead of
            // duplicating it, and the missing path was skipped.
            Assert.Equal(new[] { b, a }, inFile);

            // b is deleted after it was written, which checks that getLastFiles also drops files
            // missing at read time.
            File.Delete(b);
            var read = ConfigHelperManager.getLastFiles().Select(f => f.Path).Where(p => p.StartsWith(_dir)).ToList();
            Assert.Equal(new[] { a }, read);
        }

        [Fact]
        public void RememberedUser_AndUnits_RoundTripSeparately()
        {
            // The assertions below show the type key picks the section: type 1 goes to UserInfo
            // and type 5 to UnitInfo, so the second call does not overwrite the first.
            ConfigHelperManager.SetUserInfo(new Dictionary<string, string> { { "type", "1" }, { "name", "zhang" }, { "password", "secret" } });
            ConfigHelperManager.SetUserInfo(new Dictionary<string, string> {
                { "type", "5" }, { "Metric", "false" }, { "Temperature", "false" }, { "Capaticy", "true" },
                { "Weight", "false" }, { "Length", "true" }, { "Dimensions", "false" }, { "PressurePa", "true" } });

            var root = XDocument.Load(LateFiles).Root;
            Assert.Equal("zhang", root.Element("UserInfo").Element("name").Value);
            Assert.Equal("1", root.Element("UserInfo").Element("type").Value);
            Assert.Equal("5", root.Element("UnitInfo").Element("type").Value);

            // One dictionary comes back holding both sections, so name and password sit beside the
            // unit flags.
            Dictionary<string, string> info = ConfigHelperManager.GetUserInfo();
            Assert.Equal("zhang", info["name"]);
            Assert.Equal("secret", info["password"]);
            Assert.Equal("false", info["Metric"]);
            Assert.Equal("true", info["Capaticy"]);
        }
    }
}
