/*
 * Looks up an appSettings key in the file the current AppDomain names as its configuration file
 * and turns the value into an int, all in one static call.
 */
using System;
using System.Configuration;

namespace BELMETRO.Common
{
    /// <summary>
    /// 读取配置文件appSettings节点
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// 得到appSettings中的整数值；缺少或不是整数时为0。
        /// 直接打开程序的配置文件：在Mono上，一旦用过HttpRuntime.Cache，ConfigurationManager.AppSettings
        /// 就改读网站的配置，不再是程序的。
        /// </summary>
        public static int GetConfigInt(string key)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            KeyValueConfigurationElement setting = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings[key];
            int result;
            // TryParse accepts surrounding spaces and a sign, so " -42 " gives -42, while "3.5" or
            // "1,000" fails and result keeps 0.
            int.TryParse(setting == null ? null : setting.Value, out result);
            return result;
        }
    }
}
