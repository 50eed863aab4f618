namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层SysManage
    /// </summary>
    public interface ISysManage
    {
    }
}
