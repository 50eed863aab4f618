namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_BasicInfoType
    /// </summary>
    public interface ITX_BasicInfoType
    {
    }
}
