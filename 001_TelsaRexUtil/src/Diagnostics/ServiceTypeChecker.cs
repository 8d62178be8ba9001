/*
 * Reports, per host, how many service status rows exist for each enabled service type. The query
 * joins status rows to node configurations, marks a group active when the node's matching enable
 * flag is set (type 1 always counts), and counts rows per name, host and type. Active rows are
 * grouped by host and written as a titled block, then logged and returned.
 */
using Npgsql;

using TelsaRex.Util.Diagnostics.Models;

using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TelsaRex.Util.Diagnostics
{
    public class ServiceTypeChecker
    {
        public static List<string> Execute(NpgsqlConnection connection, string path)
        {
            List<string> log = new List<string>();
            Logger logger = Logger.InstanceNewFile(path, "ServiceTypeChecker_");
            // The enable flags are in GROUP BY so the CASE can read them; the aliases are named
            // after the model's properties.
            IList<ServerNodeServiceType> result = DatabaseManager.SelectByType<ServerNodeServiceType>(connection,
                @"Select
                    SNC.""Name"", SNC.""HostName"",
                    SS.""ServiceType"",
                    case 
                        WHEN SS.""ServiceType"" = 0 and SNC.""ProxyEnabled"" THEN true
                        WHEN SS.""ServiceType"" = 1 THEN true
                        WHEN SS.""ServiceType"" = 2 and SNC.""SchedulerEnabled"" THEN true
                        WHEN SS.""ServiceType"" = 3 and SNC.""EngineEnabled"" THEN true
                        WHEN SS.""ServiceType"" = 5 and SNC.""PrintingEnabled"" THEN true
                        ELSE false
                    END as Status
                    ,Count(*) as NumberOfServiceTypes 
                from ""ServiceStatus"" SS 
                Inner Join ""ServerNodeConfigurations"" SNC on SS.""ServerNodeConfiguration_ID"" = SNC.""ID""
                GROUP BY SNC.""Name"", SNC.""HostName"", SS.""ServiceType"" , SNC.""ProxyEnabled"", SNC.""SchedulerEnabled"", SNC.""EngineEnabled"", SNC.""PrintingEnabled""");

            // Rows are grouped by host name only, so nodes sharing a host merge into one block
            // headed by the first row's Name.
            foreach (var servicesGroup in result.Where(x => x.Status).GroupBy(x => x.HostName))
            {
                ServerNodeServiceType info = servicesGroup.First();
                log.Add($"Service types on {info.Name} with host name {info.HostName}");
                log.Add("===============================================================");
                // Ordering is alphabetical by name, so Engine comes before Proxy, Repository and
                // Scheduler.
                foreach (var service in servicesGroup.OrderBy(x => x.ServiceTypeName))
                {
                    log.Add($"{service.ServiceTypeName} occurs {service.NumberOfServiceTypes} times");
                }
                // A blank line separates one host's block from the next.
                log.Add("");
            }
            log.ForEach(x => logger.Log(false, x, false));
            return log;
        }
    }
}
