using System.Configuration;

namespace BELMETRO.Common
{
    /// <summary>
    /// 读取配置文件appSettings节点
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// 得到appSettings中的整数值；缺少或不是整数时为0
        /// </summary>
        public static int GetConfigInt(string key)
        {
            int result;
            int.TryParse(ConfigurationManager.AppSettings[key], out result);
            return result;
        }
    }
}
