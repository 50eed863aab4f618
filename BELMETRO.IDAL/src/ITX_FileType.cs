namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_FileType
    /// </summary>
    public interface ITX_FileType
    {
    }
}
