/*
 * Gives the program's own directory and writes byte arrays to files.
 */
using System;
using System.IO;

namespace BELMETRO.Common
{
    /// <summary>
    /// 文件操作
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 程序所在的目录，以目录分隔符结尾
        /// </summary>
        public static readonly string startupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

        /// <summary>
        /// 把字节写入文件，已有的文件被覆盖
        /// </summary>
        public static void CreateFile(byte[] bytes, string path)
        {
            File.WriteAllBytes(path, bytes);
        }
    }
}
