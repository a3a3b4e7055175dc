/*
 * Drives Form1 through reflection on its private controls, starting from registry and LocalAppData
 * state set by Ui.Reset, and checks what the window shows, stores and logs. Ui.Answer closes the
 * message boxes a click opens and returns their texts, which the tests compare. The controls used
 * are textBox1 for the hh:mm:ss interval, comboBox1 for the unit, button3 and button4 for down and
 * up, button5 for Set, button1 and button2 for Add and Remove, and radioButton1 and radioButton2
 * for ON and OFF.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using restart;
using Xunit;

namespace Restart.Tests
{
    public class WindowTests : IDisposable
    {
        /// <summary>
        /// xUnit calls this after each test, even a failed one, so a watcher that ON started does
        /// not run into the next test.
        /// </summary>
        public void Dispose()
        {
            Ui.KillWatchers();
        }

        [Fact]
        public void First_run_stores_5_seconds_and_copies_the_watcher()
        {
            // With a null time the registry key and folder are only emptied, so Form1 opens as on
            // a first run.
            Ui.Reset(null);

            using (Form1 form = Ui.Open())
            {
                Assert.Equal("00:00:05", form.Get<TextBox>("textBox1").Text);
                Assert.Equal(new[] { "Process", "Path" }, form.Get<ListView>("listView1").Columns.Cast<ColumnHeader>().Select(c => c.Text));
                Assert.Equal(new object[] { "-- unit of time --", "hour", "min", "sec" }, form.Get<ComboBox>("comboBox1").Items.Cast<object>());
                Assert.Equal("Set", form.Get<Button>("button5").Text);
                Assert.True(form.Get<RadioButton>("radioButton2").Checked);
            }
            // The first run stores the 5-second default and an empty process list.
            Assert.Equal(5, Ui.StoredTime());
            Assert.Empty(Ui.Listed());
            // The watcher is copied byte for byte into LocalAppData/restart.
            Assert.Equal(File.ReadAllBytes(Ui.Watcher), File.ReadAllBytes(Ui.Folder + "/restart_reg.exe"));
            Assert.Equal("", Ui.LogText);
        }

        [Fact]
        public void Opening_shows_the_stored_interval_and_programs()
        {
            // 3725 seconds is 3725 / 3600 = 1 hour, then 125 / 60 = 2 minutes with 5 left, so the
            // box shows 01:02:05; each row is named by its file name without extension.
            Ui.Reset(3725, "/opt/a/editor.exe", "/opt/b/player.exe");
            using (Form1 form = Ui.Open())
            {
                Assert.Equal("01:02:05", form.Get<TextBox>("textBox1").Text);
                Assert.Equal(new[] { "editor=/opt/a/editor.exe", "player=/opt/b/player.exe" }, form.Rows());
            }

            // 65 seconds shows 00:01:05, a minute carry with no hours.
            Ui.Reset(65);
            using (Form1 form = Ui.Open())
                Assert.Equal("00:01:05", form.Get<TextBox>("textBox1").Text);
            Assert.Equal("", Ui.LogText);
        }

        [Fact]
        public void Set_saves_only_a_changed_interval()
        {
            Ui.Reset(3725);
            using (Form1 form = Ui.Open())
            {
                // Index 3 picks "sec"; index 0 is the header entry.
                form.Get<ComboBox>("comboBox1").SelectedIndex = 3;

                // Set with the box still equal to the stored 3725 only shows a message and stores
                // nothing.
                Assert.Equal(new[] { "Change pending time first" }, Ui.Answer(form.Get<Button>("button5").PerformClick));
                Assert.Equal(3725, Ui.StoredTime());

                // One step up makes 3726, which differs from the stored value, so Set now saves
                // it.
                form.Get<Button>("button4").PerformClick();
                Assert.Equal(new[] { "Pending time has changed" }, Ui.Answer(form.Get<Button>("button5").PerformClick));
                Assert.Equal(3726, Ui.StoredTime());
            }
        }

        [Fact]
        public void Arrows_step_the_picked_unit_by_1_or_by_10_within_0_and_99()
        {
            // The time is 92 h 7 min 5 s, close enough to 99 hours that a step of 10 hours would
            // pass it.
            Ui.Reset(92 * 3600 + 7 * 60 + 5);
            using (Form1 form = Ui.Open())
            {
                TextBox box = form.Get<TextBox>("textBox1");
                ComboBox unit = form.Get<ComboBox>("comboBox1");
                Button up = form.Get<Button>("button4");
                Button down = form.Get<Button>("button3");

                // Up with only the header picked, so no unit, is refused.
                Assert.Equal(new[] { "Select a unit of time first" }, Ui.Answer(up.PerformClick));

                // With checkBox1 checked each arrow steps 10; 92 + 10 hours would be 102, over 99,
                // and the box stays 92:07:05.
                form.Get<CheckBox>("checkBox1").Checked = true;
                unit.SelectedIndex = 1;
                up.PerformClick();
                Assert.Equal("92:07:05", box.Text);
                unit.SelectedIndex = 2;
                // 7 − 10 minutes is below 0, and the box shows 00 minutes.
                down.PerformClick();
                Assert.Equal("92:00:05", box.Text);

                // Unchecked, each click steps 1 second: 5 + 1 = 6, then 6 − 2 = 4.
                form.Get<CheckBox>("checkBox1").Checked = false;
                unit.SelectedIndex = 3;
                up.PerformClick();
                Assert.Equal("92:00:06", box.Text);
                down.PerformClick();
                down.PerformClick();
                Assert.Equal("92:00:04", box.Text);

                Ui.Answer(form.Get<Button>("button5").PerformClick);
                // Set stores the box as total seconds: 92 × 3600 + 4 = 331204.
                Assert.Equal(92 * 3600 + 4, Ui.StoredTime());
            }
        }

        [Fact]
        public void Add_stores_the_program_under_its_file_name()
        {
            Ui.Reset(5);
            string program = Path.GetTempPath() + "restart-test/tool.exe";
            Directory.CreateDirectory(Path.GetDirectoryName(program));
            // The empty file is created so the chosen path names a real file.
            File.WriteAllText(program, "");

            using (Form1 form = Ui.Open())
            {
                // The click opens a file dialog; having no msgbox_text field, it is handed to this
                // callback rather than closed.
                Ui.Answer(form.Get<Button>("button1").PerformClick, dialog =>
                {
                    // The first DropDown-style combo box is used as the file-name field, so the
                    // full path is typed and accepted without browsing.
                    ComboBox name = All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    name.Text = program;
                    ((Button)dialog.AcceptButton).PerformClick();
                });

                // The value name "tool" is the file name without .exe, in both the registry and
                // the list.
                Assert.Equal(new[] { "tool=" + program }, Ui.Listed());
                Assert.Equal(new[] { "tool=" + program }, form.Rows());
            }
        }

        [Fact]
        public void Remove_deletes_the_selected_program()
        {
            Ui.Reset(5, "/opt/a/editor.exe", "/opt/b/player.exe");
            using (Form1 form = Ui.Open())
            {
                // The row is picked by its shown name before Remove, which acts on the selected
                // row.
                form.Get<ListView>("listView1").Items.Cast<ListViewItem>().First(i => i.Text == "editor").Selected = true;
                form.Get<Button>("button2").PerformClick();

                Assert.Equal(new[] { "player=/opt/b/player.exe" }, Ui.Listed());
                Assert.Equal(new[] { "player=/opt/b/player.exe" }, form.Rows());
            }
        }

        [Fact]
        public void On_starts_the_copied_watcher_and_locks_the_list_and_interval()
        {
            // /bin/true is a real file, so the list has a program and ON is allowed.
            Ui.Reset(5, "/bin/true");
            using (Form1 form = Ui.Open())
            {
                form.Get<RadioButton>("radioButton1").PerformClick();
                Assert.True(form.Get<RadioButton>("radioButton1").Checked);
                // KillWatchers finds and ends watchers whose command line points at this HOME's
                // LocalAppData, so a count above 0 shows that ON started the copied watcher;
                // polling allows for start-up.
                Assert.True(SpinWait.SpinUntil(() => Ui.KillWatchers() > 0, 20000), "no restart_reg.exe started from LocalAppData");

                form.Get<ComboBox>("comboBox1").SelectedIndex = 3;
                // While ON, the up arrow, Add and Remove each show a refusal naming OFF.
                Assert.Equal(new[] { "Please, Click \"OFF\" before change pending time" }, Ui.Answer(form.Get<Button>("button4").PerformClick));
                Assert.Equal(new[] { "Please, Click \"OFF\" before add a new process" }, Ui.Answer(form.Get<Button>("button1").PerformClick));
                Assert.Equal(new[] { "Please, Click \"OFF\" before remove a selected process" }, Ui.Answer(form.Get<Button>("button2").PerformClick));

                // Under Mono no watcher is seen by name, as when none runs: OFF starts none.
                form.Get<RadioButton>("radioButton2").PerformClick();
                // The 2-second poll checks that OFF does not start a watcher.
                Assert.False(SpinWait.SpinUntil(() => Ui.KillWatchers() > 0, 2000), "OFF started a watcher");
            }
        }

        [Fact]
        public void Off_ends_a_running_watcher_that_has_no_Run_value()
        {
            // A native program named restart_reg is listed under that name, as the watcher is on
            // Windows. Ui.KillWatchers removes the Run value.
            Ui.KillWatchers();
            Ui.Reset(5, "/bin/true");
            // A copy of xlogo named restart_reg and made executable stands in for the watcher, as
            // the form looks it up by process name.
            string fake = Path.GetTempPath() + "restart-test/restart_reg";
            Directory.CreateDirectory(Path.GetDirectoryName(fake));
            File.Copy("/usr/bin/xlogo", fake, true);
            Process.Start("chmod", "+x " + fake).WaitForExit();

            using (Process watcher = Process.Start(fake))
            {
                try
                {
                    // Waiting until the process is listed by name ensures the form sees it when it
                    // opens.
                    Assert.True(SpinWait.SpinUntil(() => Process.GetProcessesByName("restart_reg").Length > 0, 5000));
                    using (Form1 form = Ui.Open())
                    {
                        // A watcher already running makes the form open with ON checked.
                        Assert.True(form.Get<RadioButton>("radioButton1").Checked);
                        form.Get<RadioButton>("radioButton2").PerformClick();
                        // OFF has to end the process by name, since no Run value exists.
                        Assert.True(watcher.WaitForExit(5000), "OFF left the watcher running");
                    }
                }
                finally
                {
                    // Killing it here keeps a failed assert from leaving the process running.
                    if (!watcher.HasExited)
                        watcher.Kill();
                }
            }
        }

        [Fact]
        public void On_is_refused_with_an_unsaved_interval_or_an_empty_list()
        {
            Ui.Reset(5);
            using (Form1 form = Ui.Open())
            {
                // An empty process list refuses ON and leaves OFF checked.
                Assert.Equal(new[] { "No items in list" }, Ui.Answer(form.Get<RadioButton>("radioButton1").PerformClick));
                Assert.True(form.Get<RadioButton>("radioButton2").Checked);

                form.Get<ComboBox>("comboBox1").SelectedIndex = 3;
                // One step up leaves the box at 6 seconds against the stored 5, so ON asks for Set
                // first.
                form.Get<Button>("button4").PerformClick();
                Assert.Equal(new[] { "Click \"SET\" button" }, Ui.Answer(form.Get<RadioButton>("radioButton1").PerformClick));
                Assert.True(form.Get<RadioButton>("radioButton2").Checked);
            }
        }

        [Fact]
        public void Logo_opens_Intro_as_a_dialog()
        {
            Ui.Reset(5);
            using (Form1 form = Ui.Open())
            {
                PictureBox logo = form.Get<PictureBox>("pictureBox1");
                // OnClick is protected, so it is invoked by reflection to raise the logo's Click;
                // Intro has no msgbox_text field, so Ui.Answer records its type name and closes
                // it.
                Assert.Equal(new[] { "Intro" }, Ui.Answer(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(logo, new object[] { EventArgs.Empty })));
            }
            Assert.Equal("", Ui.LogText);
        }

        /// <summary>
        /// Returns every control under parent, depth first, each one before its own children.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
