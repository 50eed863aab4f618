namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_TemplateFileDetail
    /// </summary>
    public interface ITX_TemplateFileDetail
    {
    }
}
