/*
 * Holds a server node's host name, ID and untyped occurrence count.
 */
using System;

namespace TelsaRex.Util.Diagnostics.Models
{
	public class ServerNodes
    {
		public string HostName { get; set; }
		public Guid ID { get; set; }
		public object NumberOfOccurances { get; set; }
    }
}
