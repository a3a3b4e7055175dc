using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using restart;

// The tests share the registry, LocalAppData and the screen, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Restart.Tests
{
    /// <summary>
    /// Sets up the registry and LocalAppData state of the test's HOME (a temporary folder, see
    /// README), reaches the window's controls and answers the dialogs that they open.
    /// </summary>
    static class Ui
    {
        static readonly string LocalAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        public static readonly string Folder = LocalAppData + "/restart";
        public static string Log => Folder + "/log/" + DateTime.Today.ToString("yyyyMMdd") + ".log";
        /// <summary>The restart_reg.exe that the build makes.</summary>
        public static readonly string Watcher = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "restart_reg.exe");
        public static string LogText => File.Exists(Log) ? File.ReadAllText(Log) : "";

        /// <summary>
        /// Empties HKCU\Software\restart and LocalAppData\restart; with a time, stores it and the
        /// programs as the window does.
        /// </summary>
        public static void Reset(int? time, params string[] programs)
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\restart", false);
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
            if (time == null)
                return;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\restart"))
            using (RegistryKey process = key.CreateSubKey("process"))
            {
                key.SetValue("time", time.Value, RegistryValueKind.DWord);
                foreach (string path in programs)
                    process.SetValue(Path.GetFileNameWithoutExtension(path), path);
            }
        }

        public static object StoredTime()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\restart"))
                return key.GetValue("time");
        }

        /// <summary>Value name and path of each listed program, "name=path".</summary>
        public static string[] Listed()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\restart\process"))
                return key.GetValueNames().Select(n => n + "=" + key.GetValue(n)).OrderBy(s => s).ToArray();
        }

        public static Form1 Open()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(this Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static string[] Rows(this Form1 form)
        {
            return form.Get<ListView>("listView1").Items.Cast<ListViewItem>()
                .Select(i => i.Text + "=" + i.SubItems[1].Text).OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// Runs act and answers each modal dialog that it opens: a message box is closed and its
        /// text kept; another dialog is handed to answer, or closed. Returns what they showed.
        /// </summary>
        public static List<string> Answer(Action act, Action<Form> answer = null)
        {
            List<string> seen = new List<string>();
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                    if (dialog == null)
                        return;
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    seen.Add(text != null ? (string)text.GetValue(dialog) : dialog.GetType().Name);
                    if (text == null && answer != null)
                        answer(dialog);
                    else
                        dialog.Close();
                };
                timer.Start();
                act();
            }
            return seen;
        }

        /// <summary>
        /// Ends the watchers started from this HOME. Under Mono they are listed as mono-sgen, so
        /// they are found by their command line. Returns how many there were.
        /// </summary>
        public static int KillWatchers()
        {
            int killed = 0;
            foreach (Process p in Process.GetProcesses())
            {
                string cmdline = "";
                try { cmdline = File.ReadAllText("/proc/" + p.Id + "/cmdline"); } catch (IOException) { } catch (UnauthorizedAccessException) { }
                if (p.Id != Process.GetCurrentProcess().Id && cmdline.Contains("restart_reg.exe") && cmdline.Contains(LocalAppData))
                {
                    p.Kill();
                    p.WaitForExit();
                    killed++;
                }
            }
            using (RegistryKey run = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true))
                run?.DeleteValue("restart_reg", false);
            return killed;
        }
    }
}
