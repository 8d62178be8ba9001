/*
 * Holds counted string values together with lists of added and removed strings. Values is null
 * when no list is passed in, while Removed and Added always start as empty lists.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model.Manual.Synthetic
{
    /// <summary> Represents a collection of collections of values. </summary>
    [DataContract]
    public class CustomPropertyListObject
    {
        [DataMember(Name = "values")]
        public List<ValueCount> Values { get; private set; }

        [DataMember(Name = "removed")]
        public List<string> Removed { get; set; }

        [DataMember(Name = "added")]
        public List<string> Added { get; set; }

        public CustomPropertyListObject(List<ValueCount> value = null)
        {
            Values = value;
            Removed = new List<string>();
            Added = new List<string>();
        }
    }
}
