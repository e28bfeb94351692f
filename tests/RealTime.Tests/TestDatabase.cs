using System;
using Npgsql;

// One class at a time: Mono 6.8 can crash when test threads load the same assemblies at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RealTime.Tests
{
    /// <summary>
    /// The shared database the service reads at its start: rows a test needs there are made through the
    /// product's own procedures where it has them, and deleted again by the test.
    /// </summary>
    internal static class TestDatabase
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=sbcc;Username=sbcc;Password=sbcc";

        internal static object Scalar(string sql, params object[] values)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                    }
                    return command.ExecuteScalar();
                }
            }
        }
    }
}
