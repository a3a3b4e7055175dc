/*
 * Runs the built restart_reg.exe as a child process on registry and LocalAppData state prepared by
 * Ui.Reset, then reads its daily log and the registry list it edits. One test lists a path that
 * does not exist next to a runnable copy of xlogo. It expects the watcher to log the missing file,
 * drop it from the list and start the other program while it keeps running. The other test gives
 * an empty list and expects the watcher to log that and exit on its own.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Restart.Tests
{
    /// <summary>restart_reg.exe run as a child process on this test's HOME.</summary>
    public class WatcherTests
    {
        static Process Start()
        {
            ProcessStartInfo start = new ProcessStartInfo(Ui.Watcher) { UseShellExecute = false };
            // HOME is passed on so the watcher finds the same registry and LocalAppData as the
            // test; MONO_IOMAP=all makes Mono ignore path case and backslashes.
            start.EnvironmentVariables["HOME"] = Environment.GetEnvironmentVariable("HOME");
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(start);
        }

        [Fact]
        public void Drops_missing_files_and_starts_programs_that_are_not_running()
        {
            string folder = Path.GetTempPath() + "restart-test";
            string missing = folder + "/gone.exe";
            string program = folder + "/watched";
            Directory.CreateDirectory(folder);
            File.Copy("/usr/bin/xlogo", program, true);
            Process.Start("chmod", "+x " + program).WaitForExit();
            // An interval of 1 second lets the watcher act well inside the 20-second waits.
            Ui.Reset(1, missing, program);

            using (Process watcher = Start())
            {
                try
                {
                    Assert.True(SpinWait.SpinUntil(() => Ui.LogText.Contains("watched\t->\t" + program), 20000), Ui.LogText);
                    Assert.Contains("[ Error ] [ restart_reg.exe ] Cannot find this file -> " + missing, Ui.LogText);
                    // Mono's registry writes the watcher's deletion to disk a moment later.
                    Assert.True(SpinWait.SpinUntil(() => Ui.Listed().SequenceEqual(new[] { "watched=" + program }), 20000));
                    Assert.NotEmpty(Process.GetProcessesByName("watched"));
                    Assert.False(watcher.HasExited);
                }
                finally
                {
                    // Killing both in finally keeps a failed assert from leaving the watcher or
                    // the started program running into later tests.
                    watcher.Kill();
                    foreach (Process p in Process.GetProcessesByName("watched"))
                        p.Kill();
                }
            }
        }

        [Fact]
        public void Ends_when_the_list_is_empty()
        {
            Ui.Reset(1);

            using (Process watcher = Start())
            {
                // The 20-second wait bounds the test; if the watcher has not ended, it is killed
                // before the assert fails.
                bool ended = watcher.WaitForExit(20000);
                if (!ended)
                    watcher.Kill();
                Assert.True(ended);
            }
            Assert.Contains("[ Error ] [ restart_reg.exe ] No Process in list -> EXIT", Ui.LogText);
        }
    }
}
