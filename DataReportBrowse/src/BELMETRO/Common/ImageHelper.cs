/*
 * Copies rectangular regions out of bitmaps, and looks up a file extension's shell icons and
 * description text in HKEY_CLASSES_ROOT. GetExtsIconAndDescription first fills its outputs with
 * icon 0 of the system shell32.dll through GetDefaultFileIcon. It then overwrites them only as far
 * as the chain from extension to ProgID to DefaultIcon resolves, so a missing key or value returns
 * with whatever was set so far. Every icon comes from ExtractIconExW in NativeMethods as a raw
 * handle wrapped with Icon.FromHandle.
 */
using System;
using System.Drawing;
using Microsoft.Win32;
using System.IO;

namespace BELMETRO.Common
{
    public class ImageHelper
    {
        /// <summary>
        /// 从一张图片中提取出（一个矩形框定的一部分,是能用于显示的）
        /// </summary>
        /// <param name="bitmapPathAndName">图片的文件名，包含路径和文件名标注</param>
        /// <param name="width">提取出的部分的宽度</param>
        /// <param name="height">提取出的部分的高度</param>
        /// <param name="offsetX">从图片上提取出框内部分左上角相对于图片左上角的偏移量</param>
        /// <param name="offsetY">从图片上提取出框内部分左上角相对于图片左上角的偏移量</param>
        /// <returns>提取出的图片</returns>
        public static Bitmap GetPartOfImage(string bitmapPathAndName, int width, int height, int offsetX, int offsetY)
        {
            // The result bitmap is created outside the using blocks so it outlives them, and the
            // caller owns it and must dispose it. The bitmap loaded from the file is disposed
            // before returning, which also releases the file that Bitmap(string) holds open.
            Bitmap bitmap = new Bitmap(width, height);
            using (Bitmap partOfImage = new Bitmap(bitmapPathAndName))
            using (Graphics graph = Graphics.FromImage(bitmap))
            {
                Rectangle des = new Rectangle(0, 0, width, height);

                // The source rectangle has the same size as the destination, so pixels are copied
                // without scaling. For example, width 32 and offsetX 64 copy source columns 64–95
                // into result columns 0–31.
                Rectangle src = new Rectangle(offsetX, offsetY, width, height);
                graph.DrawImage(partOfImage, des, src, GraphicsUnit.Pixel);
            }

            return bitmap;
        }

        /// <summary>
        /// 从一张图片中提取出（一个矩形框定的一部分,是能用于显示的）
        /// </summary>
        /// <param name="bitmap">图片对象</param>
        /// <param name="width">提取出的部分的宽度</param>
        /// <param name="height">提取出的部分的高度</param>
        /// <param name="offsetX">从图片上提取出框内部分左上角相对于图片左上角的偏移量</param>
        /// <param name="offsetY">从图片上提取出框内部分左上角相对于图片左上角的偏移量</param>
        /// <returns>提取出的图片</returns>
        public static Bitmap GetPartOfImage(Bitmap bitmap, int width, int height, int offsetX, int offsetY)
        {
            // This overload works like the path overload, but the caller keeps ownership of the
            // source bitmap; only the Graphics object is disposed here.
            Bitmap partOfImage = new Bitmap(width, height);
            using (Graphics graph = Graphics.FromImage(partOfImage))
            {
                Rectangle des = new Rectangle(0, 0, width, height);

                Rectangle src = new Rectangle(offsetX, offsetY, width, height);
                graph.DrawImage(bitmap, des, src, GraphicsUnit.Pixel);
            }

            return partOfImage;
        }


        /// <summary>
        /// ext is used directly as a key name under HKEY_CLASSES_ROOT, so it must match the stored
        /// key, dot included (for example ".xlsx").
        /// </summary>
        public static void GetExtsIconAndDescription(string ext, out Icon largeIcon, out Icon smallIcon, out string description)
        {
            // The defaults are set first so every early return below leaves the outputs assigned:
            // the generic file icons, or null if that extraction failed, and an empty description.
            GetDefaultFileIcon(out largeIcon, out smallIcon);
            description = "";

            RegistryKey rk = Registry.ClassesRoot.OpenSubKey(ext);
            if (rk == null) return;
            // GetValue(null) reads the key's default value, which is taken as the ProgID.
            string progID = rk.GetValue(null) as string;
            if (progID == null) return;

            // 获得描述性文本
            if (progID.Equals("Folder", StringComparison.OrdinalIgnoreCase))
            {
                // For "Folder", the description comes from the HKCR\Folder key, and the icon is
                // taken from index 2 of imageres.dll instead of from a DefaultIcon key.
                RegistryKey folderKey = Registry.ClassesRoot.OpenSubKey(progID);
                if (folderKey != null)
                {
                    string folderDesc = folderKey.GetValue(null) as string;
                    if (folderDesc != null) description = folderDesc;
                }

                IntPtr folderLargePtr = IntPtr.Zero, folderSmallPtr = IntPtr.Zero;
                NativeMethods.ExtractIconExW(Path.Combine(Environment.SystemDirectory, "imageres.dll"), 2, ref folderLargePtr, ref folderSmallPtr, 1);
                // A handle replaces the default only when its value is positive; otherwise the
                // icon from GetDefaultFileIcon stays.
                if (folderLargePtr.ToInt32() > 0) largeIcon = Icon.FromHandle(folderLargePtr);
                if (folderSmallPtr.ToInt32() > 0) smallIcon = Icon.FromHandle(folderSmallPtr);
                return;
            }
            // For any other ProgID, the description is the ProgID key's default value, and the
            // icon is read from its DefaultIcon subkey.
            RegistryKey progIdKey = Registry.ClassesRoot.OpenSubKey(progID);
            if (progIdKey == null) return;
            string desc = progIdKey.GetValue(null) as string;
            if (desc != null) description = desc;

            // 获得图标
            RegistryKey defaultIconKey = progIdKey.OpenSubKey("DefaultIcon");
            if (defaultIconKey == null) return;
            // The value is split as "path,index". For example, "\"C:\\x.dll\",3" gives the path
            // C:\x.dll once the quotes are trimmed, and index 3.
            string iconAndIndex = defaultIconKey.GetValue(null) as string;
            if (iconAndIndex == null) return;

            //  图标和索引通过逗号进行分割
            string[] iconAndIndexParts = iconAndIndex.Split(new char[] { ',' });
            int index = 0;
            // With no comma, or with an index part that does not parse, index stays 0. A negative
            // number is passed on unchanged.
            if (iconAndIndexParts.Length > 1)
            {
                bool ok = int.TryParse(iconAndIndexParts[1], out index);
                if (!ok) index = 0;
            }
            IntPtr largeIconPtr = IntPtr.Zero, smallIconPtr = IntPtr.Zero;
            // Trim removes double quotes only at the two ends of the path part.
            NativeMethods.ExtractIconExW(iconAndIndexParts[0].Trim(new char[] { '\"' }), index, ref largeIconPtr, ref smallIconPtr, 1);
            if (largeIconPtr.ToInt32() > 0) largeIcon = Icon.FromHandle(largeIconPtr);
            if (smallIconPtr.ToInt32() > 0) smallIcon = Icon.FromHandle(smallIconPtr);
        }
        /// <summary>
        /// 获取系统默认的文件图标
        /// </summary>
        /// <param name="largeIcon">大图标</param>
        /// <param name="smallIcon">小图标</param>
        private static void GetDefaultFileIcon(out Icon largeIcon, out Icon smallIcon)
        {
            // Both outputs start as null, so a failed extraction leaves them null; callers such as
            // LoadManages check for null before using the small icon.
            largeIcon = smallIcon = null;
            IntPtr largeIconPtr = IntPtr.Zero, smallIconPtr = IntPtr.Zero;
            // One icon (nIcons = 1) at index 0 is requested, in both large and small sizes.
            NativeMethods.ExtractIconExW(Path.Combine(Environment.SystemDirectory, "shell32.dll"), 0, ref largeIconPtr, ref smallIconPtr, 1);
            if (largeIconPtr.ToInt32() > 0) largeIcon = Icon.FromHandle(largeIconPtr);
            if (smallIconPtr.ToInt32() > 0) smallIcon = Icon.FromHandle(smallIconPtr);
        }
        /// <summary>
        /// P/Invoke declaration for ExtractIconExW: the file path is marshalled as a UTF-16 string
        /// and the icon handles come back through the ref parameters. The callers here ignore the
        /// return value.
        /// </summary>
        public class NativeMethods
        {
            [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "ExtractIconExW",
            CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
            public static extern uint ExtractIconExW([System.Runtime.InteropServices.InAttribute()]
                                [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpszFile,
                                int nIconIndex, ref IntPtr phiconLarge, ref IntPtr phiconSmall, uint nIcons);
        }
        public struct HICON__
        {
            public int unused;
        }
    }
}
