/*
 * Gives most file kinds a single bit of their own, with Unknown as zero and a few members formed
 * as a union of bits.
 */
namespace BELMETRO.Model
{
    public enum FileType
    {
        Unknown = 0,
        File = 1,
        Folder = 2,
        Word = 4,
        Excel = 8,
        User = 16,
        System = 32,
        Attachment = 64,
        Template = 128,
        MainProject = 256,
        Recycle = 512,
        Delete = 1024,
        Cell = 2048,
        Import = 4096,
        UserView = 8192,
        Invalid = 16384,
        JianYanPi = 32768,
        JianYanPiDir = 65536,
        _no_use_2 = 131072,
        ShiGongDir = 262144,
        JianLi = 524288,
        JianLiDir = 1048576,
        FenBuHuiZongDir = 2097152,
        FenBuHuiZong1 = 4194304,
        FenBuHuiZong2 = 8388608,
        FenBuHuiZong3 = 16777216,
        /// <summary>
        /// Sets bit 25, the ShiGongRiZhi bit, together with bit 26, which no other member uses.
        /// </summary>
        JianLiFile = 0x06000000,
        /// <summary>
        /// Equals ShiGongRiZhi combined with File (0x02000000 | 1), so it shares a bit with each.
        /// </summary>
        ExampleFile = 0x02000001,
        ShiGongRiZhi = 0x02000000, // 33554432，2的25次方
    }
}
