/*
 * Holds one GUID, the row shape for queries selecting only ID.
 */
using System;

namespace TelsaRex.Util.Diagnostics.Models
{
    public class Ids
    {
        public Guid ID { get; set; }
    }
}
