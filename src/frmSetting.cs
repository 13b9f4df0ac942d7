using System;
using System.Linq;
using System.Windows.Forms;

namespace タイマーくん
{
    public partial class frmSetting : Form
    {
        private TimerInfo _info;
        private CheckBox[] _weekly;

        /// <summary>
        /// Edits the given timer in place: the controls are filled from it, and written back into
        /// it only when OK is accepted, so Cancel leaves it as it was.
        /// </summary>
        public frmSetting(TimerInfo info)
        {
            InitializeComponent();

            _info = info;
            // Index 0 = Sunday, the order of TimerInfo.Weekly.
            _weekly = new CheckBox[] { chkSun, chkMon, chkTue, chkWed, chkThu, chkFri, chkSat };

            // The ids are listed as the two hex digits that the timer list shows.
            for (int id = 0; id <= 255; id++) cmbId.Items.Add(id.ToString("X2"));

            txtName.Text = info.Name;
            cmbId.SelectedIndex = info.Id;
            cmbControl.SelectedIndex = (int)info.ControlStatus;
            dtpTime.Value = info.ControlTime;
            cmbRepetition.SelectedIndex = (int)info.KindRepetition;
            for (int i = 0; i < _weekly.Length; i++) _weekly[i].Checked = info.Weekly[i];
            txtSpan.Text = info.SpanCount.ToString();
            cmbUnit.SelectedIndex = (int)info.SpanUnit;
        }

        // ****************************************
        // * OKボタンを押した
        // ****************************************
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The control thread never leaves _timer_forward on these two, so they are refused
            // and the dialog stays open.
            var kind = (TimerInfo.KIND_REPETITION)cmbRepetition.SelectedIndex;
            long span;
            bool isSpan = long.TryParse(txtSpan.Text, out span);
            if (kind == TimerInfo.KIND_REPETITION.曜日 && !_weekly.Any(c => c.Checked))
            {
                MessageBox.Show("曜日を1つ以上選択してください。", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (kind == TimerInfo.KIND_REPETITION.間隔 && !(isSpan && span > 0))
            {
                MessageBox.Show("間隔には1以上を指定してください。", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _info.Name = txtName.Text;
            _info.Id = (byte)cmbId.SelectedIndex;
            _info.ControlStatus = (TimerInfo.CONTROL_STATUS)cmbControl.SelectedIndex;
            // Stored to the second, as it is shown.
            DateTime t = dtpTime.Value;
            _info.ControlTime = t.AddTicks(-(t.Ticks % TimeSpan.TicksPerSecond));
            _info.KindRepetition = kind;
            for (int i = 0; i < _weekly.Length; i++) _info.Weekly[i] = _weekly[i].Checked;
            if (isSpan) _info.SpanCount = span;
            _info.SpanUnit = (TimerInfo.SPAN_UNIT)cmbUnit.SelectedIndex;

            DialogResult = DialogResult.OK;
        }
    }
}
