/*
 * Reads every server node configuration and turns each node into readable lines of name, id, host
 * and role flags, ending with a separator. Each line is logged to a new log file and also
 * returned.
 */
using Npgsql;
using Garvovex.Backend.SDK.Model;
using System.Collections.Generic;

namespace TelsaRex.Util.Diagnostics
{
	public static class GetSystemConfiguration
	{
		public static List<string> Execute(NpgsqlConnection connection, bool deletedColumnExists, string path)
		{
            var logger = Logger.InstanceNewFile(path, "SystemConfiguration_");

            // "Where 1 = 1" lets the optional Deleted filter be appended with AND either way. When
            // deletedColumnExists is false, deleted nodes are included too.
            var serverNodes = DatabaseManager.SelectByType<ServerNodeConfiguration>(connection, @"SELECT ""ID"", ""Name"", ""HostName"", ""IsCentral"", ""FailoverCandidate"", ""EngineEnabled"", ""ProxyEnabled"", ""SchedulerEnabled""
					FROM ""ServerNodeConfigurations"" 
				   Where 1 = 1 " + (deletedColumnExists ? @" AND ""Deleted"" = false" : ""));

			var systemConfiguration = new List<string>();

			foreach (var item in serverNodes)
			{
				systemConfiguration.Add("Name: " + item.Name);
				systemConfiguration.Add("ID: " + item.ID);
				systemConfiguration.Add("Hostname: " + item.HostName);
				systemConfiguration.Add("Is central: " + item.IsCentral);
				systemConfiguration.Add("Engine enabled: " + item.EngineEnabled);
				systemConfiguration.Add("Proxy enabled: " + item.ProxyEnabled);
				systemConfiguration.Add("Scheduler enabled: " + item.SchedulerEnabled);
				systemConfiguration.Add("Failover candidate: " + item.FailoverCandidate);
				// The dashed line and the blank entry after it set each node's block apart in the
				// log and the output.
				systemConfiguration.Add("-------------------------------------------------------------------------------");
				systemConfiguration.Add("");
			}

            systemConfiguration.ForEach(x => logger.Log(false, x));
            return systemConfiguration;
		}
	}
}
