/*
 * Tests TCP reachability of every server node host read from the database across a fixed port
 * list, then of the database connection's own host and port. Each attempt yields one result line.
 * All lines are written to a new log file and returned in probe order.
 */
using Npgsql;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace TelsaRex.Util.Diagnostics
{
    public static class ConnectionChecker
    {
        public static List<string> Execute(NpgsqlConnection connection, bool deleteColumnExists, string path)
        {
            List<string> log = new List<string>();
            Logger logger = Logger.InstanceNewFile(path, "ConnectionChecker_");

            // When deleteColumnExists is true, only rows whose Deleted flag is false are read;
            // WHERE 1 = 1 lets that optional clause start with AND.
            List<DatabaseManager.Row> serverNodes = DatabaseManager.Select(connection,
                "Select \"HostName\" from \"ServerNodeConfigurations\" WHERE 1 = 1 " + ((deleteColumnExists) ? " AND \"Deleted\" = false" : ""));

            List<int> ports = new List<int> { 80, 443, 4239, 4242, 4243, 4244, 4248, 4444, 4747, 4748, 4899, 4900, 4949, 4545, 5050, 5151, 5050, 9028 };
            for (int i = 0; i < serverNodes.Count; i++)
            {
                foreach (int port in ports)
                {
                    // The host name is the first property of each row, the query's only column.
                    log.Add(PingHost(serverNodes[i].PropertyList[0].Value as string, port));
                }
            }
            log.Add(PingHost(connection.Host, connection.Port));

            log.ForEach(x => logger.Log(false, x, false));
            return log;
        }

        public static string PingHost(string hostUri, int portNumber)
        {
            try
            {
                // Constructing the client opens the connection, so resolve or connect failures
                // surface as exceptions.
                TcpClient client = new TcpClient(hostUri, portNumber);
                return $"{hostUri} with port {portNumber} is responding.";
            }
            catch (Exception e)
            {
                return $"Error pinging host:'{hostUri}:{portNumber}' Exception message: {e.Message}";
            }
        }
    }
}
