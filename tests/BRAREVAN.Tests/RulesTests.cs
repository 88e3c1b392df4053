/*
 * Checks, apart from any install, the rules the installer's parts rest on. These are
 * EventManager's registrations by event name and listener, CmdLine's reading of the -sp channel
 * option, the JSON writer used for reports, and the values InstallerConfig carries for the shipped
 * package. Static state is kept apart by a GUID event name and by clearing CmdLine's dictionary
 * before and after its test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using BRAREVAN.Common;
using Xunit;

namespace BRAREVAN.Tests
{
    /// <summary>
    /// The rules that the installer's jobs rest on.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// Has two handlers that each record their call, so the test sees which one survived
        /// registration.
        /// </summary>
        private class Listener
        {
            public readonly List<string> Calls = new List<string>();
            public void First(object sender, EventArgs e) { Calls.Add("first"); }
            public void Second(object sender, EventArgs e) { Calls.Add("second"); }
        }

        [Fact]
        public void EventManagerKeepsOneHandlerPerListenerAndEvent()
        {
            // A unique name keeps registrations from other tests out of this event.
            string name = "rules_" + Guid.NewGuid();
            var a = new Listener();
            var b = new Listener();
            // Raising an event that has no handlers must not throw.
            EventManager.RaiserEvent(name, null, EventArgs.Empty);

            EventManager.Register(name, a.First);
            // A second handler from the same listener replaces the first, so a only ever records
            // "second".
            EventManager.Register(name, a.Second);
            EventManager.Register(name, b.First);
            EventManager.RaiserEvent(name, null, EventArgs.Empty);
            Assert.Equal(new[] { "second" }, a.Calls);
            Assert.Equal(new[] { "first" }, b.Calls);

            // Unregistering by listener object removes a's handler alone. The next raise adds
            // nothing to a and a second "first" to b.
            EventManager.UnRegister(name, a);
            EventManager.RaiserEvent(name, null, EventArgs.Empty);
            Assert.Single(a.Calls);
            Assert.Equal(2, b.Calls.Count);
        }

        [Fact]
        public void CmdLineTakesTheChannelAfterSpAndRefusesItTwice()
        {
            // The private static option table is reached so the test starts, and ends, with it
            // empty.
            var options = (IDictionary)typeof(CmdLine).GetField("_cmdOptionsDict", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            options.Clear();
            try
            {
                CmdLine.HandleCmdOptions(new[] { "other" });
                // With no -sp argument, the channel reads as the empty string.
                Assert.Equal(string.Empty, CmdLine.GetCmdOption(CmdLine.CMD_OPTION_SP));

                // The text after -sp becomes the channel. A second -sp is refused with an
                // ArgumentException.
                CmdLine.HandleCmdOptions(new[] { "-sp360" });
                Assert.Equal("360", CmdLine.GetCmdOption(CmdLine.CMD_OPTION_SP));
                Assert.Throws<ArgumentException>(() => CmdLine.HandleCmdOptions(new[] { "-spwangyu" }));
            }
            finally
            {
                options.Clear();
            }
        }

        [Fact]
        public void DictionaryExternWritesSortedEscapedPairsAndSkipsEmptyOnes()
        {
            var dict = new Dictionary<string, string> { { "b", "2" }, { "a", "1" }, { "c", "" } };
            // The pair with an empty value is left out, and keys come out sorted, with a before b.
            Assert.Equal("{\"a\":\"1\",\"b\":\"2\"}", dict.ParseToJsonStr());
            Assert.Equal("{}", new Dictionary<string, string>().ParseToJsonStr());
            var path = new Dictionary<string, string> { { "path", "C:\\a \"b\"\n" } };
            // A backslash, a double quote and a newline are written as \\, \" and \n.
            Assert.Equal("{\"path\":\"C:\\\\a \\\"b\\\"\\n\"}", path.ParseToJsonStr());
        }

        [Fact]
        public void InstallerConfigTakesConfigManagersValuesForTheShippedPackage()
        {
            InstallerConfig config = InstallerConfig.Config;
            // The shipped package runs exactly the MD5, extract and final tasks.
            Assert.Equal(TaskInfo.TASK_MD5 | TaskInfo.TASK_EXTRACT | TaskInfo.TASK_FINAL, config.CustomTaskInfo);
            Assert.Equal("tx3WallPaper_package.zip", config.Install7ZFile);
            Assert.Equal("tx3WallPaper_package.zip", config.WaitInstallingFileInfos.Single().Name);

            using (var md5 = MD5.Create())
            using (var zip = System.IO.Compression.ZipFile.OpenRead(Installer.PackageSource))
            {
                string hash = BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(Installer.PackageSource))).Replace("-", "");
                // The MD5 is compared without regard to case, since hex can be written in either
                // case.
                Assert.Equal(hash, config.WaitInstallingFileInfos.Single().MD5, StringComparer.OrdinalIgnoreCase);
                // DataBytesSize must equal the sum of the entries' uncompressed lengths.
                Assert.Equal((ulong)zip.Entries.Sum(e => e.Length), config.DataBytesSize);
            }
        }
    }
}
