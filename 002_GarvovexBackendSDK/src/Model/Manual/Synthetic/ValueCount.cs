/*
 * Pairs a string with an occurrence count that starts at 1. Only code in this assembly can change
 * the count, through its internal setter.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model.Manual.Synthetic
{
    /// <summary> Represents a string value with counter.  </summary>
    [DataContract]
    public class ValueCount
    {
        [DataMember(Name = "value")]
        public string Value { get; private set; }

        [DataMember(Name = "count")]
        public int Count { get; internal set; }

        public ValueCount(string value)
        {
            Value = value;
            Count = 1;
        }
    }
}
