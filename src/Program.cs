/*
 * Runs frmMain's message loop on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace タイマーくん
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
