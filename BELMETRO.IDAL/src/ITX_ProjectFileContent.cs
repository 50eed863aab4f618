namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_ProjectFileContent
    /// </summary>
    public interface ITX_ProjectFileContent
    {
    }
}
