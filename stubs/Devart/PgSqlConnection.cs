// Stand-in for the Devart.Data.PostgreSql provider (not served by any registry): the connection,
// command and exception that the test support library calls, handed on to Npgsql. The connection
// string takes Devart's keys (host, database, user, password, port).
using System;
using System.Collections.Generic;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlConnection
    {
        /// <summary> Devart's key names that Npgsql spells otherwise; other keys pass unchanged. </summary>
        private static readonly Dictionary<string, string> NpgsqlKeys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "user", "Username" }
        };

        public PgSqlConnection(string connectionString)
        {
            var devart = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Settings = new NpgsqlConnectionStringBuilder();
            foreach (string key in devart.Keys)
                Settings[NpgsqlKeys.TryGetValue(key, out var npgsqlKey) ? npgsqlKey : key] = devart[key];
            Npgsql = new NpgsqlConnection(Settings.ConnectionString);
        }

        internal NpgsqlConnectionStringBuilder Settings { get; }

        internal NpgsqlConnection Npgsql { get; }

        public void Open()
        {
            PgSqlException.Translate(() => { Npgsql.Open(); return 0; });
        }

        public void Close()
        {
            Npgsql.Close();
        }
    }

    public class PgSqlCommand
    {
        private readonly string _commandText;

        public PgSqlCommand(string commandText, PgSqlConnection connection)
        {
            _commandText = commandText;
            Connection = connection;
        }

        public PgSqlConnection Connection { get; set; }

        public int ExecuteNonQuery()
        {
            return PgSqlException.Translate(() => Create().ExecuteNonQuery());
        }

        /// <summary> Npgsql's reader: Read, GetString, GetGuid and Close as the callers use them. </summary>
        public DbDataReader ExecuteReader()
        {
            return PgSqlException.Translate(() => Create().ExecuteReader());
        }

        private NpgsqlCommand Create()
        {
            return new NpgsqlCommand(_commandText, Connection.Npgsql);
        }
    }

    public class PgSqlException : DbException
    {
        public PgSqlException(string message, Exception innerException = null) : base(message, innerException)
        {
        }

        internal static T Translate<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (NpgsqlException e)
            {
                throw new PgSqlException(e.Message, e);
            }
        }
    }
}
