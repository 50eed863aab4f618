namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_user
    /// </summary>
    public interface ITX_user
    {
    }
}
