/*
 * Reads PART_LOGGING_LEVEL from appSettings as an int; a missing or non-numeric value throws.
 */
using System.Configuration;

namespace Node.Core.Biz.Objects
{
    public class SystemConfiguration
    {
        public int GetLoggingLevel(string part)
        {
            return int.Parse(ConfigurationManager.AppSettings[part.ToUpper() + "_LOGGING_LEVEL"]);
        }
    }
}
