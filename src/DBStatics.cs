/*
 * Defines two shared string constants, each equal to its own name.
 */
namespace QuoteSys
{
    public static class DBStatics
    {
        public const string DEFAULT_COMPANY = "DEFAULT_COMPANY";
        public const string DEFAULT_SALESMAN = "DEFAULT_SALESMAN";
    }
}
