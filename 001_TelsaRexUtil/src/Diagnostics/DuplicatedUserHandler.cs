/*
 * Finds live users that share a UserDirectory and UserId pair and merges such duplicates into one
 * account. GetAll logs each duplicate row to a new log file and returns the list. Merge takes
 * pairs of a kept id and a removed id. It repoints every foreign-key column that references Users
 * from the removed id to the kept id, then deletes the removed users. All updates go into one
 * DatabaseQuerySet, and the delete is added last, after every reference update.
 */
using Npgsql;
using Garvovex.Backend.SDK.Model;
using System;
using System.Collections.Generic;
using static TelsaRex.Util.DatabaseManager;

namespace TelsaRex.Util.Diagnostics
{
    public class DuplicatedUserHandler
    {
        #region SQL Queries

        /// <summary>
        /// The inner query groups live users by directory and user id and keeps only pairs with
        /// more than one row. The outer query then returns every live row for those pairs, sorted
        /// so that duplicates sit next to each other.
        /// </summary>
        private const string GetQueryString = @"SELECT ""ID"", ""UserDirectory"", ""UserId"", ""Name"", ""CreatedDate"", ""ModifiedDate""
  FROM ""Users""
 WHERE ""Deleted"" = false
   AND (""UserDirectory"", ""UserId"") IN 
       (SELECT ""UserDirectory"", ""UserId"" 
          FROM ""Users"" 
         WHERE ""Deleted"" = false 
         GROUP BY ""UserDirectory"", ""UserId""
        HAVING count(*) > 1)
  ORDER BY ""UserDirectory"", ""UserId"", ""Name""";

        /// <summary>
        /// Lists each foreign-key constraint in the public schema that refers to Users, with its
        /// referencing table and column. Matching position_in_unique_constraint to ordinal_position
        /// pairs each child column with its own parent column when a key has several columns.
        /// </summary>
        private const string GetForeignKeyQueryString = @"SELECT fk.constraint_name constraintname, child.table_name tablename, child.column_name columnname
       , parent.table_name foreignTableName, parent.column_name foreignColumnName
    FROM information_schema.referential_constraints fk 
         JOIN information_schema.key_column_usage AS child ON fk.constraint_name = child.constraint_name
         JOIN information_schema.key_column_usage AS parent ON fk.unique_constraint_name = parent.constraint_name
   WHERE fk.constraint_schema = 'public'
     AND child.position_in_unique_constraint = parent.ordinal_position
     AND parent.table_name = 'Users'
";
        /// <summary>
        /// The braced placeholders are filled by plain string replacement with names from the
        /// catalog query, because table and column names can't be bound as parameters. The ids are
        /// passed as parameters.
        /// </summary>
        private const string ReplaceUserIdQueryString = @"UPDATE ""{tablename}"" SET ""{columnname}"" = @newid WHERE ""{columnname}"" = @oldid";

        #endregion

        #region Public Methods

        public static List<User> GetAll(NpgsqlConnection connection, string path)
        {
            var logger = Logger.InstanceNewFile(path, "DuplicatedUsers_");

            // The result is cast to List so that ForEach can log each entry.
            var selectResult = (List<User>)SelectByType<User>(connection, GetQueryString);

            logger.Log(false, $"DuplicatedUsers_GetAll: Number of Users returned from the database: {selectResult.Count}");
            selectResult.ForEach(x => logger.Log(false, x.ToString()));

            return selectResult;
        }

        /// <summary>
        /// Keys of mergeDictionary are the ids to keep and values are the ids to remove. For
        /// example, {A: B} rewrites every referencing column from B to A and then deletes user B.
        /// </summary>
        public static void Merge(NpgsqlConnection connection, Dictionary<Guid, Guid> mergeDictionary)
        {
            var foreignKeyResult = SelectByType<ForeignKeyConstraint>(connection, GetForeignKeyQueryString);

            // Create a set of queries for each table where the foregin key exists
            var queryset = new DatabaseQuerySet();
            foreach (var item in foreignKeyResult)
            {
                // Create a query with the corresponding table and column
                var query = ReplaceUserIdQueryString.Replace("{tablename}", item.TableName).Replace("{columnname}", item.ColumnName);

                // For each key, value in the mergeDictionary we create a seperate parameter set
                // where the newId is the key and the oldId is the value
                var parameterSet = new QueryParameterSet();
                // The name order here must match the order of each value array below: newid first,
                // then oldid.
                parameterSet.NameSet.AddRange(new string[] { "newid", "oldid" });
                foreach (var mapping in mergeDictionary)
                {
                    // Adds one row of values for each mapping, in the same order as NameSet.
                    parameterSet.ValueSet.Add(new object[] { mapping.Key, mapping.Value });
                }
                queryset.Add(new DatabaseQuery(query, parameterSet));
            }

            // Add the final statement to delete the old user
            var finalQuery = @"DELETE FROM ""Users"" WHERE ""ID"" = @id";
            var finalParameterSet = new QueryParameterSet();
            finalParameterSet.NameSet.AddRange(new string[] { "id" });
            foreach (var item in mergeDictionary)
            {
                // Only the dictionary values, the removed ids, are deleted.
                finalParameterSet.ValueSet.Add(new object[] { item.Value });
            }
            queryset.Add(new DatabaseQuery(finalQuery, finalParameterSet));

            // Execute all queries
            var result = queryset.ExecuteNonQuery(connection);
            // A failed batch becomes an exception that carries the result's message and inner
            // exception.
            if (result != Util.PgOperationResult.Ok)
                throw new Exception(result.Message, result.GetException());
        }

        #endregion
    }
}
