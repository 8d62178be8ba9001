/*
 * Carries only the ID of a removed-rule record in condensed, serializable form; equality and
 * hashing are left wholly to the base class, and the diff can report nothing but an ID change.
 */
using Garvovex.Sense.Common.Types;
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class RemovedSystemRuleCondensed : AbstractCondensedRepositoryRootObject 
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        public RemovedSystemRuleCondensed()
        {
            ID = new Guid();
        }

        public override bool Equals(object obj) 
        {
            var other = obj as RemovedSystemRuleCondensed;
            
            return other != null && base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static ModelObjectDiff GetDiff(RemovedSystemRuleCondensed x1, RemovedSystemRuleCondensed x2) 
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Adds at most one entry, keyed propertyNamePath + "ID"; x1 and x2 must be non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, RemovedSystemRuleCondensed x1, RemovedSystemRuleCondensed x2) 
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            return diff;
        }
    }
}
