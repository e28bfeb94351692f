/*
 * Exercises DatabaseAccessBlockManager against a live PostgreSQL database. The constructor creates
 * three small SQL functions once per process, and each test calls them as stored procedures
 * through the reader, scalar, non-query and caller-connection paths. Results must come back as
 * rows, as first-column values, and as output parameters filled from the first row; failures must
 * surface as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.DataAccess;
using Xunit;

/// <summary>
/// Stored-procedure calls of 007's DatabaseAccessBlockManager going to PostgreSQL and back, on small test_*
/// functions created here (the calling convention the database/ functions follow).
/// </summary>
public class DatabaseAccessBlockManagerTests
{
    private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=sbcc;Username=sbcc;Password=sbcc";
    /// <summary>
    /// Guards s_created: xUnit builds a new instance for every test, and these statics make sure
    /// the functions are created only once per process.
    /// </summary>
    private static readonly object s_setupLock = new object();
    private static bool s_created;

    public DatabaseAccessBlockManagerTests()
    {
        lock (s_setupLock)
        {
            if (s_created) return;
            // Uses the literal connection string; most tests below reach the database by name and
            // rely on these functions being found there.
            DatabaseAccessBlockManager manager = new DatabaseAccessBlockManager(ConnectionString, true, true, 30);
            // Creates all three functions in one batch. The agents function returns groupId rows
            // with Extension 200+g and a Supervisor only for g = 1. The add function returns a sum
            // and a product. The pid function returns the server process id of the connection.
            manager.ExecuteDataSet(
                "CREATE OR REPLACE FUNCTION test_standins_agents(\"groupId\" integer) " +
                "RETURNS TABLE(\"AgentName\" text, \"Extension\" integer, \"Supervisor\" text) LANGUAGE sql AS $$ " +
                "SELECT 'agent' || g, 200 + g, CASE WHEN g = 1 THEN 'sup' END FROM generate_series(1, \"groupId\") g $$;" +
                "CREATE OR REPLACE FUNCTION test_standins_add(\"a\" integer, \"b\" integer) " +
                "RETURNS TABLE(\"Total\" integer, \"Product\" integer) LANGUAGE sql AS $$ SELECT \"a\" + \"b\", \"a\" * \"b\" $$;" +
                "CREATE OR REPLACE FUNCTION test_standins_pid() RETURNS integer LANGUAGE sql AS $$ SELECT pg_backend_pid() $$;");
            // Set only after the batch succeeds, so a failed creation is tried again by the next
            // test.
            s_created = true;
        }
    }

    [Fact]
    public void ReaderReturnsTheFunctionsRowsAndNullsMapToDefaults()
    {
        DatabaseAccessBlockManager manager = new DatabaseAccessBlockManager("CallData ConnectionString");
        List<string> rows = new List<string>();
        // The parameter is named @groupId while the function's parameter is groupId; the test
        // shows that the leading @ is accepted.
        using (IDataReader reader = manager.ExecuteReader("test_standins_agents",
            new[] { new DatabaseSPParameter("@groupId", DbType.Int32, ParameterDirection.Input, 3) }))
        {
            while (reader.Read())
            {
                rows.Add((string)DatabaseAccessUtility.GetValue(typeof(string), reader["AgentName"]) + "/" +
                         (int)DatabaseAccessUtility.GetValue(typeof(int), reader["Extension"]) + "/" +
                         (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Supervisor"]));
            }
        }
        // A groupId of 3 gives three rows; the null Supervisor of rows 2 and 3 is mapped by
        // GetValue and concatenates as an empty segment.
        Assert.Equal(new[] { "agent1/201/sup", "agent2/202/", "agent3/203/" }, rows);
    }

    [Fact]
    public void ScalarAndOutputParametersComeBackFromTheFirstRow()
    {
        DatabaseAccessBlockManager manager = new DatabaseAccessBlockManager("CallData ConnectionString");
        DatabaseSPParameter[] parameters =
        {
            new DatabaseSPParameter("a", DbType.Int32, ParameterDirection.Input, 6),
            new DatabaseSPParameter("b", DbType.Int32, ParameterDirection.Input, 7),
            new DatabaseSPParameter("@Product", DbType.Int32, ParameterDirection.Output, 4, null)
        };

        // The scalar is the first column of the first row: 6 + 7 = 13.
        Assert.Equal(13, manager.ExecuteScalar("test_standins_add", parameters));

        manager.ExecuteNonQuery("test_standins_add", parameters);
        // The output parameter @Product is filled from the Product column of the first row: 6 * 7
        // = 42.
        Assert.Equal(42, parameters[2].Value);
    }

    [Fact]
    public void CommandOnTheCallersConnectionRunsOnThatConnection()
    {
        DatabaseAccessBlockManager manager = new DatabaseAccessBlockManager(ConnectionString, true, true, 30);
        using (DbConnection connection = manager.CreateConnection())
        {
            connection.Open();
            // Both commands are bound to the caller's open connection, so they report the same
            // backend pid; the name-only call opens its own connection and gets a different pid,
            // and the caller's connection stays open afterwards.
            DbCommand first = manager.GetStoredProcCommand("test_standins_pid", connection);
            DbCommand second = manager.GetStoredProcCommand("test_standins_pid", connection);
            object pid = manager.ExecuteScalar(first);

            Assert.Equal(pid, manager.ExecuteScalar(second));
            Assert.NotEqual(pid, manager.ExecuteScalar("test_standins_pid", null));
            Assert.Equal(ConnectionState.Open, connection.State);
        }
    }

    [Fact]
    public void FailuresReachTheCaller()
    {
        DatabaseAccessBlockManager manager = new DatabaseAccessBlockManager("CallData ConnectionString", true);

        // An empty procedure name is refused before any database call; an unknown function, a
        // missing argument b and an unknown connection name each throw.
        Assert.Throws<ArgumentNullException>(() => manager.ExecuteNonQuery("", null));
        Assert.ThrowsAny<DbException>(() => manager.ExecuteNonQuery("test_standins_missing", null));
        Assert.ThrowsAny<DbException>(() => manager.ExecuteScalar("test_standins_add",
            new[] { new DatabaseSPParameter("a", DbType.Int32, ParameterDirection.Input, 1) }));
        Assert.ThrowsAny<Exception>(() => new DatabaseAccessBlockManager("No Such ConnectionString").ExecuteScalar("test_standins_pid", null));
    }
}
