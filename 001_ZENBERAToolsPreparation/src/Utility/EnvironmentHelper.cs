/*
 * Settings of the program, read from appSettings in App.config each time they are asked for.
 */
using System.Configuration;

namespace ZENBERA.Tools.Preparation.Utility
{
    public static class EnvironmentHelper
    {
        public static bool LogEnable
        {
            get { return string.Equals(ConfigurationManager.AppSettings["LogEnable"], "true", System.StringComparison.OrdinalIgnoreCase); }
        }
    }
}
