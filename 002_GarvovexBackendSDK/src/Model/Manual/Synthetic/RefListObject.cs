/*
 * Holds counted repository object references together with the IDs that were added and removed.
 * Refs stays null when no list is passed in, while Removed and Added always start as empty lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model.Manual.Synthetic
{
    /// <summary> Represents a collection of collections of ID's.  </summary>
    [DataContract]
    public class RefListObject
    {
        [DataMember(Name = "refs")]
        public List<ObjectCount<Common.IRepositoryObject>> Refs { get; private set; }

        [DataMember(Name = "removed")]
        public List<Guid> Removed { get; set; }

        [DataMember(Name = "added")]
        public List<Guid> Added { get; set; }

        public RefListObject(List<ObjectCount<Common.IRepositoryObject>> obj = null)
        {
            Refs = obj;
            Removed = new List<Guid>();
            Added = new List<Guid>();
        }
    }
}
