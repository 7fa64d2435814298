/*
 * Enables visual styles, makes controls default to GDI-based text rendering, and runs MainForm
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace PositionResetter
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
            Application.Run(new MainForm());
        }
    }
}
