/*
 * Static helpers that turn an int mask of FileType flags into a Chinese label (GetFileType) or a
 * node icon index (GetImageIndex, GetTemplateImageIndex). Each method tests flags in a fixed order
 * and returns at the first match. A mask with several bits set therefore gets the label or icon of
 * its earliest matching test, and reordering the tests changes the results for such masks. The
 * class holds no state, and none of the methods calls another.
 */
namespace BELMETRO.Model
{
    public class ConverToFileType
    {
        /// <summary>
        /// 通过技术属性获取传过来的type中监理用后缀
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetFileType(int type)
        {
            // Example: 0x8010 returns at this test and never reaches the User combinations further
            // down.
            if ((type & (int)FileType.JianYanPi) != 0)
            {
                return "检验批表格模板";
            }
            // The folder and summary tests run before the file combinations below, so a mask
            // carrying one of these bits together with User or Template is labelled here.
            if ((type & (int)FileType.FenBuHuiZongDir) != 0)
            {
                return "分部汇总统计类";
            }
             if ((type & (int)FileType.JianYanPiDir) != 0)
            {
                return "检验批类节点";
            }
             if ((type & (int)FileType.JianLiDir) != 0)
             {
                 return "监理目录";
             }
             if ((type & (int)FileType.FenBuHuiZong1) != 0)
             {
                 return "分部统计表节点";
             }
             if ((type & (int)FileType.FenBuHuiZong2) != 0)
             {
                 return "子分部统计表节点";
             }
             if ((type & (int)FileType.FenBuHuiZong3) != 0)
             {
                 return "0x1000000";
             }
            
            // Both JianLi and User are required here. JianLi on its own falls through to the
            // later tests.
            if ((type & (int)FileType.JianLi) != 0 && (type & (int)FileType.User) != 0)
            {
                return "监理报审表";
            }
            // Either bit of JianLiFile matches, 0x2000000 or 0x4000000.
            if ((type & (int)FileType.JianLiFile) != 0)
             {
                 return "监理报审文件";
             }
            if ((type & (int)FileType.Folder) > 0)
            {
                return "分部目录";
            }
            // 0x890 (Template, Cell and User) returns here, so the later User with Template test
            // only sees masks without Cell.
            if ((type & (int)FileType.Template) != 0 && (type & (int)FileType.Cell) != 0)
            {
                return "模版文件";
            }
            // User needs a partner bit in every test that uses it. User alone, with neither File,
            // MainProject, Import nor Template and none of the earlier bits, falls through to the
            // final fallback.
            if ((type & (int)FileType.User) != 0 && (type & (int)FileType.File) != 0)
            {
                return "用户文件";
            }
            if ((type & (int)FileType.MainProject) != 0 && (type & (int)FileType.User) != 0)
            {
                return "工程目录";
            }
             if ((type & (int)FileType.Import) != 0 && (type & (int)FileType.User) != 0)
             {
                 return "用户导入文件";
             }
             if ((type & (int)FileType.User) != 0 && (type & (int)FileType.Template) != 0)
             {
                 return "用户模版文件";
             }
             // Reached by 0, because every test ANDs the mask with a flag and 0 leaves nothing
             // set, and by any mask that matches no test.
             return "未知文件";
        }


        /// <summary>
        /// 根据文件属性返回对应的节点图标
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetImageIndex(int type)
        {
            // Tested first, so this flag outranks every other bit in the mask and yields 4
            // whatever else is set.
            if ((type & (int)FileType.FenBuHuiZongDir) != 0)
            {
                return 4;
            }
            if ((type & (int)FileType.JianYanPiDir) != 0 || (type & (int)FileType.JianLiDir) != 0)
            {
                return 6;
            }

            if ((type & (int)FileType.FenBuHuiZong1) != 0
                || (type & (int)FileType.FenBuHuiZong2) != 0 || (type & (int)FileType.FenBuHuiZong3) != 0)
            {
                return 5;
            }
            // Unlike GetFileType, which needs User alongside JianLi, JianLi on its own is enough
            // here to give 7.
            if ((type & (int)FileType.JianLi) != 0)
            {
                return 7;
            }
            if ((type & (int)FileType.JianLiFile) != 0)
            {
                return 2;
            }


            // 0x891 gets icon 3 here before the Template with Cell test can give it 2.
            if ((type & (int)FileType.File) != 0 && (type & (int)FileType.Cell) != 0 && (type & (int)FileType.User) != 0)
            {
                return 3;
            }
            if ((type & (int)FileType.Template) != 0 && (type & (int)FileType.Cell) != 0)
            {
                return 2;
            }
            // A MainProject mask reaches this test and gets 0 only when none of the JianLi,
            // JianLiFile or Template-with-Cell tests above matched.
            if ((type & (int)FileType.MainProject) != 0)
            {
                return 0;
            }
            if ((type & (int)FileType.File) != 0 && (type & (int)FileType.Cell) != 0 && (type & (int)FileType.System) != 0 && (type & (int)FileType.Template) != 0)
            {
                return 2;
            }
            if ((type & (int)FileType.User) != 0 && (type & (int)FileType.Template) != 0)
            {
                return 2;
            }
            // Folder is tested last, so a folder mask that also carries any earlier flag gets that
            // flag's icon instead of 1.
            if ((type & (int)FileType.Folder) != 0)
            {
                return 1;
            }
            // -1 comes back for 0 and for any mask that matches none of the tests above.
            return -1;
        }

        /// <summary>
        /// Returns only 1 or 2: 1 when Folder is set without the Template-with-Cell pair, and 2 for
        /// everything else, including 0 and masks with no known flag.
        /// </summary>
        public static int GetTemplateImageIndex(int type)
        {
            if ((type & (int)FileType.Template) != 0 && (type & (int)FileType.Cell) != 0)
            {
                return 2;
            }
            if ((type & (int)FileType.Folder) != 0)
            {
                return 1;
            }
            return 2;
        }

    
    }
}
