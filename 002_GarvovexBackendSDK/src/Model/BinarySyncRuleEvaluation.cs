/*
 * Records whether sync is allowed for one entity, as a repository root object with audit fields,
 * serialized as a data contract. Equals and GetHashCode add EntityID and IsSyncAllowed to the base
 * comparison. The GetDiff overloads list each member that differs; the public one starts from an
 * empty diff with no prefix.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class BinarySyncRuleEvaluation : AbstractRepositoryRootObject
    {
        #region General

        /// <summary>
        /// Only ID is marked [InCondensed], matching BinarySyncRuleEvaluationCondensed, which
        /// declares ID alone.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "id")] public override Guid ID { get; set; }
        [DataMember(Name = "createdDate")] public override DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")] public override DateTime ModifiedDate { get; set; }
        [DataMember(Name = "modifiedByUserName")] public override string ModifiedByUserName { get; set; }

        #endregion

        [DataMember(Name = "entityID")] public Guid EntityID { get; set; }
        [DataMember(Name = "isSyncAllowed")] public bool IsSyncAllowed { get; set; }


        /// <summary>
        /// EntityID is not set and stays Guid.Empty. IsSyncAllowed starts false, so a new
        /// evaluation reports sync as not allowed until it is set.
        /// </summary>
        public BinarySyncRuleEvaluation()
        {
            ID = Guid.Empty;
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            IsSyncAllowed = false;
        }

        #region Equals and GetHashCode implementation

        public override bool Equals(object obj)
        {
            var other = obj as BinarySyncRuleEvaluation;
            return other != null && base.Equals(other) && EntityID.Equals(other.EntityID) &&
                   IsSyncAllowed.Equals(other.IsSyncAllowed);
        }

        public override int GetHashCode()
        {
            // The hashes of EntityID and IsSyncAllowed are each multiplied by 397 and XORed into
            // the base hash. A bool hashes to 1 for true and 0 for false, so false adds nothing.
            return base.GetHashCode() ^ EntityID.GetHashCode() * 397 ^
                   IsSyncAllowed.GetHashCode() * 397;
        }

        #endregion

        public static ModelObjectDiff GetDiff(BinarySyncRuleEvaluation x1, BinarySyncRuleEvaluation x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Compares ID and the audit fields directly, then EntityID and IsSyncAllowed. A flipped
        /// flag gives the key propertyNamePath plus IsSyncAllowed, with a
        /// PropertyValues&lt;bool&gt; holding x1's value first.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath,
            BinarySyncRuleEvaluation x1, BinarySyncRuleEvaluation x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!x1.EntityID.Equals(x2.EntityID))
                diff.Add(propertyNamePath + "EntityID", new PropertyValues<Guid>(x1.EntityID, x2.EntityID));
            if (!x1.IsSyncAllowed.Equals(x2.IsSyncAllowed))
                diff.Add(propertyNamePath + "IsSyncAllowed", new PropertyValues<bool>(x1.IsSyncAllowed, x2.IsSyncAllowed));
            return diff;
        }
    }
}
