using System;
using System.Data.SQLite;
using System.IO;
using Fitness.DAL.SQLite.DbUtility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true, MaxParallelThreads = 1)]

namespace Fitness.Tests
{
    /// <summary>
    /// Gives each test a fresh database made from the shipped Fitness.sql, in the file the
    /// program's connection string names.
    /// </summary>
    internal static class TestDatabase
    {
        public static void Fresh()
        {
            SqlHelper.Connection.Close();
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fitness.db");
            File.Delete(file);
            string sql = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "Fitness.DAL.SQLite", "Fitness.sql"));
            using (var connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
