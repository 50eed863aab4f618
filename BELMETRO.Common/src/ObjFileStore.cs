/*
 * Converts hexadecimal text into the bytes it spells, two characters per byte.
 */
using System;

namespace BELMETRO.Common
{
    /// <summary>
    /// 文件数据的存储转换
    /// </summary>
    public class ObjFileStore
    {
        /// <summary>
        /// 十六进制字符串转字节数组，如 "0aFF" 得到 {0x0a, 0xff}；空格被忽略
        /// </summary>
        public static byte[] strToToHexByte(string hexString)
        {
            hexString = hexString.Replace(" ", "");
            // Integer division drops an odd trailing character, so "abc" yields one byte, taken
            // from "ab".
            byte[] returnBytes = new byte[hexString.Length / 2];
            // Convert.ToByte with base 16 accepts either letter case and throws FormatException on
            // a pair such as "zz".
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }
    }
}
