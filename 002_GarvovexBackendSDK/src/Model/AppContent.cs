/*
 * Holds an app's static content record: its linked app, a list of static content references and
 * two size figures, on top of the repository root fields. Equals and GetHashCode compare the app
 * by ID and the references by their IDs regardless of list order. MaxFileSize and
 * RemainingLibrarySpace stay out of equality and diffing. GetDiff records field mismatches under
 * path-prefixed names and sums up reference changes as counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.Communication.ModelRules;
using Garvovex.Sense.ExtendedFramework.Extensions;
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class AppContent : AbstractRepositoryRootObject
    {
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override System.DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override System.DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        [DataMember(Name = "app")]
        public Model.App App { get; set; }

        [DataMember(Name = "references")]
        public List<Model.StaticContentReference> References { get; set; }

        /// <summary>
        /// Besides ID, MaxFileSize and RemainingLibrarySpace are the members marked InCondensed,
        /// matching AppContentCondensed.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "maxFileSize")]
        public long MaxFileSize { get; set; }

        [InCondensed]
        [DataMember(Name = "remainingLibrarySpace")]
        public long RemainingLibrarySpace { get; set; }


        public AppContent() 
        {
            this.ID = new Guid();
            this.CreatedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedByUserName = "";
            // References starts as an empty list rather than null, so a fresh object takes the
            // list-joining branch in Equals and GetDiff.
            this.References = new List<StaticContentReference>();
        }
                
        public override bool Equals(object obj)
        {
            // References match when both are null, or when both have the same count and the join
            // on ID leaves no item without a partner on the other side; list order plays no part.
            var castObj = obj as AppContent;
            return castObj != null
                && base.Equals(castObj)
            && (App == null ? castObj.App == null : castObj.App != null && App.ID.Equals(castObj.App.ID))
            && (References == null ? castObj.References == null : castObj.References != null && References.Count == castObj.References.Count && References.FullOuterJoin(castObj.References, y => y.ID).All(y => y.Left != null && y.Right != null))
            ;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();                
                hashCode = hashCode ^ (App != null ? App.ID.GetHashCode() : 0) * 397;
                // The fold XORs each reference ID hash times 397 into 0. This gives the same value
                // in any order and 0 for an empty list, in step with the order-free Equals.
                hashCode = hashCode ^ (References != null ? References.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0);
                return hashCode;
            }
        }

        public static ModelObjectDiff GetDiff(AppContent x1, AppContent x2)
        {
            // Starts from an empty prefix and a fresh diff; both arguments must be non-null.
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AppContent x1,
            AppContent x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add($"{propertyNamePath}ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add($"{propertyNamePath}CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add($"{propertyNamePath}ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add($"{propertyNamePath}ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
                     
            if (x1.App != null && x2.App == null || x1.App == null && x2.App != null)
                diff.Add($"{propertyNamePath}App.IsNull", new PropertyValues<bool>(x1.App == null, x2.App == null));
            else if (x1.App != null && x2.App != null && !x1.App.ID.Equals(x2.App.ID))
                diff.Add($"{propertyNamePath}App.ID", new PropertyValues<Guid>(x1.App.ID, x2.App.ID));
            
            // An IsNull entry marks a list present on one side only; when both lists exist, the
            // result is a count rather than entries per item.
            if (x1.References == null && x2.References != null || x1.References != null && x2.References == null)
                diff.Add($"{propertyNamePath}References.IsNull", new PropertyValues<bool>(x1.References == null, x2.References == null));
            else if (x1.References != null && x2.References != null)
            {
                // Only unmatched join pairs are kept. If x1 holds IDs A and B and x2 holds B and
                // C, then A and C remain, so DiffCount is (1, 1): items found only in x1, then
                // items found only in x2.
                var referencesJointPairs = x1.References.FullOuterJoin(x2.References, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
                if (referencesJointPairs.Count > 0)
                    diff.Add($"{propertyNamePath}References.DiffCount", new PropertyValues<int>(referencesJointPairs.Count(m => m.Left != null), referencesJointPairs.Count(m => m.Right != null)));
            }
            
            return diff;
        }
    }
}
