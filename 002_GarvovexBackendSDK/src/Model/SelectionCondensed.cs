/*
 * Carries only the ID of a selection record in condensed, serializable form; equality and hashing
 * defer wholly to the base class, and the diff can report nothing but an ID change.
 */
using Garvovex.Sense.Common.Types;
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class SelectionCondensed : AbstractCondensedRepositoryRootObject 
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        public SelectionCondensed()
        {
            ID = new Guid();
        }

        public override bool Equals(object obj) 
        {
            var other = obj as SelectionCondensed;
            
            return other != null && base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static ModelObjectDiff GetDiff(SelectionCondensed x1, SelectionCondensed x2) 
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Adds at most one entry, keyed propertyNamePath + "ID"; both arguments must be non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, SelectionCondensed x1, SelectionCondensed x2) 
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            return diff;
        }
    }
}
