namespace タイマーくん
{
    partial class frmSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblId = new System.Windows.Forms.Label();
            this.cmbId = new System.Windows.Forms.ComboBox();
            this.lblControl = new System.Windows.Forms.Label();
            this.cmbControl = new System.Windows.Forms.ComboBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.lblRepetition = new System.Windows.Forms.Label();
            this.cmbRepetition = new System.Windows.Forms.ComboBox();
            this.lblWeekly = new System.Windows.Forms.Label();
            this.chkSun = new System.Windows.Forms.CheckBox();
            this.chkMon = new System.Windows.Forms.CheckBox();
            this.chkTue = new System.Windows.Forms.CheckBox();
            this.chkWed = new System.Windows.Forms.CheckBox();
            this.chkThu = new System.Windows.Forms.CheckBox();
            this.chkFri = new System.Windows.Forms.CheckBox();
            this.chkSat = new System.Windows.Forms.CheckBox();
            this.lblSpan = new System.Windows.Forms.Label();
            this.txtSpan = new System.Windows.Forms.TextBox();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Text = "名称";
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(84, 18);
            this.lblName.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(100, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(240, 25);
            this.txtName.TabIndex = 1;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Text = "デバイスID";
            this.lblId.Location = new System.Drawing.Point(12, 47);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(84, 18);
            this.lblId.TabIndex = 2;
            // 
            // cmbId
            // 
            this.cmbId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbId.Location = new System.Drawing.Point(100, 44);
            this.cmbId.Name = "cmbId";
            this.cmbId.Size = new System.Drawing.Size(60, 26);
            this.cmbId.TabIndex = 3;
            // 
            // lblControl
            // 
            this.lblControl.AutoSize = true;
            this.lblControl.Text = "制御";
            this.lblControl.Location = new System.Drawing.Point(12, 79);
            this.lblControl.Name = "lblControl";
            this.lblControl.Size = new System.Drawing.Size(84, 18);
            this.lblControl.TabIndex = 4;
            // 
            // cmbControl
            // 
            this.cmbControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbControl.Items.AddRange(new object[] {
            "Set",
            "Reset",
            "toggle"});
            this.cmbControl.Location = new System.Drawing.Point(100, 76);
            this.cmbControl.Name = "cmbControl";
            this.cmbControl.Size = new System.Drawing.Size(100, 26);
            this.cmbControl.TabIndex = 5;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Text = "時刻";
            this.lblTime.Location = new System.Drawing.Point(12, 111);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(84, 18);
            this.lblTime.TabIndex = 6;
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Location = new System.Drawing.Point(100, 108);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.Size = new System.Drawing.Size(180, 25);
            this.dtpTime.TabIndex = 7;
            // 
            // lblRepetition
            // 
            this.lblRepetition.AutoSize = true;
            this.lblRepetition.Text = "繰返し";
            this.lblRepetition.Location = new System.Drawing.Point(12, 143);
            this.lblRepetition.Name = "lblRepetition";
            this.lblRepetition.Size = new System.Drawing.Size(84, 18);
            this.lblRepetition.TabIndex = 8;
            // 
            // cmbRepetition
            // 
            this.cmbRepetition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRepetition.Items.AddRange(new object[] {
            "なし",
            "曜日",
            "間隔"});
            this.cmbRepetition.Location = new System.Drawing.Point(100, 140);
            this.cmbRepetition.Name = "cmbRepetition";
            this.cmbRepetition.Size = new System.Drawing.Size(100, 26);
            this.cmbRepetition.TabIndex = 9;
            // 
            // lblWeekly
            // 
            this.lblWeekly.AutoSize = true;
            this.lblWeekly.Text = "曜日";
            this.lblWeekly.Location = new System.Drawing.Point(12, 175);
            this.lblWeekly.Name = "lblWeekly";
            this.lblWeekly.Size = new System.Drawing.Size(84, 18);
            this.lblWeekly.TabIndex = 10;
            // 
            // chkSun
            // 
            this.chkSun.Text = "日";
            this.chkSun.UseVisualStyleBackColor = true;
            this.chkSun.Location = new System.Drawing.Point(100, 172);
            this.chkSun.Name = "chkSun";
            this.chkSun.Size = new System.Drawing.Size(36, 22);
            this.chkSun.TabIndex = 11;
            // 
            // chkMon
            // 
            this.chkMon.Text = "月";
            this.chkMon.UseVisualStyleBackColor = true;
            this.chkMon.Location = new System.Drawing.Point(136, 172);
            this.chkMon.Name = "chkMon";
            this.chkMon.Size = new System.Drawing.Size(36, 22);
            this.chkMon.TabIndex = 12;
            // 
            // chkTue
            // 
            this.chkTue.Text = "火";
            this.chkTue.UseVisualStyleBackColor = true;
            this.chkTue.Location = new System.Drawing.Point(172, 172);
            this.chkTue.Name = "chkTue";
            this.chkTue.Size = new System.Drawing.Size(36, 22);
            this.chkTue.TabIndex = 13;
            // 
            // chkWed
            // 
            this.chkWed.Text = "水";
            this.chkWed.UseVisualStyleBackColor = true;
            this.chkWed.Location = new System.Drawing.Point(208, 172);
            this.chkWed.Name = "chkWed";
            this.chkWed.Size = new System.Drawing.Size(36, 22);
            this.chkWed.TabIndex = 14;
            // 
            // chkThu
            // 
            this.chkThu.Text = "木";
            this.chkThu.UseVisualStyleBackColor = true;
            this.chkThu.Location = new System.Drawing.Point(244, 172);
            this.chkThu.Name = "chkThu";
            this.chkThu.Size = new System.Drawing.Size(36, 22);
            this.chkThu.TabIndex = 15;
            // 
            // chkFri
            // 
            this.chkFri.Text = "金";
            this.chkFri.UseVisualStyleBackColor = true;
            this.chkFri.Location = new System.Drawing.Point(280, 172);
            this.chkFri.Name = "chkFri";
            this.chkFri.Size = new System.Drawing.Size(36, 22);
            this.chkFri.TabIndex = 16;
            // 
            // chkSat
            // 
            this.chkSat.Text = "土";
            this.chkSat.UseVisualStyleBackColor = true;
            this.chkSat.Location = new System.Drawing.Point(316, 172);
            this.chkSat.Name = "chkSat";
            this.chkSat.Size = new System.Drawing.Size(36, 22);
            this.chkSat.TabIndex = 17;
            // 
            // lblSpan
            // 
            this.lblSpan.AutoSize = true;
            this.lblSpan.Text = "間隔";
            this.lblSpan.Location = new System.Drawing.Point(12, 207);
            this.lblSpan.Name = "lblSpan";
            this.lblSpan.Size = new System.Drawing.Size(84, 18);
            this.lblSpan.TabIndex = 18;
            // 
            // txtSpan
            // 
            this.txtSpan.Location = new System.Drawing.Point(100, 204);
            this.txtSpan.Name = "txtSpan";
            this.txtSpan.Size = new System.Drawing.Size(80, 25);
            this.txtSpan.TabIndex = 19;
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.Items.AddRange(new object[] {
            "秒",
            "分",
            "時間",
            "日"});
            this.cmbUnit.Location = new System.Drawing.Point(186, 204);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(70, 26);
            this.cmbUnit.TabIndex = 20;
            // 
            // btnOK
            // 
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Location = new System.Drawing.Point(160, 244);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 32);
            this.btnOK.TabIndex = 21;
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Location = new System.Drawing.Point(241, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(99, 32);
            this.btnCancel.TabIndex = 22;
            // 
            // frmSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(352, 284);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.txtSpan);
            this.Controls.Add(this.lblSpan);
            this.Controls.Add(this.chkSat);
            this.Controls.Add(this.chkFri);
            this.Controls.Add(this.chkThu);
            this.Controls.Add(this.chkWed);
            this.Controls.Add(this.chkTue);
            this.Controls.Add(this.chkMon);
            this.Controls.Add(this.chkSun);
            this.Controls.Add(this.lblWeekly);
            this.Controls.Add(this.cmbRepetition);
            this.Controls.Add(this.lblRepetition);
            this.Controls.Add(this.dtpTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.cmbControl);
            this.Controls.Add(this.lblControl);
            this.Controls.Add(this.cmbId);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "タイマー設定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.ComboBox cmbId;
        private System.Windows.Forms.Label lblControl;
        private System.Windows.Forms.ComboBox cmbControl;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.Label lblRepetition;
        private System.Windows.Forms.ComboBox cmbRepetition;
        private System.Windows.Forms.Label lblWeekly;
        private System.Windows.Forms.CheckBox chkSun;
        private System.Windows.Forms.CheckBox chkMon;
        private System.Windows.Forms.CheckBox chkTue;
        private System.Windows.Forms.CheckBox chkWed;
        private System.Windows.Forms.CheckBox chkThu;
        private System.Windows.Forms.CheckBox chkFri;
        private System.Windows.Forms.CheckBox chkSat;
        private System.Windows.Forms.Label lblSpan;
        private System.Windows.Forms.TextBox txtSpan;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
