using System;
using System.Reflection;
using System.Windows.Forms;

namespace タイマーくん
{
    public partial class frmAbout : Form
    {
        /// <summary>
        /// Shows the program's name and version. In start-up mode it has no OK button and closes
        /// itself when timClose ticks, so that start-up goes on.
        /// </summary>
        public frmAbout(bool startup)
        {
            InitializeComponent();

            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            lblName.Text = name.Name;
            lblVersion.Text = "Version " + name.Version;

            btnOK.Visible = !startup;
            timClose.Enabled = startup;
        }

        // ****************************************
        // * 起動画面を閉じる
        // ****************************************
        private void timClose_Tick(object sender, EventArgs e)
        {
            timClose.Enabled = false;
            Close();
        }
    }
}
