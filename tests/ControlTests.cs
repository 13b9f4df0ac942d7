/*
 * Drives frmMain end to end through App and checks what its control thread does to bit 0 of a
 * board, to the log and to the balloon. Each test starts App with a settings file or none, adds
 * timers through the binding source, then pumps the UI with App.Wait until the expected log text
 * appears. Board calls set or read the board level around each run.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace タイマーくん.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// Returns the colour of the first character of line's first occurrence in the log; line
        /// must be present, since IndexOf's -1 is not a valid selection start.
        /// </summary>
        static Color _color(RichTextBox log, string line)
        {
            log.Select(log.Text.IndexOf(line), 1);
            return log.SelectionColor;
        }

        /// <summary>
        /// Timers already past at start-up, one-shot or repeating, are never logged; the two added
        /// ones set and then reset bit 0, each logging a black line such as 12:00:01 on[00]:Set.
        /// </summary>
        [Fact]
        public void A_timer_switches_bit_0_of_its_board_at_its_time_and_logs_a_black_line_and_a_past_one_does_not()
        {
            Board.sacomUsbIoOpen(0);
            // Bit 0 starts low so that the Set shows as a change.
            Board.sacomUsbIoBit(0, 0, false);
            var past = new TimerInfo { Name = "past", ControlTime = DateTime.Now.AddSeconds(-1) };
            var daily = new TimerInfo
            {
                Name = "past daily", ControlTime = DateTime.Now.AddDays(-1),
                KindRepetition = TimerInfo.KIND_REPETITION.間隔, SpanCount = 1,
            };
            using (var app = new App(App.Xml(past, daily)))
            {
                app.Add(new TimerInfo { Name = "on", ControlTime = DateTime.Now.AddSeconds(1) });
                Assert.True(App.Wait(() => app.Log.Text != ""));
                Assert.Equal(1, Board.Bit0(0));
                app.Add(new TimerInfo { Name = "off", ControlStatus = TimerInfo.CONTROL_STATUS.Reset, ControlTime = DateTime.Now.AddSeconds(1) });
                Assert.True(App.Wait(() => app.Log.Text.Contains("off")));
                // Gives any later firing time to reach the log before the whole text is matched.
                App.Wait(() => false, 500);
                Assert.Matches(@"^\d\d:\d\d:\d\d on\[00\]:Set\r?\n\d\d:\d\d:\d\d off\[00\]:Reset\r?\n", app.Log.Text);
                Assert.DoesNotContain("past", app.Log.Text);
                Assert.Equal(Color.Black.ToArgb(), _color(app.Log, "on").ToArgb());
                Assert.Equal(0, Board.Bit0(0));
            }
        }

        /// <summary>
        /// Ticking Balloon turns balloons on; after unticking it, b2 fires but the title stays b1.
        /// </summary>
        [Fact]
        public void While_Balloon_is_ticked_a_switch_shows_a_balloon_titled_with_the_timer()
        {
            using (var app = new App())
            {
                var icon = app.Get<NotifyIcon>("nicIcon");
                var item = app.Get<ToolStripMenuItem>("mnuBalloon");
                app.Click("mnuBalloon_Click");
                Assert.True(item.Checked);
                app.Add(new TimerInfo { Name = "b1", ControlTime = DateTime.Now.AddSeconds(1) });
                Assert.True(App.Wait(() => icon.BalloonTipTitle == "b1"));
                // Mono draws a balloon only when the window's own thread made it.
                Form balloon = Application.OpenForms.Cast<Form>().Single(f => f.Visible && f.Text.Contains("b1[00]:Set"));
                Assert.False(balloon.InvokeRequired);

                app.Click("mnuBalloon_Click");
                Assert.False(item.Checked);
                app.Add(new TimerInfo { Name = "b2", ControlTime = DateTime.Now.AddSeconds(1) });
                Assert.True(App.Wait(() => app.Log.Text.Contains("b2")));
                Assert.Equal("b1", icon.BalloonTipTitle);
            }
        }

        /// <summary>
        /// From a read-back level of 1, the first toggle logs Reset and the next, one second later,
        /// logs Set; the grid's time text must then differ from the one read before the first
        /// firing.
        /// </summary>
        [Fact]
        public void A_toggle_flips_the_read_back_level_and_an_interval_fires_again_with_the_grid_showing_the_new_time()
        {
            Board.sacomUsbIoOpen(0);
            Board.sacomUsbIoBit(0, 0, true);
            var info = new TimerInfo
            {
                Name = "tg", ControlStatus = TimerInfo.CONTROL_STATUS.toggle, ControlTime = DateTime.Now.AddSeconds(1),
                KindRepetition = TimerInfo.KIND_REPETITION.間隔, SpanCount = 1, SpanUnit = TimerInfo.SPAN_UNIT.秒,
            };
            using (var app = new App())
            {
                app.Add(info);
                // Read right after adding, before the firing about one second later.
                string first = info.時刻;
                Assert.True(App.Wait(() => Regex.Matches(app.Log.Text, "tg").Count >= 2));
                Assert.Matches(@"^\d\d:\d\d:\d\d tg\[00\]:Reset\r?\n\d\d:\d\d:\d\d tg\[00\]:Set\r?\n", app.Log.Text);
                Assert.True(App.Wait(() => (string)app.Grid.Rows[0].Cells["時刻"].FormattedValue != first));
            }
        }

        [Fact]
        public void A_board_that_is_not_connected_logs_a_red_NG_and_is_opened_again_at_the_next_firing()
        {
            // With only board 0 listed, the timer on id 7 is expected to log a red NG line naming
            // sacomUsbIoBit.
            Environment.SetEnvironmentVariable("SACOM_USB_IO_BOARDS", "0");
            using (var app = new App())
            {
                app.Add(new TimerInfo
                {
                    Name = "ng", Id = 7, ControlTime = DateTime.Now.AddSeconds(1),
                    KindRepetition = TimerInfo.KIND_REPETITION.間隔, SpanCount = 1, SpanUnit = TimerInfo.SPAN_UNIT.秒,
                });
                Assert.True(App.Wait(() => app.Log.Text != ""));
                Assert.Matches(@"^\d\d:\d\d:\d\d NG:ng\[07\]:sacomUsbIoBit\(\)\r?\n", app.Log.Text);
                Assert.Equal(Color.Red.ToArgb(), _color(app.Log, "NG").ToArgb());

                // Listing 7 as well lets the next one-second firing succeed, logged in black.
                Environment.SetEnvironmentVariable("SACOM_USB_IO_BOARDS", "0,7");
                Assert.True(App.Wait(() => app.Log.Text.Contains("ng[07]:Set")));
                Assert.Equal(Color.Black.ToArgb(), _color(app.Log, "ng[07]:Set").ToArgb());
            }
            Environment.SetEnvironmentVariable("SACOM_USB_IO_BOARDS", null);
        }

        [Fact]
        public void Repetitions_move_the_time_to_the_next_period_or_ticked_day_after_the_last_check()
        {
            using (var app = new App())
            {
                // The private _timer_forward returns whether the timer has a next time and moves
                // ControlTime in place.
                Func<TimerInfo, DateTime, bool> forward = (info, last) => (bool)app.Call("_timer_forward", info, last);

                var interval = new TimerInfo
                {
                    ControlTime = new DateTime(2026, 12, 14, 10, 0, 0), KindRepetition = TimerInfo.KIND_REPETITION.間隔,
                    SpanCount = 15, SpanUnit = TimerInfo.SPAN_UNIT.分,
                };
                // Every 15 minutes from 10:00 with the last check at 10:40 runs 10:15, 10:30,
                // 10:45, so 10:45 is the first after the check.
                Assert.True(forward(interval, new DateTime(2026, 12, 14, 10, 40, 0)));
                Assert.Equal(new DateTime(2026, 12, 14, 10, 45, 0), interval.ControlTime);

                var weekly = new TimerInfo { ControlTime = new DateTime(2026, 12, 14, 7, 0, 0), KindRepetition = TimerInfo.KIND_REPETITION.曜日 };
                // Index 1 is Monday and 4 Thursday; the start is a Monday 07:00 and the last check
                // Tuesday 09:00, so the next ticked day is Thursday 07:00.
                weekly.Weekly[1] = weekly.Weekly[4] = true;
                Assert.True(forward(weekly, new DateTime(2026, 12, 15, 9, 0, 0)));
                Assert.Equal(new DateTime(2026, 12, 17, 7, 0, 0), weekly.ControlTime);

                var once = new TimerInfo { ControlTime = new DateTime(2026, 12, 14, 10, 0, 0) };
                // Without repetition there is no next time and the time stays as it was.
                Assert.False(forward(once, new DateTime(2026, 12, 14, 10, 40, 0)));
                Assert.Equal(new DateTime(2026, 12, 14, 10, 0, 0), once.ControlTime);
            }
        }
    }
}
