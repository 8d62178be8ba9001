/*
 * Extension methods compare repository objects and stamp one ModifiedDate through an object graph,
 * while DatabaseModifier reads and writes single columns of the repository's PostgreSQL database
 * directly. Each query derives its table name from a schema path by simple English pluralisation,
 * builds SQL text with embedded quotes doubled, and opens its own connection. Host, password and
 * port are read from PostgreSqlCommander's settable properties on every call, so changing them
 * there redirects both classes.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.ServiceProcess;
using static Garvovex.Backend.SDK.Interface.Repository;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.SDK.Model.Common;
using NUnit.Framework;
using Devart.Data.PostgreSql;

namespace Garvovex.Backend.Test.Support.Database
{
    public static class AbstractRepositoryObjectExtensions
    {
        public static bool Equivalent(this AbstractRepositoryObject @this, AbstractRepositoryObject that)
        {
            return Sense.ExtendedFramework.Extensions.GenericExtensions.Equivalent<AbstractRepositoryObject>(@this, that);
        }
        /// <summary>
        /// Every visited object gets the same timestamp, because now is fixed once and passed down.
        /// Properties are walked by their declared type, so a nested repository object behind a
        /// property typed object is not reached.
        /// </summary>
        public static void UpdateModifiedDateRecursively(this AbstractRepositoryObject @this, DateTime? now = null)
        {
            now = @now ?? DateTime.UtcNow;

            @this.ModifiedDate = now.Value;

            foreach (var property in @this.GetType().GetProperties())
            {
                var ownedType = property.PropertyType;
                var ownedValue = property.GetValue(@this);
                if (ownedValue == null)
                {
                    continue;
                }

                if (typeof(AbstractRepositoryObject).IsAssignableFrom(ownedType))
                {
                    // A null owned property or null collection is skipped above.
                    UpdateModifiedDateRecursively((AbstractRepositoryObject)ownedValue, now);
                }
                else if (typeof(IEnumerable<AbstractRepositoryObject>).IsAssignableFrom(ownedType))
                {
                    // IEnumerable<T> is covariant, so a property typed List<X>, with X a class
                    // derived from AbstractRepositoryObject, also matches here.
                    foreach (var ownedItemValue in (IEnumerable<AbstractRepositoryObject>)ownedValue)
                    {
                        UpdateModifiedDateRecursively(ownedItemValue, now);
                    }
                }
            }
        }
    }

    public class DatabaseModifier
    {
        private static string DBPASSWORD => PostgreSqlCommander.Password;
        private static string HOSTNAME => PostgreSqlCommander.HostName;
        private const string DBNAME = "QSR";
        private static string DBPORT => PostgreSqlCommander.Port;

        /// <summary>
        /// Returns true only when exactly one row changed. No match, several matches, or any
        /// exception (printed to the console) give false. For schemaPath "App", field "Name",
        /// newValue "O'Brien" and id "42" the query is UPDATE "Apps" SET "Name"  = 'O''Brien' WHERE
        /// "ID"='42'.
        /// </summary>
        public bool UpdateEntity(string id, string schemaPath, string field, string newValue)
        {
            var changeSuccess = false;

            var table = GetSQLPluralizedTableName(schemaPath);
            var query = "UPDATE \"" + EscapeIdentifier(table) + "\" SET \"" + EscapeIdentifier(field) + "\"  = '" + EscapeLiteral(newValue) + "' WHERE \"ID\"='" + EscapeLiteral(id) + "'";


            var connection = new PgSqlConnection(BuildConnectionString());
            var queryCommand = new PgSqlCommand(query, connection);

            try
            {
                queryCommand.Connection.Open();
                var commandResult = queryCommand.ExecuteNonQuery();
                queryCommand.Connection.Close();
                if (commandResult == 1)
                {
                    changeSuccess = true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return changeSuccess;
        }

        /// <summary>
        /// Reads only the first matching row. When there is no row or the value cannot be read as a
        /// string, the exception message is returned in place of a value. Failures opening the
        /// connection or running the query propagate instead.
        /// </summary>
        public string GetValueFromTableColumn(string schemaPath, string searchColumn, string searchString, string column)
        {
            var table = GetSQLPluralizedTableName(schemaPath);
            var query = "SELECT \"" + EscapeIdentifier(column) + "\" from \"" + EscapeIdentifier(table) + "\" WHERE \"" + EscapeIdentifier(searchColumn) + "\" = '" + EscapeLiteral(searchString) +"'";
            var connection = new PgSqlConnection(BuildConnectionString());
            var queryCommand = new PgSqlCommand(query, connection);

            queryCommand.Connection.Open();
            var queryReader = queryCommand.ExecuteReader();
            try
            {
                queryReader.Read();
                var value = queryReader.GetString(0);
                return value;
            }
            catch(Exception e)
            {
                return e.Message;
            }
            finally
            {
                queryReader.Close();
                queryCommand.Connection.Close();
            }
        }

        /// <summary>
        /// The parameter order differs from GetValueFromTableColumn. LIKE lets searchString carry %
        /// and _ wildcards: "Test%" returns the GUIDs of every row whose column starts with Test.
        /// No match gives an empty list, and a read error fails the running test.
        /// </summary>
        public List<Guid> SearchForGuidsInTable(string schemaPath, string searchString, string searchColumn, string column = "ID")
        {
            var table = GetSQLPluralizedTableName(schemaPath);
            var query = "SELECT \"" + EscapeIdentifier(column) + "\" from \"" + EscapeIdentifier(table) + "\" WHERE \"" + EscapeIdentifier(searchColumn) + "\" LIKE '" + EscapeLiteral(searchString) + "'";
            var connection = new PgSqlConnection(BuildConnectionString());
            var queryCommand = new PgSqlCommand(query, connection);

            queryCommand.Connection.Open();
            var queryReader = queryCommand.ExecuteReader();
            var guid = new List<Guid>();
            try
            {
                while (queryReader.Read())
                {
                    guid.Add(queryReader.GetGuid(0));
                }
            }
            catch (Exception e)
            {
                Assert.Fail("Failed to read from database. Exception " + e);
            }
            finally
            {
                queryReader.Close();
                queryCommand.Connection.Close();
            }

            return guid;
        }

        /// <summary>
        /// A null value stays null and then joins the query as empty text, giving ''.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value?.Replace("'", "''");
        }

        private static string EscapeIdentifier(string name)
        {
            return name?.Replace("\"", "\"\"");
        }

        /// <summary>
        /// The ending test ignores case: "Category" becomes "Categories", "Repo" becomes "Repoes",
        /// "App" becomes "Apps", and "Apps" is left as is.
        /// </summary>
        private static string GetSQLPluralizedTableName(string schemaPath)
        {
            if (schemaPath.EndsWith("y", true, CultureInfo.InvariantCulture))
            {
                return schemaPath.Substring(0, schemaPath.Length - 1) + "ies";
            }
            if (schemaPath.EndsWith("o", true, CultureInfo.InvariantCulture))
            {
                return schemaPath + "es";
            }
            return !schemaPath.EndsWith("s", true, CultureInfo.InvariantCulture) ? schemaPath + "s" : schemaPath;
        }

        /// <summary>
        /// Connects as "postgres" unless the local Windows service of this name is running; any
        /// state other than Running keeps the default. An unreadable service status from the system
        /// API is logged and rethrown.
        /// </summary>
        private static string BuildConnectionString()
        {
            var userName = "postgres";
            try
            {
                var sc = new ServiceController("Garvovex Sense Repository Database");
                if (sc.Status.Equals(ServiceControllerStatus.Running))
                {
                    userName = "qliksenserepository";
                }
            }
            catch (InvalidOperationException)
            {
                // If exception is thrown, that means the service is not installed
                // e.g.database is located on another machine => no impact to us, continue like nothing happened.
            }
            catch (Win32Exception e)
            {
                Console.WriteLine("Error when accessing the system API: {0}", e);
                throw;
            }

            return $"host={HOSTNAME};database={DBNAME};user={userName};password={DBPASSWORD};port={DBPORT}";
        }

    }
}
