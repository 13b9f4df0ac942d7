/*
 * xUnit tests that drive the main timer form through an App harness to cover startup, editing,
 * deleting, hiding and exiting. App.Will queues handlers that answer the next modal forms in
 * order, and app.Click or app.Call then fires the form's handlers directly. Assertions read the
 * grid, the log, the Timers list, private fields such as _control, and the settings file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace タイマーくん.Tests
{
    public class JobTests
    {
        [Fact]
        public void Start_shows_the_splash_then_the_saved_timers_the_clock_the_tray_icon_and_runs_the_thread()
        {
            // Once the splash has been seen, the |= keeps this true even after the splash closes.
            bool splash = false;
            // A WinForms timer polls every 100 ms while the App constructor runs, because the
            // splash is gone again by the time the constructor returns.
            var watch = new System.Windows.Forms.Timer { Interval = 100 };
            watch.Tick += (s, e) => splash |= Application.OpenForms.OfType<frmAbout>().Any(f => f.Visible);
            watch.Start();
            using (var app = new App(App.Xml(new TimerInfo { Name = "a", Id = 10, ControlTime = new DateTime(2030, 1, 2, 3, 4, 5) })))
            {
                watch.Dispose();
                Assert.True(splash);
                Assert.Empty(Application.OpenForms.OfType<frmAbout>());
                DataGridViewRow row = app.Grid.Rows.Cast<DataGridViewRow>().Single();
                // The Id of 10 is shown in hex as 0A, and the time uses yyyy/MM/dd HH:mm:ss.
                Assert.Equal("a 0A 2030/01/02 03:04:05 Set なし",
                    string.Join(" ", row.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue)));
                Assert.Equal(140, app.Grid.Columns["時刻"].Width);
                var clock = app.Get<Label>("lblTimer");
                // The clock label must first match the current time in the same format.
                Assert.True(App.Wait(() => clock.Text == DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")));
                string first = clock.Text;
                // It must then change within 1500 ms, which shows it is refreshed at least about
                // once a second.
                Assert.True(App.Wait(() => clock.Text != first, 1500));
                var icon = app.Get<NotifyIcon>("nicIcon");
                Assert.True(icon.Visible && icon.Icon != null);
                // _control is the form's worker thread, and it must already be alive right after
                // startup.
                Assert.True(app.Get<Thread>("_control").IsAlive);
            }
        }

        [Fact]
        public void A_broken_settings_file_is_reported_and_the_list_starts_empty()
        {
            bool told = false;
            // The queued handler answers whatever form opens during startup, records whether it
            // was something other than the splash, and presses OK to dismiss it.
            App.Will(f => { told = !(f is frmAbout); App.Press(f, "OK"); });
            using (var app = new App("<broken"))
            {
                Assert.True(told);
                // After the malformed XML is reported, startup still continues, and both the list
                // and the grid come up empty.
                Assert.Empty(app.Timers);
                Assert.Equal(0, app.Grid.Rows.Count);
            }
        }

        [Fact]
        public void New_adds_the_timer_on_OK_and_drops_it_on_Cancel()
        {
            using (var app = new App())
            {
                App.Will(f =>
                {
                    App.Find<TextBox>(f, "txtName").Text = "new";
                    // Index 255 should appear as the Id FF, because ids are shown in hex.
                    App.Find<ComboBox>(f, "cmbId").SelectedIndex = 255;
                    App.Find<ComboBox>(f, "cmbControl").SelectedIndex = 2;
                    App.Press(f, "OK");
                });
                app.Click("mnuNew_Click");
                TimerInfo info = app.Timers.Single();
                Assert.Equal("new FF toggle", info.名称 + " " + info.デバイスID + " " + info.制御);
                Assert.Equal("new", app.Grid.Rows[0].Cells["名称"].FormattedValue);

                // Cancel must leave the list with the single timer added before.
                App.Will(f => { App.Find<TextBox>(f, "txtName").Text = "dropped"; App.Press(f, "キャンセル"); });
                app.Click("mnuNew_Click");
                Assert.Single(app.Timers);
            }
        }

        [Fact]
        public void The_setting_dialog_refuses_a_weekday_repetition_without_days_and_an_interval_below_one()
        {
            using (var app = new App())
            {
                var seen = new List<string>();
                // The same answer handler serves both the error boxes and the final dialog, so
                // seen records the order in which these forms appeared.
                Action<Form> answer = f => { seen.Add(f is frmSetting ? "dialog" : "message"); App.Press(f, "OK"); };
                // The handlers run in this sequence: the dialog is sent with repetition index 1,
                // then a message is answered, then the reopened dialog is sent with index 2, then
                // a message is answered, and finally the dialog gets a span of 5 and is accepted.
                App.Will(
                    f => { App.Find<ComboBox>(f, "cmbRepetition").SelectedIndex = 1; App.Press(f, "OK"); },
                    answer,
                    f => { App.Find<ComboBox>(f, "cmbRepetition").SelectedIndex = 2; App.Press(f, "OK"); },
                    answer,
                    f => { App.Find<TextBox>(f, "txtSpan").Text = "5"; answer(f); });
                app.Click("mnuNew_Click");
                // Two refusals are expected before the dialog is accepted, and each refusal
                // reopens the dialog.
                Assert.Equal(new[] { "message", "message", "dialog" }, seen);
                Assert.Equal("5日毎", app.Timers.Single().繰返し);
            }
        }

        [Fact]
        public void Edit_changes_the_selected_timer_in_place_from_the_menu_a_double_click_and_Enter()
        {
            var info = new TimerInfo { Name = "a" };
            using (var app = new App())
            {
                app.Add(info);
                app.Grid.Rows[0].Selected = true;
                // Each call to edit queues one dialog answer, so it must happen before the action
                // that opens the dialog.
                Action<string, string> edit = (name, button) => App.Will(f =>
                {
                    App.Find<TextBox>(f, "txtName").Text = name;
                    App.Press(f, button);
                });

                edit("b", "OK");
                app.Click("mnuEdit_Click");
                // Assert.Same proves that Edit changes the existing object rather than replacing
                // it.
                Assert.Same(info, app.Timers.Single());
                Assert.Equal("b", app.Grid.Rows[0].Cells["名称"].FormattedValue);

                edit("c", "OK");
                // The cell double-click and the Enter key must open the same edit dialog as the
                // menu.
                app.Call("grdTimers_CellContentDoubleClick", app.Grid, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal("c", info.Name);

                edit("d", "OK");
                app.Call("grdTimers_KeyDown", app.Grid, new KeyEventArgs(Keys.Enter));
                Assert.Equal("d", info.Name);

                edit("e", "キャンセル");
                app.Click("mnuEdit_Click");
                Assert.Equal("d", info.Name);

                bool opened = false;
                App.Will(f => { opened = true; App.Press(f, "キャンセル"); });
                // With no row selected, Edit must not open a dialog.
                app.Grid.ClearSelection();
                app.Click("mnuEdit_Click");
                // The wait gives a wrongly opened dialog 700 ms to show up before the test asserts
                // that none did.
                App.Wait(() => opened, 700);
                Assert.False(opened);
            }
        }

        [Fact]
        public void Delete_asks_with_the_timers_name_and_removes_it_only_on_Yes()
        {
            using (var app = new App())
            {
                app.Add(new TimerInfo { Name = "a" });
                app.Grid.Rows[0].Selected = true;
                string asked = null;
                App.Will(f =>
                {
                    // The prompt text is read from the message form's private msgbox_text field by
                    // reflection.
                    asked = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    App.Press(f, "No");
                });
                app.Click("mnuDelete_Click");
                Assert.Contains("タイマー[a]", asked);
                Assert.Single(app.Timers);

                App.Will(f => App.Press(f, "Yes"));
                // The Delete key takes the same path as the menu, and only the Yes answer removes
                // the timer from both the list and the grid.
                app.Call("grdTimers_KeyDown", app.Grid, new KeyEventArgs(Keys.Delete));
                Assert.Empty(app.Timers);
                Assert.Equal(0, app.Grid.Rows.Count);
            }
        }

        [Fact]
        public void Clear_log_empties_the_log()
        {
            using (var app = new App())
            {
                // A log line is appended through the private _append_log before clearing, so the
                // clear has something to empty.
                app.Call("_append_log", "", "12:00:00 a[00]:Set\r\n");
                app.Click("mnuClearLog_Click");
                Assert.Equal("", app.Log.Text);
            }
        }

        [Fact]
        public void Version_shows_the_name_and_version_and_OK_closes_it()
        {
            using (var app = new App())
            {
                string text = null;
                App.Will(f =>
                {
                    text = App.Find<Label>(f, "lblName").Text + " " + App.Find<Label>(f, "lblVersion").Text;
                    App.Press(f, "OK");
                });
                app.Click("mnuVersion_Click");
                // The expected text is built from the assembly version, so it follows any version
                // change.
                Assert.Equal("タイマーくん Version " + typeof(frmMain).Assembly.GetName().Version, text);
            }
        }

        [Fact]
        public void Closing_hides_the_window_the_timers_keep_running_and_Settings_shows_it_again()
        {
            using (var app = new App())
            {
                // Close only hides the form here, since the form is still used afterwards.
                app.Form.Close();
                Assert.False(app.Form.Visible);
                // The timer is due one second later, so its Set entry in the log shows that the
                // worker keeps running while the window is hidden.
                app.Add(new TimerInfo { Name = "hidden", ControlTime = DateTime.Now.AddSeconds(1) });
                Assert.True(App.Wait(() => app.Log.Text.Contains("hidden[00]:Set")));
                app.Click("mnuSet_Click");
                Assert.True(app.Form.Visible);

                // A close caused by Windows shutting down must not be cancelled, and it must still
                // write the timers to the settings file.
                var shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
                app.Call("frmMain_FormClosing", app.Form, shutdown);
                Assert.False(shutdown.Cancel);
                Assert.Contains("<Name>hidden</Name>", File.ReadAllText(App.IniFile));
            }
        }

        [Fact]
        public void Exit_asks_then_stops_closes_the_boards_and_saves_and_the_next_start_reads_them_back()
        {
            var info = new TimerInfo
            {
                Name = "kept", Id = 3, ControlStatus = TimerInfo.CONTROL_STATUS.Reset,
                ControlTime = new DateTime(2030, 1, 1, 7, 0, 0), KindRepetition = TimerInfo.KIND_REPETITION.曜日,
                SpanCount = 2, SpanUnit = TimerInfo.SPAN_UNIT.分,
            };
            // One weekday flag is set, so the round trip covers Weekly as well as the other
            // fields.
            info.Weekly[2] = true;
            string saved;
            // The environment variable lists boards 0 and 3 for this App instance.
            Environment.SetEnvironmentVariable("SACOM_USB_IO_BOARDS", "0,3");
            using (var app = new App())
            {
                app.Add(info);
                App.Will(f => App.Press(f, "No"));
                // Answering No to the exit prompt must leave the worker thread and the window as
                // they were.
                app.Click("mnuExit_Click");
                Assert.True(app.Get<Thread>("_control").IsAlive);
                Assert.True(app.Form.Visible);

                // Board 3 is opened so the test can check that exiting closes it again.
                Assert.True(Board.sacomUsbIoOpen(3));
                App.Will(f => App.Press(f, "Yes"));
                app.Click("mnuExit_Click");
                Assert.False(app.Get<Thread>("_control").IsAlive);
                Assert.True(app.Form.IsDisposed);
                int val = 0;
                // After the exit, the readback on board 3 fails.
                Assert.False(Board.sacomUsbIoReadback(3, ref val));
                saved = File.ReadAllText(App.IniFile);
            }
            // The variable is cleared so the next App instance, and any later test, starts without
            // the boards.
            Environment.SetEnvironmentVariable("SACOM_USB_IO_BOARDS", null);
            using (var app = new App(saved))
            {
                TimerInfo back = app.Timers.Single();
                // The XML of the timer read back must equal the XML of the original timer, which
                // shows that the save and load round trip is lossless.
                Assert.Equal(App.Xml(info), App.Xml(back));
            }
        }
    }
}
