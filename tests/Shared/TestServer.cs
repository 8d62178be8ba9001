using System;
using Npgsql;

/// <summary>
/// The PostgreSQL server of the database tests: TEST_PGHOST, TEST_PGPORT and TEST_PGPASSWORD
/// (user postgres), as .ci/run exports them.
/// </summary>
internal static class TestServer
{
    public static string Host => Setting("TEST_PGHOST");

    public static string Port => Setting("TEST_PGPORT");

    public static string Password => Setting("TEST_PGPASSWORD");

    public static string ConnectionString(string database) => $"Host={Host};Port={Port};Username=postgres;Password={Password};Database={database};Pooling=false";

    /// <summary> Runs one statement with its values as @p0, @p1, ...; gives the first value it returns. </summary>
    public static object Sql(string database, string sql, params object[] values)
    {
        using (var connection = new NpgsqlConnection(ConnectionString(database)))
        using (var command = new NpgsqlCommand(sql, connection))
        {
            connection.Open();
            for (var i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i]);
            return command.ExecuteScalar();
        }
    }

    private static string Setting(string name) => Environment.GetEnvironmentVariable(name) ?? throw new InvalidOperationException(
        "The database tests need a PostgreSQL server: set TEST_PGHOST, TEST_PGPORT and TEST_PGPASSWORD (user postgres), as .ci/run does.");
}
