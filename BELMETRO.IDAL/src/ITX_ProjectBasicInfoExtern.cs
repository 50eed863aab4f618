namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_ProjectBasicInfoExtern
    /// </summary>
    public interface ITX_ProjectBasicInfoExtern
    {
    }
}
