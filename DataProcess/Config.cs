/*
 * Reads the Version entry from the application settings and returns an empty string instead of
 * null when the key is absent.
 */
using System.Configuration;

namespace DataProcess
{
    /// <summary>
    /// 程序配置(App.config)
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 程序版本(App.config的Version)
        /// </summary>
        public static string GetConfigVersion()
        {
            return ConfigurationManager.AppSettings["Version"] ?? "";
        }
    }
}
