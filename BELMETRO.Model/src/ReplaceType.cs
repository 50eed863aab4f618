/*
 * Numbers six find or replace modes in sequence from 0 to 5.
 */
namespace BELMETRO.Model
{
    public enum ReplaceType
    {
        FindNext = 0,
        ReplaceNormal = 1,
        ReplaceCurrentSheet = 2,
        ReplaceCurrentFile = 3,
        ReplaceDir = 4,
        ReplaceAll = 5
    }
}
