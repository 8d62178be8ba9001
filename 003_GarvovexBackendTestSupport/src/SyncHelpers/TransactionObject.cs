/*
 * Data contract for one transaction read from JSON, mapping camelCase names onto properties.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Garvovex.Backend.Test.Support.SyncHelpers
{
    [DataContract]
    public class TransactionObject
    {
        /// <summary>
        /// Fields missing from the JSON keep these empty or false defaults instead of null.
        /// </summary>
        public TransactionObject()
        {
            this.Creator = string.Empty;
            this.SyncOrigin = string.Empty;
            this.MinReqMark = false;
            SyncObjects = new List<SyncObject>();
        }

        [DataMember(Name = "creator")]
        public string Creator { get; set; }

        [DataMember(Name = "syncOrigin")]
        public string SyncOrigin { get; set; }

        [DataMember(Name = "minReqMark")]
        public bool MinReqMark { get; set; }

        [DataMember(Name = "syncObjects")]
        public List<SyncObject> SyncObjects { get; set; }
    }
}
