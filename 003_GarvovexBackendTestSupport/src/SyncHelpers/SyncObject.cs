/*
 * Data-contract record of one synchronized entity: its serialized payload, type name, id,
 * timestamps and deletion flag, under camel-case member names.
 */
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.Test.Support.SyncHelpers
{
    [DataContract]
    public class SyncObject
    {
        [DataMember(Name = "serializedEntity")]
        public string SerializedEntity { get; set; }
        [DataMember(Name = "type")]
        public string Type { get; set; }
        [DataMember(Name = "id")]
        public Guid ID { get; set; }
        [DataMember(Name = "createdDate")]
        public DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [DataMember(Name = "deleted")]
        public bool Deleted { get; set; }

        /// <summary>
        /// DataContractSerializer does not run constructors when deserializing, so these empty and
        /// DateTime.MinValue defaults apply only to instances created in code.
        /// </summary>
        public SyncObject() {
            SerializedEntity = String.Empty;
            Type = String.Empty;
            ID = Guid.Empty;
            CreatedDate = DateTime.MinValue;
            ModifiedDate = DateTime.MinValue;
            Deleted = false;
        }
    }
}
