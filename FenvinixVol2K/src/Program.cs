/*
 * Starts the Windows Forms application, enabling visual styles and GDI text rendering before
 * running frmMain as the main window.
 */
using System;
using System.Windows.Forms;

namespace FenvinixVol2K
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
