/*
 * Numbers six report categories from 0 to 5, with All as 0.
 */
namespace BELMETRO.Model
{
    public enum ReportType
    {
        All = 0,
        ShiGong = 1,
        JianLi = 2,
        JianShe = 3,
        DangAn = 4,
        JianDu = 5
    }
}
