/*
 * Entry point: enables visual styles and the GDI+ text rendering default, then runs MainForm on an
 * STA thread until the form closes.
 */
using System;
using System.Windows.Forms;

namespace Startup
{
    internal static class Launcher
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DataReportBrowse.MainForm());
        }
    }
}
