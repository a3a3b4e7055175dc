/*
 * Keeps a user-configured set of programs running. It reads process names and executable paths
 * from the current user's registry, drops entries whose file is gone, starts each listed program
 * that has no running process, and then sleeps for a configured number of seconds before checking
 * again. Every start and every error is appended to a per-day log file under the local application
 * data folder. Any exception ends the watch loop, and its message is logged before the program
 * ends.
 */
using System;
using System.Linq;
using System.Text;
using System.IO; // StreamWriter, DirectoryInfo
using Microsoft.Win32; // RegistryKey, Registry
using System.Threading; // Thread
using System.Diagnostics;

namespace restart_reg
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                // The log folder is LocalApplicationData\restart\log, and each file is named by
                // its day in yyyyMMdd form with a .log extension.
                string dir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\restart\log";
                StringBuilder file = new StringBuilder();
                // fileinfo is built once from the start day's file name, and it only decides
                // whether the log folder is created before a write.
                FileInfo fileinfo = new FileInfo(dir + @"\" + DateTime.Today.ToString("yyyyMMdd") + ".log");

                while (true)
                {
                    // The path is rebuilt on each pass from the current day and cleared at the end
                    // of the pass, so a run that spans midnight writes to the new day's file.
                    file.Append(dir + @"\" + DateTime.Today.ToString("yyyyMMdd") + ".log");

                    RegistryKey localkey;
                    localkey = Registry.CurrentUser;
                    // The key is opened writable because entries with missing files are deleted
                    // below. If the key does not exist, OpenSubKey returns null, the next call
                    // throws, and the catch logs it.
                    localkey = localkey.OpenSubKey(@"Software\restart\process", true);
                    string[] name;

                    name = localkey.GetValueNames();

                    // With no entries there is nothing to watch, so the pass logs the fact and
                    // ends the process with exit code 0.
                    if (localkey.ValueCount == 0)
                    {
                        if (fileinfo.Exists)
                        {
                            FileStream fs = new FileStream(file.ToString(), FileMode.Append, FileAccess.Write);
                            StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                            sw.WriteLine("[ " + string.Format("{0:HH:mm:ss}", DateTime.Now) + " ] [ Error ] [ restart_reg.exe ] No Process in list -> EXIT");
                            sw.Flush();
                            sw.Close();
                            fs.Close();
                        }
                        else
                        {
                            DirectoryInfo directory = new DirectoryInfo(dir);
                            // Create does nothing when the folder already exists.
                            directory.Create();
                            FileStream fs = new FileStream(file.ToString(), FileMode.Append, FileAccess.Write);
                            StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                            sw.WriteLine("[ " + string.Format("{0:HH:mm:ss}", DateTime.Now) + " ] [ Error ] [ restart_reg.exe ] No Process in list -> EXIT");
                            sw.Flush();
                            sw.Close();
                            fs.Close();
                        }
                        Environment.Exit(0);
                    }
                    // Each value name is the process name to watch, and its data is the executable
                    // path to start.
                    for (int i = 0; i < name.Length; i++)
                    {
                        String proc = localkey.GetValue(name[i]).ToString();
                        FileInfo fi = new FileInfo(proc);
                        if (!fi.Exists)
                        {
                            if (fileinfo.Exists) {
                                FileStream fs = new FileStream(file.ToString(), FileMode.Append, FileAccess.Write);
                                StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                                sw.WriteLine("[ " + string.Format("{0:HH:mm:ss}", DateTime.Now) + " ] [ Error ] [ restart_reg.exe ] Cannot find this file -> " + proc);
                                sw.Flush();
                                sw.Close();
                                fs.Close();
                            }
                            else
                            {
                                DirectoryInfo directory = new DirectoryInfo(dir);
                                directory.Create();
                                FileStream fs = new FileStream(file.ToString(), FileMode.Append, FileAccess.Write);
                                StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                                sw.WriteLine("[ " + string.Format("{0:HH:mm:ss}", DateTime.Now) + " ] [ Error ] [ restart_reg.exe ] Cannot find this file -> " + proc);
                                sw.Flush();
                                sw.Close();
                                fs.Close();
                            }
                            // Deleting the value removes the entry from the registry for good, so
                            // later passes skip it. name still holds it, which is why the names
                            // are read again below.
                            localkey.DeleteValue(name[i]);
                        }
                    }
                    name = localkey.GetValueNames();
                    RegistryKey timekey = Registry.CurrentUser.OpenSubKey(@"Software\restart");
                    // time holds the pause in seconds. Convert.ToInt32 turns a missing value
                    // (null) into 0, and the loop then runs with no pause.
                    int re_time = Convert.ToInt32(timekey.GetValue("time"));
                    timekey.Close();
                    // count is parallel to name: count[i] ends up as the number of running
                    // processes whose name equals name[i].
                    int[] count = new int[name.Length];

                    foreach (var p in Process.GetProcesses())
                    {
                        for (int i = 0; i < name.Length; i++)
                        {
                            // The comparison is exact and case-sensitive against ProcessName,
                            // which has no .exe extension. So a value named notepad matches a
                            // running notepad.exe.
                            if ( name[i] == p.ProcessName )
                            {
                                count[i]++;
                            }
                        }
                    }
                    for ( int i = 0; i < name.Length; i ++)
                    {
                        if (count[i] == 0)
                        {
                            // Only names with zero matches are started. Process.Start can return
                            // null when no new process is started, and the ?. then skips Dispose.
                            // Dispose only frees the handle and leaves the started program
                            // running.
                            Process.Start(localkey.GetValue(name[i]).ToString())?.Dispose();
                            if (fileinfo.Exists)
                            {
                                FileStream fs = new FileStream(file.ToString(), FileMode.Append, FileAccess.Write);
                                StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                                // Each log line holds the time, the watched name, a tab-arrow-tab
                                // separator and the path that was started.
                                sw.WriteLine("[ " + string.Format("{0:HH:mm:ss}", DateTime.Now) + " ] " + name[i] + "\t->\t" + localkey.GetValue(name[i]).ToString());
                                sw.Flush();
                                sw.Close();
                                fs.Close();
                            }
                            else
                            {
                                DirectoryInfo directory = new DirectoryInfo(dir);
                                directory.Create();
                                FileStream fs = new FileStream(file.ToString(), FileMode.Append, FileAccess.Write);
                                StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                                sw.WriteLine("[ " + string.Format("{0:HH:mm:ss}", DateTime.Now) + " ] " + name[i] + "\t->\t" + localkey.GetValue(name[i]).ToString());
                                sw.Flush();
                                sw.Close();
                                fs.Close();
                            }
                        }
                    } 
                    localkey.Close();
                    file.Clear();
                    // A time of 5, for example, sleeps 5000 ms before the next pass rereads the
                    // registry.
                    Thread.Sleep(re_time * 1000);
                }
            } catch (Exception ex) {
                // The catch sits outside the while loop, so one logged failure ends the watching.
                // The path is rebuilt here because the try block's variables are out of scope.
                string dir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\restart\log";
                FileInfo fileinfo = new FileInfo(dir + @"\" + DateTime.Today.ToString("yyyyMMdd") + ".log");
                StringBuilder file = new StringBuilder();

                file.Append(dir + @"\" + DateTime.Today.ToString("yyyyMMdd") + ".log");

                // The folder is created only when today's file is absent; FileMode.Append then
                // creates the file if needed.
                if (!fileinfo.Exists)
                {
                    DirectoryInfo directory = new DirectoryInfo(dir);
                    directory.Create();
                }
                FileStream fs = new FileStream(file.ToString(), FileMode.Append, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                sw.WriteLine("[ " + string.Format("{0:HH:mm:ss}", DateTime.Now) + " ] [ Error ] [ restart_reg.exe ] " + ex.Message);
                sw.Flush();
                sw.Close();
                fs.Close();
                file.Clear();
            }

        }
    }
}
