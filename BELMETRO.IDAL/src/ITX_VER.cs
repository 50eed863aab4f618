namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_VER
    /// </summary>
    public interface ITX_VER
    {
    }
}
