/*
 * Condensed form of a sync rule evaluation that keeps only the ID, so equality, hashing and
 * diffing come down to the base class and the ID.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class BinarySyncRuleEvaluationCondensed : AbstractCondensedRepositoryRootObject
    {
        #region General

        [DataMember(Name = "id")] public override Guid ID { get; set; }

        #endregion


        public BinarySyncRuleEvaluationCondensed()
        {
            ID = Guid.Empty;
        }

        #region Equals and GetHashCode implementation

        public override bool Equals(object obj)
        {
            var other = obj as BinarySyncRuleEvaluationCondensed;
            // This class declares no members of its own beyond ID. Equality rests wholly on
            // base.Equals, and GetHashCode returns the base hash unchanged.
            return other != null && base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        public static ModelObjectDiff GetDiff(BinarySyncRuleEvaluationCondensed x1, BinarySyncRuleEvaluationCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Adds at most one entry, keyed propertyNamePath plus ID.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath,
            BinarySyncRuleEvaluationCondensed x1, BinarySyncRuleEvaluationCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            return diff;
        }
    }
}
