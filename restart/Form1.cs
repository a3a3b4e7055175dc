/*
 * Keeps a list of executables as name/path values under HKCU Software\restart\process and a delay
 * in seconds as the "time" DWORD under Software\restart. It also extracts a helper,
 * restart_reg.exe, from embedded resources into the local application data folder. The constructor
 * seeds the registry on first run, shows the stored delay as HH:MM:SS, and picks ON or OFF by
 * whether a restart_reg process is running. While ON, editing the list or the time is refused with
 * a message. Switching ON starts the helper and adds it to the machine-wide Run key; switching OFF
 * kills it and removes that value. Most handlers catch exceptions and append them to a daily log
 * file instead of showing them.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.Globalization;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Diagnostics;
namespace restart
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Counts the restart_reg processes found by the scans in the constructor and in both radio
        /// handlers. Each scan adds to it instead of starting from zero, so every path sets it back
        /// to 0 once the scan's result has been used.
        /// </summary>
        private int cnt = 0;
        /// <summary>
        /// Counts clicks on pictureBox2; it goes back to 0 at the tenth click.
        /// </summary>
        private int cnte = 0;

        /// <summary>
        /// Total delay in seconds that button5 compares against the current fields to decide
        /// whether anything changed. radioButton1_CheckedChanged overwrites it with the unsaved
        /// total, which is why TimeChangeFlag exists.
        /// </summary>
        private int getTimeVal = 0;
        /// <summary>
        /// hour, min and sec hold the three fields shown in textBox1. The arrow buttons change one
        /// field at a time and keep it within 0..99, so sec can reach 99, which counts as 1:39 in
        /// the total.
        /// </summary>
        private int hour = 0;
        private int min = 0;
        private int sec = 0;
        /// <summary>
        /// Set to 1 when switching ON is refused because of an unsaved time. That path has already
        /// made getTimeVal equal the unsaved total, so without the flag button5 would report
        /// nothing to save. button5 clears it after writing.
        /// </summary>
        private int TimeChangeFlag = 0;
        /// <summary>
        /// Static so the instance initializer for logFile can use it. The folder sits next to the
        /// extracted helper under local application data.
        /// </summary>
        private static string getLogPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\restart\\log";
        /// <summary>
        /// Returns the string table that lang.langRestart.PutCultureInfo gives for the installed UI
        /// culture's name. Entries 1–3 are the field labels that setTime and the arrow buttons
        /// compare against, 0 is the combo entry meaning no field, 4 is the save button text, 6–7
        /// are column headers and the rest are messages.
        /// </summary>
        protected string[] getLangSet()
        {
            CultureInfo set_lang = CultureInfo.InstalledUICulture;
            // PutCultureInfo is called once for the length and once more for each element, filling
            // a new array of that length.
            string[] lang_set = new string[lang.langRestart.PutCultureInfo(set_lang.ToString()).Length];
            for (int i = 0; i < lang.langRestart.PutCultureInfo(set_lang.ToString()).Length; i++)
            {
                lang_set[i] = lang.langRestart.PutCultureInfo(set_lang.ToString())[i];
            }

            return lang_set;
        }

        /// <summary>
        /// Name and path of the row last picked in listView1. button2 deletes the value named here,
        /// and does nothing while it is still "".
        /// </summary>
        string reg_name = "";
        string reg_val = "";
        StringBuilder txtFile = new StringBuilder();
        FileInfo logFile = new FileInfo(getLogPath + "\\" + DateTime.Today.ToString("yyyyMMdd") + ".log");
        /// <summary>
        /// The path restart_reg_check extracts the helper to; radioButton1_CheckedChanged starts it
        /// from here and registers the same path in the Run key.
        /// </summary>
        string getStartPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\restart\\restart_reg.exe";
        
        public Form1()
        {
            try
            {
                InitializeComponent();

                // Widths of 150 and 430 pixels together fit the 586-pixel-wide list.
                listView1.Columns.Add(getLangSet()[6], 150);
                listView1.Columns.Add(getLangSet()[7], 430);

                // Index 0 makes the time and save buttons show message 13, so only entries 1–3
                // select a field to edit.
                comboBox1.Items.Add(getLangSet()[0]);
                comboBox1.Items.Add(getLangSet()[1]);
                comboBox1.Items.Add(getLangSet()[2]);
                comboBox1.Items.Add(getLangSet()[3]);

                button5.Text = getLangSet()[4];
                
                // The text box is disabled, so the delay changes only through the arrow buttons,
                // which keeps its text in the HH:MM:SS form they split on ':'.
                checkBox1.Checked = false;
                textBox1.Enabled = false;

                // Runs before the radio buttons are set below, because checking ON can start the
                // helper from getStartPath.
                restart_reg_check();
                
                // 시간 등록
                RegistryKey regTime = Registry.CurrentUser;
                // CreateSubKey opens the key if it exists. A ValueCount of 0 means no "time" value
                // yet, since the process subkey is a subkey and not a value, so this is the
                // first-run path.
                regTime = regTime.CreateSubKey(@"Software\restart", RegistryKeyPermissionCheck.Default);
                if (regTime.ValueCount == 0)
                {
                    // First run stores a default of 5 seconds and an empty process list, and sets
                    // the fields and text to match.
                    regTime.SetValue("time", 5, RegistryValueKind.DWord);
                    regTime.CreateSubKey("process", RegistryKeyPermissionCheck.Default).Close();

                    hour = 0;
                    min = 0;
                    sec = 5;

                    textBox1.Text = "00:00:05";

                    getTimeVal = sec + (min * 60) + (hour * 3600);
                }
                else
                {
                    RegistryKey rk = Registry.CurrentUser;
                    rk = rk.OpenSubKey(@"Software\restart");
                    // Convert.ToInt32 turns a missing value (null) into 0, so a key holding other
                    // values but no "time" reads as a zero delay.
                    getTimeVal = Convert.ToInt32(rk.GetValue("time"));

                    // Splits the stored seconds into fields, e.g. 3725 gives hour 1, leaving 125,
                    // then min 2 and sec 5. Recombining gives 3725 again, so getTimeVal equals the
                    // stored value afterwards.
                    hour = getTimeVal / 3600;
                    getTimeVal = getTimeVal % 3600;

                    min = getTimeVal / 60;
                    sec = getTimeVal % 60;

                    getTimeVal = sec + (min * 60) + (hour * 3600);

                    // Each of the three branches zero-pads to two digits and fills the higher
                    // fields with "00" where the total is too small: 3725 gives "01:02:05", 125
                    // gives "00:02:05", 5 gives "00:00:05".
                    if (getTimeVal >= 3600)
                    {
                        int get_hour = 0;
                        int get_min = 0;
                        int get_sec = 0;
                        string u_hour = "";
                        string u_min = "";
                        string u_sec = "";

                        get_hour = getTimeVal / 3600;
                        get_min = getTimeVal % 3600 / 60;
                        get_sec = getTimeVal % 60;

                        if (get_hour < 10)
                        {
                            u_hour = "0" + get_hour.ToString();
                        }
                        else
                        {
                            u_hour = get_hour.ToString();
                        }

                        if (get_min < 10)
                        {
                            u_min = "0" + get_min.ToString();
                        }
                        else
                        {
                            u_min = get_min.ToString();
                        }

                        if (get_sec < 10)
                        {
                            u_sec = "0" + get_sec.ToString();
                        }
                        else
                        {
                            u_sec = get_sec.ToString();
                        }

                        textBox1.Text = u_hour + ":" + u_min + ":" + u_sec;
                    }
                    else if (getTimeVal >= 60 && getTimeVal < 3600)
                    {
                        int get_min = 0;
                        int get_sec = 0;
                        string u_min = "";
                        string u_sec = "";

                        get_min = getTimeVal / 60;
                        get_sec = getTimeVal % 60;

                        if (get_min < 10)
                        {
                            u_min = "0" + get_min.ToString();
                        }
                        else
                        {
                            u_min = get_min.ToString();
                        }

                        if (get_sec < 10)
                        {
                            u_sec = "0" + get_sec.ToString();
                        }
                        else
                        {
                            u_sec = get_sec.ToString();
                        }

                        textBox1.Text = "00" + ":" + u_min + ":" + u_sec;
                    }
                    else
                    {
                        string u_sec = "";

                        if (getTimeVal < 10)
                        {
                            u_sec = "0" + getTimeVal.ToString();
                        }
                        else
                        {
                            u_sec = getTimeVal.ToString();
                        }

                        textBox1.Text = "00" + ":" + "00" + ":" + u_sec;
                    }

                    rk.Close();
                }
                regTime.Close();

                // Starts on the no-field entry, so the arrow and save buttons stay locked until
                // the user picks hours, minutes or seconds.
                comboBox1.SelectedIndex = 0;

                // Setting Checked below fires the handlers already wired by InitializeComponent.
                // With the helper running, radioButton1_CheckedChanged sees the loaded time equal
                // to the stored one and starts nothing; with an empty process list it instead
                // shows message 5 and switches to OFF, which kills the helper.
                Process[] Processes = Process.GetProcesses();

                for(int i=0; i <Processes.Length; i++)
                { 
                    if(Processes[i].ProcessName == "restart_reg")
                    {
                        cnt++;
                    }
                }

                if(cnt > 0)
                {
                    radioButton1.Checked = true;
                    // The handler fired by the line above ran with cnt still positive, took its
                    // reset branch, and so did not start a second helper.
                    cnt = 0;
                }
                else
                {
                    radioButton2.Checked = true;
                }

                re();
            }
            catch (Exception er)
            {
                // Any exception stops the rest of the setup, so later steps such as filling the
                // list or choosing a radio button may not have run.
                log("[ Error ] [ Form1() ]", er);
            }
        }

        /// <summary>
        /// Extracts the helper only when the file is missing, so an existing file is never
        /// replaced. DirectoryInfo.Create does nothing when the folder already exists.
        /// </summary>
        private void restart_reg_check()
        {
            try
            {
                string regCopy = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\restart";
                FileInfo chkReg = new FileInfo(regCopy + "\\restart_reg.exe");

                if (chkReg.Exists == false)
                {
                    DirectoryInfo di = new DirectoryInfo(regCopy);
                    di.Create();

                    Copy_restart_reg();
                }

            }
            catch (Exception er)
            {
                log("[ Error ] [ restart_reg_check() ]", er);
            }
        }

        /// <summary>
        /// Appends one line, "[ HH:mm:ss ] tag message", to a file named after today's date as
        /// yyyyMMdd.log, so each day gets its own file. Its own locals shadow the instance fields
        /// logFile and txtFile.
        /// </summary>
        private void log(string s, Exception er)
        {
            string logPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\restart\\log";
            FileInfo logFile = new FileInfo(logPath + "\\" + DateTime.Today.ToString("yyyyMMdd") + ".log");
            StringBuilder txtFile = new StringBuilder();

            txtFile.Append(logPath + "\\" + DateTime.Today.ToString("yyyyMMdd") + ".log");

            // Tests for the file rather than the folder, so the first entry of each day calls
            // Create on a folder that may already exist, which is harmless.
            if (logFile.Exists == false)
            {
                DirectoryInfo di = new DirectoryInfo(logPath);
                di.Create();
            }

            // FileMode.Append creates the file if it is absent and otherwise writes at its end.
            FileStream fs = new FileStream(txtFile.ToString(), FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.Default);

            sw.WriteLine("[ " + string.Format("{0:HH:mm:ss}", DateTime.Now) + " ] " + s + " " + er.Message);

            sw.Flush();
            sw.Close();
            fs.Close();

            txtFile.Clear();
        }


        /// <summary>
        /// Writes the embedded restart_reg bytes to disk. FileMode.CreateNew throws if the file
        /// exists, and that failure is logged, so this never overwrites an existing helper.
        /// </summary>
        private void Copy_restart_reg()
        {
            try
            {
                byte[] Res_file = restart.Properties.Resources.restart_reg;

                string targetPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\restart", "restart_reg.exe");

                using (System.IO.FileStream fs = new System.IO.FileStream(targetPath, FileMode.CreateNew, FileAccess.Write))
                {
                    fs.Write(Res_file, 0, Res_file.Length);
                }
            }
            catch (Exception er)
            {
                log("[ Error ] [ Copy_restart_reg() ]", er);
            }
        }

        /// <summary>
        /// Reads the stored delay in seconds and returns -1 on any failure, such as the
        /// Software\restart key being absent.
        /// </summary>
        private int getTime()
        {
            try
            {
                RegistryKey regTime = Registry.CurrentUser.OpenSubKey(@"Software\restart");
                int Time = Convert.ToInt32(regTime.GetValue("time"));
                regTime.Close();

                return Time;
            }
            catch (Exception er)
            {
                log("[ Error ] [ getTime() ]", er);

                return -1;
            }
        }

        /// <summary>
        /// Rebuilds listView1 from the process subkey: value name in the first column, stored path
        /// in the second. If the subkey is missing, rk is null and the failure is logged with the
        /// list left empty.
        /// </summary>
        private void re()
        {
            try
            {
                listView1.Items.Clear();

                RegistryKey rk = Registry.CurrentUser;
                rk = rk.OpenSubKey("Software\\restart\\process", true);

                if (rk.ValueCount > 0)
                {
                    foreach (string str in rk.GetValueNames())
                    {
                        ListViewItem list_view = new ListViewItem(str);
                        list_view.SubItems.Add(rk.GetValue(str).ToString());
                        listView1.Items.Add(list_view);
                    }
                }

                rk.Close();
            }
            catch (Exception er)
            {
                log("[ Error ] [ re() ]", er);
            }
        }

        /// <summary>
        /// Stores time in the field whose label hms matches (entries 1–3), then writes all three
        /// fields to textBox1 with two-digit padding. For example, hour 1, min 12 and sec 5 give
        /// "01:12:05". Both branches build the same text, and parsing the padded strings back
        /// leaves the fields unchanged.
        /// </summary>
        private void setTime(int time, string hms)
        {
            try
            {
                if (hms == getLangSet()[1])
                {
                    hour = time;
                }

                if (hms == getLangSet()[2])
                {
                    min = time;
                }

                if (hms == getLangSet()[3])
                {
                    sec = time;
                }

                string hour_01 = hour.ToString();
                string min_01 = min.ToString();
                string sec_01 = sec.ToString();

                if (hour < 10 || min < 10 || sec < 10)
                {
                    if (hour < 10)
                    {
                        hour_01 = "0" + hour_01;
                    }

                    if (min < 10)
                    {
                        min_01 = "0" + min_01;
                    }

                    if (sec < 10)
                    {
                        sec_01 = "0" + sec_01;
                    }

                    textBox1.Text = hour_01 + ":" + min_01 + ":" + sec_01;

                    hour = Convert.ToInt32(hour_01);
                    min = Convert.ToInt32(min_01);
                    sec = Convert.ToInt32(sec_01);
                }
                else
                {
                    textBox1.Text = hour_01 + ":" + min_01 + ":" + sec_01;

                    hour = Convert.ToInt32(hour_01);
                    min = Convert.ToInt32(min_01);
                    sec = Convert.ToInt32(sec_01);
                }
            }
            catch (Exception er)
            {
                log("[ Error ] [ setTime() ]", er);
            }
        }
        /// <summary>
        /// Adding is allowed only while OFF. The exe's file name without its extension becomes the
        /// value name, so choosing another exe with the same name replaces the earlier path. The
        /// list is refreshed even if the dialog is cancelled.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (radioButton1.Checked == true)
                {
                    MessageBox.Show(getLangSet()[9]);
                }
                else
                {
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();
                    openFileDialog1.Filter = "All Files(*.exe)|*.exe";
                    openFileDialog1.Title = "Open";

                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        string target_path = openFileDialog1.FileName;
                        string regFileName = Path.GetFileNameWithoutExtension(target_path);

                        RegistryKey reg_Process = Registry.CurrentUser.CreateSubKey(@"Software\restart\process", RegistryKeyPermissionCheck.Default);
                        reg_Process.SetValue(regFileName, target_path, RegistryValueKind.String);
                        reg_Process.Close();
                    }

                    re();
                }
            }
            catch (Exception er)
            {
                log("[ Error ] [ button1_Click() ]", er);
            }
        }

        /// <summary>
        /// Removes the registry value for the row last selected, and only while OFF.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (radioButton1.Checked == true)
                {
                    MessageBox.Show(getLangSet()[12]);
                }
                else
                {
                    if (reg_name != "")
                    {
                        RegistryKey reg_Process = Registry.CurrentUser.OpenSubKey(@"Software\restart\process", true);
                        reg_Process.DeleteValue(reg_name);
                        reg_Process.Close();

                        re();
                    }
                }
            }
            catch (Exception er)
            {
                log("[ Error ] [ button2_Click() ]", er);
            }
        }

        /// <summary>
        /// Runs whenever Checked changes, including when switching to OFF. In that case
        /// radioButton1.Checked is false, so only the last branch can run, and it starts nothing.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The list is refreshed even when switching ON is refused below.
                re();

                RegistryKey reg_Process = Registry.CurrentUser;
                // If the process subkey is missing, reg_Process is null and the ValueCount read
                // below throws, which is logged.
                reg_Process = reg_Process.OpenSubKey(@"Software\restart\process", RegistryKeyPermissionCheck.Default);

                RegistryKey rk = Registry.CurrentUser;
                rk = rk.OpenSubKey(@"Software\restart");
                int savedTime = Convert.ToInt32(rk.GetValue("time"));

                // Takes the unsaved total of the fields. For example, stored 5 with sec raised to
                // 30 but not saved gives 5 != 30, so ON is refused with message 14 and OFF is
                // checked again, firing both radio handlers.
                getTimeVal = sec + (min * 60) + (hour * 3600);
                int chkProcessCnt = reg_Process.ValueCount;

                if (radioButton1.Checked && savedTime != getTimeVal)
                {
                    MessageBox.Show(getLangSet()[14]);
                    TimeChangeFlag = 1;
                    radioButton2.Checked = true;
                    reg_Process.Close();
                    rk.Close();
                }
                else if (radioButton1.Checked && chkProcessCnt == 0)
                {
                    MessageBox.Show(getLangSet()[5]);
                    radioButton2.Checked = true;
                    reg_Process.Close();
                    rk.Close();
                }
                else
                {
                    Process[] Processes = Process.GetProcesses();

                    for (int i = 0; i < Processes.Length; i++)
                    {
                        if (Processes[i].ProcessName == "restart_reg")
                        {
                            cnt++;
                        }
                    }

                    // Starts a watcher only when switching on and none is running, so a second
                    // copy is never launched.
                    if (cnt == 0 && radioButton1.Checked)
                    {
                        // The helper is started before the Run value is written. If that write
                        // throws, the failure is logged and the started helper keeps running
                        // without an autostart entry.
                        Process.Start(getStartPath);

                        RegistryKey RegS = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                        // The path is wrapped in quotes so a path containing spaces is read as one
                        // command.
                        RegS.SetValue("restart_reg", @"""" + getStartPath + @"""");
                        RegS.Close();
                    }
                    else
                    {
                        cnt = 0;
                    }

                    reg_Process.Close();
                    rk.Close();
                }

            }
            catch (Exception er)
            {
                log("[ Error ] [ radioButton1_CheckedChanged() ]", er);
            }
        }

        /// <summary>
        /// Runs on every Checked change of the OFF button and does not test radioButton2.Checked,
        /// so any change kills whatever restart_reg processes it finds.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                re();

                Process[] Processes = Process.GetProcesses();

                for (int i = 0; i < Processes.Length; i++)
                {
                    if (Processes[i].ProcessName == "restart_reg")
                    {
                        cnt++;
                    }
                }

                // The Run value is removed only when at least one helper was found running.
                if (cnt > 0)
                {
                    // Queries the processes again by name instead of reusing the scan above, and
                    // kills each match.
                    foreach (Process Killpro in Process.GetProcessesByName("restart_reg"))
                    {
                        Killpro.Kill();
                    }

                    cnt = 0 ;

                    // Removed after the kill, so a Run value that cannot be removed without
                    // administrator rights is logged without keeping the watcher running. A
                    // missing value, as after a failed registration, is not an error.
                    RegistryKey RegS = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                    RegS.DeleteValue("restart_reg", false);
                    RegS.Close();
                    
                }
            }
            catch (Exception er)
            {
                log("[ Error ] [ radioButton2_CheckedChanged() ]", er);
            }
        }

        /// <summary>
        /// MultiSelect is off, so at most one row is selected. When the selection is cleared the
        /// loop does not run and reg_name keeps the last row picked.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                foreach (ListViewItem list_view in listView1.SelectedItems)
                {
                    reg_name = list_view.Text;
                    reg_val = list_view.SubItems[1].Text;
                }
            }
            catch (Exception er)
            {
                log("[ Error ] [ listView1_SelectedIndexChanged() ]", er);
            }
        }

        /// <summary>
        /// The ▼ button lowers the chosen field, and only while OFF with a field selected. The text
        /// is split on ':' into three numbers; more than three parts overflow Times and are logged.
        /// A field already at 0 is left unchanged.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (radioButton1.Checked == true)
                {
                    MessageBox.Show(getLangSet()[8]);
                }
                else
                {
                    if (comboBox1.SelectedIndex == 0)
                    {
                        MessageBox.Show(getLangSet()[13]);
                    }
                    else
                    {
                        string[] timeParts = textBox1.Text.Split(':');

                        int[] Times = new int[3];

                        for (int i = 0; i < timeParts.Length; i++)
                        {
                            Times[i] = Convert.ToInt32(timeParts[i]);
                        }

                        if (comboBox1.SelectedItem.ToString() == getLangSet()[1] && Times[0] > 0)
                        {
                            if (checkBox1.Checked == false)
                            {
                                // With checkBox1 ticked the step is 10, floored at 0: 25 becomes
                                // 15, 7 becomes 0.
                                Times[0] = Times[0] - 1;
                            }
                            else
                            {
                                if (Times[0] > 9)
                                {
                                    Times[0] = Times[0] - 10;
                                }
                                else
                                { 
                                    Times[0] = 0;
                                }
                            }

                            // The field is set here and again inside setTime, which also redraws
                            // textBox1.
                            hour = Times[0];

                            setTime(hour, getLangSet()[1]);
                        }
                        else if (comboBox1.SelectedItem.ToString() == getLangSet()[2] && Times[1] > 0)
                        {
                            if (checkBox1.Checked == false)
                            {
                                Times[1] = Times[1] - 1;
                            }
                            else
                            {
                                if (Times[1] > 9)
                                {
                                    Times[1] = Times[1] - 10;
                                }
                                else
                                {
                                    Times[1] = 0;
                                }
                            }

                            min = Times[1];

                            setTime(min, getLangSet()[2]);
                        }
                        else if (comboBox1.SelectedItem.ToString() == getLangSet()[3] && Times[2] > 0)
                        {
                            if (checkBox1.Checked == false)
                            {
                                Times[2] = Times[2] - 1;
                            }
                            else
                            {
                                if (Times[2] > 9)
                                {
                                    Times[2] = Times[2] - 10;
                                }
                                else
                                {
                                    Times[2] = 0;
                                }
                            }

                            sec = Times[2];

                            setTime(sec, getLangSet()[3]);
                        }
                    }
                }
            }
            catch (Exception er)
            {
                log("[ Error ] [ button3_Click() ]", er);
            }
        }
             

        /// <summary>
        /// The ▲ button raises the chosen field, and only while OFF with a field selected. A field
        /// already at 99 is left unchanged.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                if (radioButton1.Checked == true)
                { 
                    MessageBox.Show(getLangSet()[8]);
                }
                else
                {
                    if (comboBox1.SelectedIndex == 0)
                    {
                        MessageBox.Show(getLangSet()[13]);
                    }
                    else
                    { 
                        string[] timeParts = textBox1.Text.Split(':');

                        int[] Times = new int[3];

                        for (int i = 0; i < timeParts.Length; i++)
                        {
                            Times[i] = Convert.ToInt32(timeParts[i]);
                        }

                        if (comboBox1.SelectedItem.ToString() == getLangSet()[1] && Times[0] < 99)
                        {
                            if (checkBox1.Checked == false)
                            {
                                Times[0] = Times[0] + 1;
                            }
                            else
                            {
                                // A step of 10 that would exceed 99 is undone, not clamped: 85
                                // becomes 95, but 95 stays 95.
                                Times[0] = Times[0] + 10;

                                if (Times[0] > 99)
                                {
                                    Times[0] = Times[0] - 10;
                                }
                            }

                            hour = Times[0];
                            
                            setTime(hour, getLangSet()[1]);
                        }
                        else if (comboBox1.SelectedItem.ToString() == getLangSet()[2] && Times[1] < 99)
                        {
                            if (checkBox1.Checked == false)
                            {
                                Times[1] = Times[1] + 1;
                            }
                            else
                            {
                                Times[1] = Times[1] + 10;

                                if (Times[1] > 99)
                                {
                                    Times[1] = Times[1] - 10;
                                }
                            }
                            
                            min = Times[1];

                            setTime(min, getLangSet()[2]);
                        }
                        else if (comboBox1.SelectedItem.ToString() == getLangSet()[3] && Times[2] < 99)
                        {
                            if (checkBox1.Checked == false)
                            {
                                Times[2] = Times[2] + 1;
                            }
                            else
                            {
                                Times[2] = Times[2] + 10;

                                if (Times[2] > 99)
                                {
                                    Times[2] = Times[2] - 10;
                                }
                            }

                            sec = Times[2];

                            setTime(sec, getLangSet()[3]);
                        }
                    }
                }
            }
            catch (Exception er)
            {
                log("[ Error ] [ button4_Click() ]", er);
            }
        }
        

        /// <summary>
        /// Saves the fields as total seconds, e.g. hour 0, min 1, sec 30 gives 90. This is allowed
        /// only while OFF and with a field selected in the combo.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                if (radioButton1.Checked == true)
                {
                    MessageBox.Show(getLangSet()[8]);
                }
                else
                {
                    if (comboBox1.SelectedIndex == 0)
                    {
                        MessageBox.Show(getLangSet()[13]);
                    }
                    else
                    {
                        RegistryKey rk = Registry.CurrentUser;
                        rk = rk.OpenSubKey(@"Software\restart", true);

                        // Message 11 means there is nothing to save. TimeChangeFlag forces a save
                        // after radioButton1_CheckedChanged has made getTimeVal equal the unsaved
                        // total.
                        if (getTimeVal == sec + (min * 60) + (hour * 3600) && TimeChangeFlag == 0)
                        {
                            MessageBox.Show(getLangSet()[11]);

                            rk.Close();
                        }
                        else
                        {
                            getTimeVal = sec + (min * 60) + (hour * 3600);
                            // Passing an int makes SetValue store a DWORD, the same kind the
                            // constructor writes.
                            rk.SetValue("time", getTimeVal);
                            rk.Close();

                            TimeChangeFlag = 0;

                            MessageBox.Show(getLangSet()[10]);
                        }
                    }
                }
            }
            catch (Exception er)
            {
                log("[ Error ] [ button5_Click() ]", er);
            }
        }

        /// <summary>
        /// Opens an Intro form modally. There is no try/catch here, unlike the other handlers.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Intro intro_top = new Intro();
            intro_top.ShowDialog();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            cnte++;

            // Only the tenth click shows the fixed message, after which the count starts over.
            if (cnte == 10)
            {
                MessageBox.Show("안녕하세요.\n개발자 홍길동 입니다.\n문의사항은 메일로 보내주시기 바랍니다.\ndeveloper@mail.example");
                cnte = 0;
            }
        }

        /// <summary>
        /// Returns the first five entries of the same culture table that getLangSet uses, calling
        /// PutCultureInfo once for each entry.
        /// </summary>
        protected string[] getLengSet()
        {
            string[] set_langs = new string[5];

            CultureInfo set_lang = CultureInfo.InstalledUICulture;

            for (int i = 0; i < 5; i++)
            {
                set_langs[i] = lang.langRestart.PutCultureInfo(set_lang.ToString())[i];
            }

            return set_langs;
        }
    }
}
