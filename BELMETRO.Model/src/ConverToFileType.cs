namespace BELMETRO.Model
{
    /// <summary>
    /// Maps a file-type bit mask to a category label or tree icon index. Tests run top to bottom
    /// and the first match returns, so a mask with several bits set gets the earliest matching
    /// result.
    /// </summary>
    public class ConverToFileType
    {
        /// <summary>
        /// 通过技术属性获取传过来的type中监理用后缀
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetFileType(int type)
        {
            // Example: 0x8010 returns at this test and never reaches the 0x10 combinations further
            // down.
            if ((type & 0x8000) != 0)
            {
                return "检验批表格模板";
            }
            if ((type & 0x200000) != 0)
            {
                return "分部汇总统计类";
            }
             if ((type & 0x10000) != 0)
            {
                return "检验批类节点";
            }
             if ((type & 0x100000) != 0)
             {
                 return "监理目录";
             }
             if ((type & 0x400000) != 0)
             {
                 return "分部统计表节点";
             }
             if ((type & 0x800000) != 0)
             {
                 return "子分部统计表节点";
             }
             if ((type & 0x1000000) != 0)
             {
                 return "0x1000000";
             }
            
            // Both 0x80000 and 0x10 are required here. 0x80000 on its own falls through to the
            // later tests.
            if ((type & 0x80000) != 0 && (type & 0x10) != 0)
            {
                return "监理报审表";
            }
            // Either bit matches, 0x2000000 or 0x4000000.
            if ((type & (int)0x6000000) != 0)
             {
                 return "监理报审文件";
             }
            if ((type & 0x2) > 0)
            {
                return "分部目录";
            }
            // 0x890 (0x80, 0x800 and 0x10) returns here, so the later 0x10 with 0x80 test only
            // sees masks without 0x800.
            if ((type & 0x80) != 0 && (type & 0x800) != 0)
            {
                return "模版文件";
            }
            if ((type & 0x10) != 0 && (type & 0x1) != 0)
            {
                return "用户文件";
            }
            if ((type & 0x100) != 0 && (type & 0x10) != 0)
            {
                return "工程目录";
            }
             if ((type & 0x1000) != 0 && (type & 0x10) != 0)
             {
                 return "用户导入文件";
             }
             if ((type & 0x10) != 0 && (type & 0x80) != 0)
             {
                 return "用户模版文件";
             }
             // Reached for 0 and for any mask none of the tests cover, e.g. 0x4.
             return "未知文件";
        }


        /// <summary>
        /// 根据文件属性返回对应的节点图标
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetImageIndex(int type)
        {
            if ((type & 0x200000) != 0)
            {
                return 4;
            }
            // Either bit gives icon 6.
            if ((type & 0x10000) != 0 || (type & 0x100000) != 0)
            {
                return 6;
            }

            if ((type & 0x400000) != 0
                || (type & 0x800000) != 0 || (type & 0x1000000) != 0)
            {
                return 5;
            }
            if ((type & 0x80000) != 0)
            {
                return 7;
            }
            if ((type & (int)0x6000000) != 0)
            {
                return 2;
            }


            // 0x891 gets icon 3 here before the 0x80 with 0x800 test can give it 2.
            if ((type & 0x1) != 0 && (type & 0x800) != 0 && (type & 0x10) != 0)
            {
                return 3;
            }
            if ((type & 0x80) != 0 && (type & 0x800) != 0)
            {
                return 2;
            }
            if ((type & 0x100) != 0)
            {
                return 0;
            }
            if ((type & 0x1) != 0 && (type & 0x800) != 0 && (type & 0x20) != 0 && (type & 0x80) != 0)
            {
                return 2;
            }
            if ((type & 0x10) != 0 && (type & 0x80) != 0)
            {
                return 2;
            }
            if ((type & 0x2) != 0)
            {
                return 1;
            }
            // Returned for 0 or for any uncovered mask such as 0x4, so callers must handle -1.
            return -1;
        }

        /// <summary>
        /// Never returns -1. 0x882 gives 2 at the first test, 0x2 gives 1, and anything else gives
        /// 2.
        /// </summary>
        public static int GetTemplateImageIndex(int type)
        {
            if ((type & 0x80) != 0 && (type & 0x800) != 0)
            {
                return 2;
            }
            if ((type & 0x2) != 0)
            {
                return 1;
            }
            return 2;
        }

    
    }
}
