/*
 * Pairs an item with an occurrence count that starts at 1. Only code in this assembly can change
 * the count, through its internal setter.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model.Manual.Synthetic
{
    /// <summary> Represents a counter for a generic object type. </summary>
    [DataContract]
    public class ObjectCount<TClass>
    {
        [DataMember(Name = "item")]
        public TClass Item { get; private set; }

        [DataMember(Name = "count")]
        public int Count { get; internal set; }

        public ObjectCount(TClass obj)
        {
            Item = obj;
            Count = 1;
        }
    }
}
