/*
 * Holds shared string constants: the local host name, a flag name, two database file extensions
 * and the LocalDB data source.
 */
namespace VALNEVIK.Huxley.Core.Constants
{
    public static class StringConstants
    {
        public const string LocalHostName = "localhost";
        public const string SuperRateChangeCheck2015FlagName = "2015SuperRateChangeCheck";
        public const string SQLCeFileExtension = ".myox";
        public const string SQLExpressLocalDbFileExtension = ".mdf";
        public const string SQLExpressLocalDbDataSource = @"(LocalDb)\MSSQLLocalDB";
    }
}
