/*
 * Keeps a list of timer entries in an XML file in the user's local application data folder, shows
 * them in a grid through a BindingSource, and lets the user add, edit and delete them through
 * dialogs. A control thread started by the constructor polls every 100 ms, moves repeating entries
 * forward, and for each entry whose control time falls between the previous poll and now it opens
 * the device for that entry's Id if needed and sets, resets or toggles bit 0. Results reach the UI
 * thread through Invoke as colored log lines, optional tray balloons and grid refreshes. Closing
 * the window only hides it; the Exit command stops the thread, closes the devices and saves the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace タイマーくん
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Written to by _write_ini_file, which creates the folder first, and read only if the file
        /// already exists.
        /// </summary>
        private string _ini_file_name = Application.LocalUserAppDataPath + @"\タイマーくん.xml";
        /// <summary>
        /// Shared by the grid, through _bs, and by the control thread, which changes each entry's
        /// ControlTime in place. _read_ini_file replaces this list, so it must run before
        /// _init_grid binds it, or the grid would show the empty list made here.
        /// </summary>
        private List<TimerInfo> _timer_infos = new List<TimerInfo>();
        /// <summary>
        /// Per device Id: no key means an open was never tried, false means the last open or bit
        /// write failed, so the next firing opens the device again. Entries with the same Id share
        /// one flag.
        /// </summary>
        private Dictionary<byte, bool> _init = new Dictionary<byte, bool>();
        /// <summary>
        /// Its DataSource is _timer_infos, so Add and RemoveCurrent on it change that list, and the
        /// control thread sees the change on its next poll.
        /// </summary>
        private BindingSource _bs = new BindingSource();
        private Thread _control = null;
        /// <summary>
        /// Mirrors the menu check; it is read in _balloon_push, which runs on the UI thread.
        /// </summary>
        private bool _balloon = false;
        /// <summary>
        /// Set only by mnuExit_Click, so that frmMain_FormClosing saves and closes instead of
        /// hiding.
        /// </summary>
        private bool _force_close = false;

        public frmMain()
        {
            InitializeComponent();

            // The dialog is modal, so the list is loaded and the thread started only after it is
            // dismissed.
            var frm = new frmAbout(true);
            frm.ShowDialog();

            timTime.Enabled = true;

            // Load before binding the grid and starting the thread, so that both use the loaded
            // list.
            _read_ini_file();
            _init_grid();
            _start_control();
        }

        // ****************************************
        // * 終了する
        // ****************************************
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close button only hides the form to the tray, and the timers keep running. The
            // Exit menu sets _force_close; then, or when Windows shuts down or logs off, the form
            // closes and the settings are saved.
            if (_force_close == false && e.CloseReason != CloseReason.WindowsShutDown)
            {   //  閉じるボタンが押された
                e.Cancel = true;
                this.Hide();
            }
            else
            {   //  終了が選択された
                _write_ini_file();
            }
        }

        // ****************************************
        // * 最新の時刻表示
        // ****************************************
        private void timTime_Tick(object sender, EventArgs e)
        {
            // timTime has no Interval set, so it ticks at the default of 100 ms; the label is
            // assigned only when the second changes, about once in ten ticks.
            string m = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            if (lblTimer.Text != m) lblTimer.Text = m;
        }
        
        // ****************************************
        // * 通常メニュー「終了」を選択した
        // ****************************************
        private void mnuExit_Click(object sender, EventArgs e)
        {
            DialogResult ret = MessageBox.Show("タイマー制御を終了します。\r\nよろしいですか？", this.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret == System.Windows.Forms.DialogResult.No) return;
            // The thread is stopped before the devices are closed, so no bit write can come after
            // a close.
            _stop_control();
            timTime.Enabled = false;
            _all_close_rlsw();
            // Must be set before Close, or frmMain_FormClosing would only hide the form.
            _force_close = true;
            Close();
        }

        // ****************************************
        // * 新規作成メニューを選択した
        // ****************************************
        private void mnuNew_Click(object sender, EventArgs e)
        {
            var info = new TimerInfo();
            frmSetting frm = new frmSetting(info);
            // A cancelled dialog leaves the new entry out of the list.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _bs.Add(info);
            }
        }

        // ****************************************
        // * 編集メニューを選択した
        // ****************************************
        private void mnuEdit_Click(object sender, EventArgs e)
        {
            if (grdTimers.SelectedRows.Count == 0) return;

            TimerInfo info = (TimerInfo)_bs.Current;
            if (info == null) return;

            frmSetting frm = new frmSetting(info);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Repaints the current row from the object's values after the dialog.
                _bs.ResetItem(_bs.Position);
            }
        }

        // ****************************************
        // * 削除メニューを選択した
        // ****************************************
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            // Also reached from the Delete key and the row context menu, so a selected row is
            // required first.
            if (grdTimers.SelectedRows.Count == 0) return;

            TimerInfo info = (TimerInfo)_bs.Current;
            if (info == null) return;

            DialogResult ret = MessageBox.Show(
                string.Format("タイマー[{0}]を削除します。よろしいですか？", info.Name), this.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret == System.Windows.Forms.DialogResult.No) return;

            // Removes the entry from _timer_infos as well; its flag in _init is left as it is.
            _bs.RemoveCurrent();
        }

        // ****************************************
        // * ログのクリアメニューを選択した
        // ****************************************
        private void mnuClearLog_Click(object sender, EventArgs e)
        {
            txtLog.Clear();
        }

        // ****************************************
        // * バルーン表示
        // ****************************************
        private void mnuBalloon_Click(object sender, EventArgs e)
        {
            mnuBalloon.Checked = !mnuBalloon.Checked;
            _balloon = mnuBalloon.Checked;
        }

        // ****************************************
        // * バージョンメニューを選択した
        // ****************************************
        private void mnuVersion_Click(object sender, EventArgs e)
        {
            var frm = new frmAbout(false);
            frm.ShowDialog();
        }

        // ****************************************
        // * 常駐メニュー「設定」を選択した
        // ****************************************
        private void mnuSet_Click(object sender, EventArgs e)
        {
            // Also bound to a double click on the tray icon, which brings back a form hidden by
            // the close button.
            Show();
        }

        // ****************************************
        // * グリッド上で編集を選択した
        // ****************************************
        private void grdTimers_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            mnuEdit_Click(sender, new EventArgs());
        }

        // ****************************************
        // * グリッド上でキーを押した(1)
        // ****************************************
        private void grdTimers_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so Shift+Delete or Ctrl+Enter match neither case and do
            // nothing here.
            switch (e.KeyData)
            {
            case Keys.Delete:
                mnuDelete_Click(sender, new EventArgs());
                break;
            case Keys.Enter:
                mnuEdit_Click(sender, new EventArgs());
                break;
            }
        }

        // ****************************************
        // * XMLファイルの読み込み
        // ****************************************
        private void _read_ini_file()
        {
            if (File.Exists(_ini_file_name))
            {
                // If the file is missing or cannot be read, _timer_infos keeps the empty list it
                // was created with. The UTF-8 encoding without a byte order mark matches the one
                // used by _write_ini_file.
                XmlSerializer serializer = new XmlSerializer(typeof(List<TimerInfo>));
                StreamReader reader = new StreamReader(_ini_file_name, new System.Text.UTF8Encoding(false));
                try
                {
                    _timer_infos = (List<TimerInfo>)serializer.Deserialize(reader);
                }
                catch
                {
                    MessageBox.Show("設定ファイルの読み込み異常が発生しました。\r\n初期状態で起動します。", this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                reader.Close();
            }
        }

        // ****************************************
        // * XMLファイルの書き込み
        // ****************************************
        private void _write_ini_file()
        {
            // CreateDirectory does nothing when the folder already exists; the file is then
            // overwritten, not appended to.
            Directory.CreateDirectory(Path.GetDirectoryName(_ini_file_name));
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<TimerInfo>));
            StreamWriter writer = new StreamWriter(_ini_file_name, false, new System.Text.UTF8Encoding(false));
            // The saved list holds every add, edit and delete made through _bs and the control
            // times moved forward by the control thread.
            serializer.Serialize(writer, _timer_infos);
            writer.Close();
        }

        // ****************************************
        // * グリッドの初期化
        // ****************************************
        private void _init_grid()
        {
            // * グリッドの編集
            grdTimers.BorderStyle = BorderStyle.None;
            // Rows can be added or removed only through the menus, and no blank new row is shown
            // at the bottom.
            grdTimers.AllowUserToAddRows = false;
            grdTimers.AllowUserToDeleteRows = false;
            grdTimers.AllowUserToResizeRows = false;
            grdTimers.ColumnHeadersVisible = false;
            grdTimers.RowHeadersVisible = false;
            grdTimers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            
            // * バインディング
            // Mono makes the columns anew when the grid's handle is created, so the handle is made
            // before binding, and the widths set below are kept.
            IntPtr handle = grdTimers.Handle;
            _bs.DataSource = _timer_infos;
            grdTimers.DataSource = _bs;
            // The column names are those generated from the properties of TimerInfo when the
            // DataSource is set, so this must come after binding.
            grdTimers.Columns["名称"].Width = 80;
            grdTimers.Columns["デバイスID"].Width = 25;
            grdTimers.Columns["時刻"].Width = 140;
            grdTimers.Columns["制御"].Width = 60;
            grdTimers.Columns["繰返し"].Width = 120;
            grdTimers.Columns["デバイスID"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTimers.Columns["時刻"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdTimers.Columns["制御"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdTimers.Columns["繰返し"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        // ****************************************
        // * 制御スレッドの開始
        // ****************************************
        private void _start_control()
        {
            // The thread is not a background thread, so it must be stopped through _stop_control
            // for the process to exit. It invokes onto this form, so the form's handle is made
            // first.
            IntPtr handle = this.Handle;
            // The thread runs _thread_control until _stop_control ends it.
            _control = new Thread(_thread_control);
            _control.Start();
        }

        // ****************************************
        // * 制御スレッドの停止
        // ****************************************
        private void _stop_control()
        {
            // Abort raises ThreadAbortException in the loop; Join waits until the thread has
            // ended, so no Invoke from it follows.
            _control.Abort();
            _control.Join();
        }

        // ****************************************
        // * 制御スレッド
        // ****************************************
        private void _thread_control()
        {
            // Starting at the current time means a control time already past at start-up does not
            // fire; a non-repeating entry like that never fires.
            DateTime last = DateTime.Now;
            bool redraw = false;

            while (true)
            {
                DateTime now = DateTime.Now;
                // An entry fires when its time lies in [last, now]. For example, with last
                // 10:00:00.00 and now 10:00:00.10, a control time of 10:00:00.05 fires in this
                // poll.
                redraw = false;
                // A copy is walked, so the UI thread may add or remove timers meanwhile.
                foreach (TimerInfo info in _timer_infos.ToArray())
                {
                    //  リピート指定がある場合はすぐに判定して制御時刻を進める
                    if (_timer_forward(info, last))
                        redraw = true;

                    //  制御時刻判定
                    if (last <= info.ControlTime && info.ControlTime <= now)
                    {
                        // isInit is true when the Id was never tried or its last attempt failed,
                        // so the device is opened once per Id and opened again only after a
                        // failure.
                        bool isInit = false;
                        redraw = true;
                        if (_init.ContainsKey(info.Id))
                        {
                            if (_init[info.Id] == false) isInit = true;
                        }
                        else
                        {
                            _init.Add(info.Id, false);
                            isInit = true;
                        }

                        if (isInit)
                        {
                            if (sacomUsbIoFt.sacomUsbIoOpen(info.Id)) _init[info.Id] = true;
                        }   // USB-IOを開く
                        // The bit is written even when the open failed; a failed write clears the
                        // flag so the next firing tries the open again.
                        if (!_control_rlsw(info)) _init[info.Id] = false;   // リレースイッチの制御
                    }
                }
                last = now;
                // Invoke blocks this thread until the UI thread has refreshed the grid.
                if( redraw ) this.Invoke(new del_redraw_grd(_redraw_grd));
                Thread.Sleep(100);
            }
        }

        // ****************************************
        // * 制御時刻の更新
        // ****************************************
        private bool _timer_forward(TimerInfo s, DateTime last)
        {
            bool ret = false;

            // Returns true when ControlTime was moved, which makes the poll redraw the grid.
            // Because it moves the time only while it is before last, a time in the current window
            // is kept and can still fire.
            switch (s.KindRepetition)
            {
            case TimerInfo.KIND_REPETITION.なし:
                return ret;
            case TimerInfo.KIND_REPETITION.間隔:
                // Adds SpanCount units until the time is no longer before last. For example, 09:00
                // every 1 hour with last at 11:30 steps to 10:00, 11:00 and 12:00, then stops.
                for (; s.ControlTime < last; )
                {
                    switch (s.SpanUnit)
                    {
                    case TimerInfo.SPAN_UNIT.日:
                        s.ControlTime = s.ControlTime.AddDays(s.SpanCount);
                        break;
                    case TimerInfo.SPAN_UNIT.時間:
                        s.ControlTime = s.ControlTime.AddHours(s.SpanCount);
                        break;
                    case TimerInfo.SPAN_UNIT.分:
                        s.ControlTime = s.ControlTime.AddMinutes(s.SpanCount);
                        break;
                    case TimerInfo.SPAN_UNIT.秒:
                        s.ControlTime = s.ControlTime.AddSeconds(s.SpanCount);
                        break;
                    }
                    ret = true;
                }
                break;
            case TimerInfo.KIND_REPETITION.曜日:
                // Steps one day at a time until the time is not before last and RepetitionWeek()
                // accepts the new date, so the time of day stays the same.
                for (; s.ControlTime < last || !s.RepetitionWeek(); )
                {
                    s.ControlTime = s.ControlTime.AddDays(1);
                    ret = true;
                }
                break;
            }

            return ret;
        }

        // ****************************************
        // * リレーを制御する
        // ****************************************
        private bool _control_rlsw(TimerInfo info)
        {
            bool sw = false;

            DateTime now = DateTime.Now;

            // Set and Reset give a fixed level; toggle reads the current state back and inverts
            // bit 0.
            switch (info.ControlStatus)
            {
            case TimerInfo.CONTROL_STATUS.Set:
                sw = true;
                break;
            case TimerInfo.CONTROL_STATUS.Reset:
                sw = false;
                break;
            case TimerInfo.CONTROL_STATUS.toggle:
                // val starts at 0, so if the readback leaves it unchanged, sw becomes true. For
                // example, a readback of 0x03 has bit 0 set, which gives false.
                int val = 0;
                sacomUsbIoFt.sacomUsbIoReadback(info.Id, ref val);
                sw = (val & 0x01) == 0 ? true : false;
                break;
            }

            // Only bit 0 is written. Success and failure are both logged, and a failure passes the
            // call name as err so the line is shown as NG.
            if (sacomUsbIoFt.sacomUsbIoBit(info.Id, 0, sw))
            {   // USB-IOを制御
                if (sw)
                {
                    _log_push(info, "Set", "");
                }
                else
                {
                    _log_push(info, "Reset", "");
                }
                return true;
            }
            else
            {
                if (sw)
                {
                    _log_push(info, "Set", "sacomUsbIoBit()");
                }
                else
                {
                    _log_push(info, "Reset", "sacomUsbIoBit()");
                }
                return false;
            }
        }

        // ****************************************
        // * USB-IOを全て閉じる
        // ****************************************
        private void _all_close_rlsw()
        {
            // One close call per entry in the list, so an Id used by several entries is closed
            // once for each of them.
            foreach (TimerInfo info in _timer_infos)
            {
                sacomUsbIoFt.sacomUsbIoClose(info.Id);
            }
        }

        // ****************************************
        // * グリッドを再描画
        // ****************************************
        private delegate void del_redraw_grd();
        /// <summary>
        /// Called through Invoke from the control thread, because the grid belongs to the UI
        /// thread.
        /// </summary>
        private void _redraw_grd()
        {
            grdTimers.Refresh();
        }

        // ****************************************
        // * ログ情報をStringにしてpush
        // ****************************************
        private void _log_push(TimerInfo info, string status, string err)
        {
            // Called on the control thread. The balloon and the log line are each sent to the UI
            // thread in turn, and each Invoke waits until it is done. For example, a success gives
            // "14:05:00 A[3]:Set" and a failure gives "14:05:00 NG:A[3]:sacomUsbIoBit()".
            this.Invoke(new Action(() => _balloon_push(info, status, err)));
            string msg = (err == "")
                ? string.Format("{0} {1}[{2}]:{3}\r\n", DateTime.Now.ToString("HH:mm:ss"), info.Name, info.デバイスID, status)
                : string.Format("{0} NG:{1}[{2}]:{3}\r\n", DateTime.Now.ToString("HH:mm:ss"), info.Name, info.デバイスID, err);
            del_append_log f = new del_append_log(_append_log);
            object[] val = { err, msg };
            this.Invoke(f, val);
        }

        // ****************************************
        // * バルーン情報をStringにして表示
        // ****************************************
        private void _balloon_push(TimerInfo info, string status, string err)
        {
            // Runs on the UI thread, so it reads the flag set by mnuBalloon_Click directly.
            if (_balloon == false) return;

            nicIcon.BalloonTipTitle = info.Name;

            string msg = (err == "")
                ? string.Format("{0} {1}[{2}]:{3}\r\n", DateTime.Now.ToString("HH:mm:ss"), info.Name, info.デバイスID, status)
                : string.Format("{0} NG:{1}[{2}]:{3}\r\n", DateTime.Now.ToString("HH:mm:ss"), info.Name, info.デバイスID, err);

            nicIcon.BalloonTipText = msg;
            // The argument is the display timeout in milliseconds.
            nicIcon.ShowBalloonTip(1000);
        }

        // ****************************************
        // * ログ情報にStringを追加する
        // ****************************************
        private delegate void del_append_log(string err, string msg);
        private void _append_log(string err, string msg)
        {
            // Putting an empty selection at the end and then setting its color makes the assigned
            // SelectedText appear at the end in that color: black for normal lines, red when err
            // is not empty.
            txtLog.Focus();
            txtLog.SelectionLength = 0;
            txtLog.SelectionStart = txtLog.TextLength;
            txtLog.SelectionColor = err == "" ? Color.Black : Color.Red;
            txtLog.SelectedText = msg;
        }
    }
}
