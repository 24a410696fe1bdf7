using System;
using System.IO;
using Xunit;

// Context and DatabaseManager are process-wide singletons: test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuoteSys.Tests
{
    /// <summary>
    /// Points the program's data folder (LocalApplicationData, XDG_DATA_HOME under Mono) at a
    /// fresh temp folder before Context or DatabaseManager is first touched.
    /// </summary>
    public static class TestEnv
    {
        public static readonly string DataHome;

        static TestEnv()
        {
            DataHome = Path.Combine(Path.GetTempPath(), "quotesys-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataHome);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
        }

        public static string NewFile(string name)
        {
            string dir = Path.Combine(DataHome, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }
    }
}
