/*
 * Holds one grouped row per node and service type, with its count and enabled status, and turns
 * the numeric type code into a display name.
 */
using System.Collections.Generic;

namespace TelsaRex.Util.Diagnostics.Models
{
    class ServerNodeServiceType
    {
        static Dictionary<int, string> serviceTypeNames = new Dictionary<int, string>
        {
            {0, "Proxy" },
            {1, "Repository" },
            {2, "Scheduler" },
            {3, "Engine" },
            {5, "Printing" }
        };
        public string Name { get; set; }
        /// <summary>
        /// The long code is cast to int for lookup; a code missing from the table, such as 4, makes
        /// this getter throw KeyNotFoundException.
        /// </summary>
        public string ServiceTypeName { get { return serviceTypeNames[(int)ServiceType]; } }
        public string HostName { get; set; }
        public long ServiceType { get; set; }
        public long NumberOfServiceTypes { get; set; }
        public bool Status { get; set; }
    }
}
