/*
 * Opens files with the program the system links to them, and shows warning message boxes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace BELMETRO.Common
{
    /// <summary>
    /// 提示信息和外部文件
    /// </summary>
    public class TBMessage
    {
        /// <summary>
        /// 用系统关联的程序打开文件：Windows上通过外壳，其他系统上通过xdg-open
        /// </summary>
        public static void StartTargetFile(string path)
        {
            // Elsewhere, xdg-open is started directly with the full path in quotes, so a path with
            // spaces stays a single argument.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            else
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + Path.GetFullPath(path) + "\"") { UseShellExecute = false });
        }

        /// <summary>
        /// 警告提示框
        /// </summary>
        public static void Waring(string text)
        {
            MessageBox.Show(text, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
