using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;
using タイマーくん;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace タイマーくん.Tests
{
    /// <summary>
    /// Starts frmMain as Program does, reaches its handlers and fields by reflection, and answers
    /// its dialogs as a user would. The settings file lies under HOME, which the test command
    /// points at a temporary folder.
    /// </summary>
    sealed class App : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public static readonly string IniFile = Application.LocalUserAppDataPath + @"\タイマーくん.xml";
        public readonly frmMain Form;

        /// <summary>Starts with the settings file holding ini, or with none.</summary>
        public App(string ini = null)
        {
            if (ini == null) File.Delete(IniFile);
            else File.WriteAllText(IniFile, ini);
            Form = new frmMain();
            Thread.Sleep(100);  // a slow start: the control thread runs before the window shows
            Form.Show();
            Wait(() => false, 200);
        }

        public static string Xml(params TimerInfo[] timers)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(List<TimerInfo>)).Serialize(writer, timers.ToList());
            return writer.ToString();
        }

        public T Get<T>(string field) { return (T)typeof(frmMain).GetField(field, Private).GetValue(Form); }
        public object Call(string method, params object[] args) { return typeof(frmMain).GetMethod(method, Private).Invoke(Form, args); }
        public void Click(string handler) { Call(handler, Form, EventArgs.Empty); }
        public List<TimerInfo> Timers { get { return Get<List<TimerInfo>>("_timer_infos"); } }
        public DataGridView Grid { get { return Get<DataGridView>("grdTimers"); } }
        public RichTextBox Log { get { return Get<RichTextBox>("txtLog"); } }
        public void Add(TimerInfo info) { Get<BindingSource>("_bs").Add(info); }

        /// <summary>Pumps the UI thread until done() holds or ms have passed.</summary>
        public static bool Wait(Func<bool> done, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (done()) return true;
                Thread.Sleep(20);
            }
            return false;
        }

        /// <summary>
        /// Plays the user at the dialogs that the next calls open: each step runs on the newest
        /// open dialog that has a button to press.
        /// </summary>
        public static void Will(params Action<Form>[] steps) { _next(steps, 0); }
        static readonly List<System.Windows.Forms.Timer> _pending = new List<System.Windows.Forms.Timer>();
        static readonly List<Form> _answered = new List<Form>();

        static void _next(Action<Form>[] steps, int i)
        {
            if (i == steps.Length) return;
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            _pending.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>()
                    .LastOrDefault(f => f.Modal && f.Controls.OfType<Button>().Any(b => b.Visible));
                if (top == null) return;
                _answered.Add(top);
                timer.Dispose();
                _next(steps, i + 1);    // this step may block in a nested dialog
                steps[i](top);
            };
            timer.Start();
        }

        public static void Press(Form f, string text)
        {
            f.Controls.OfType<Button>().First(b => b.Visible && b.Text == text).PerformClick();
        }

        public static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        public void Dispose()
        {
            _pending.ForEach(t => t.Dispose());
            _pending.Clear();
            Call("_stop_control");
            // Mono's finalizers of a NotifyIcon that is still visible and of a dialog whose owner
            // is gone fail as the runner exits, so both are cleaned up here.
            _answered.ForEach(f => f.Dispose());
            _answered.Clear();
            Get<NotifyIcon>("nicIcon").Visible = false;
            Form.Dispose();
        }
    }

    /// <summary>The stand-in board driver, called directly to set up or read a board.</summary>
    static class Board
    {
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoOpen(int id);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoBit(int id, int bit, bool dat);
        [DllImport("sacom_usb_io_ft.dll")]
        public static extern bool sacomUsbIoReadback(int id, ref int dat);

        public static int Bit0(int id)
        {
            int val = 0;
            sacomUsbIoReadback(id, ref val);
            return val & 1;
        }
    }
}
