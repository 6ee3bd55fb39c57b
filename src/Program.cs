/*
 * Starts the Windows Forms application on an STA thread with visual styles enabled and runs
 * MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace DummyFileMaker
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
