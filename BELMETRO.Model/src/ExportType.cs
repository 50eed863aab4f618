/*
 * Lists three export choices, numbered 0 to 2, covering directories and files.
 */
namespace BELMETRO.Model
{
    public enum ExportType
    {
        DirAndFile = 0,
        Dir = 1,
        File = 2,
    }
}
