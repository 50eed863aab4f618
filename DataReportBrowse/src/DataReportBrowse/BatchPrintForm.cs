namespace DataReportBrowse
{
    /// <summary>
    /// 批量打印
    /// </summary>
    public static class BatchPrintForm
    {
        /// <summary>
        /// 无参数的委托，用于在控件的线程上执行
        /// </summary>
        public delegate void Action();
    }
}
