using System.IO;
using Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace time.track.tests
{
    // A fresh SQLite database (through the SQL Server stand-in named in App.config) from the shipped schema.
    public static class TestDatabase
    {
        public static MainObject Db { get; } = new MainObject();

        public static void Create()
        {
            File.Delete("timetrack-tests.db");
            Db.ExecuteScalar(File.ReadAllText("Schema.sql"), false, true, false);
        }

        public static void Execute(string sql)
        {
            Db.ExecuteScalar(sql, false, true, false);
        }
    }
}
