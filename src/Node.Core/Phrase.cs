/*
 * Holds the process-wide logger path and level as mutable static fields.
 */
namespace Node.Core
{
    public class Phrase
    {
        public static string LoggerPath;
        public static int LoggerLevel;
    }
}
