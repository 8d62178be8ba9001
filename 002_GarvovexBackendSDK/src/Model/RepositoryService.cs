/*
 * Defines the full repository-service model as a data contract whose members serialize under
 * camel-case names, together with value equality, a matching hash and a property-by-property diff.
 * Equals, GetHashCode and GetDiff treat the two lists as sets keyed by ID, so element order does
 * not matter. All three reduce the server node configuration to its ID alone. GetDiff writes into
 * a shared ModelObjectDiff under dotted path keys and hands the Settings subtree to
 * RepositoryServiceSettings.GetDiff with a "Settings." prefix, so one diff object collects changes
 * from every level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK;
using Garvovex.Backend.SDK.Model;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;
using Garvovex.Backend.SDK.Model.Common;
 
namespace Garvovex.Backend.SDK.Model {
    [DataContract]
    public class RepositoryService : AbstractRepositoryRootObject {

        #region Properties

        /// <summary>
        /// Marked for the condensed form; RepositoryServiceCondensed carries only this ID.
        /// </summary>
        [DataMember(Name = "id")]
        [InCondensedAttribute]
        public override Guid ID { get; set; }
        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }
        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }
        [DataMember(Name = "customProperties")]
        public List<CustomPropertyValue> CustomProperties { get; set; }
        [DataMember(Name = "serverNodeConfiguration")]
        public ServerNodeConfiguration ServerNodeConfiguration { get; set; }
        [DataMember(Name = "settings")]
        public RepositoryServiceSettings Settings { get; set; }
        [DataMember(Name = "tags")]
        public List<Tag> Tags { get; set; }

        #endregion



        #region Constructors

        /// <summary>
        /// ServerNodeConfiguration is left null, while the lists and Settings start as empty,
        /// non-null objects. A fresh instance compared with one that has a configuration is
        /// therefore unequal, and GetDiff reports ServerNodeConfiguration.IsNull for the pair.
        /// </summary>
        public RepositoryService ( ) {
            ID = default( Guid );
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            CustomProperties = new List<CustomPropertyValue>();
            Settings = new RepositoryServiceSettings();
            Tags = new List<Tag>();
        }
        
        #endregion



        #region Equals & GetHashCode
        /// <summary>
        /// The base comparison runs first, then each member. Custom properties must match
        /// one-to-one by ID with equal values, but tags need only the same count and ID set, not
        /// equal contents. If this Settings is non-null and the other's is null,
        /// RepositoryServiceSettings.Equals returns false because its cast yields null.
        /// </summary>
        public override bool Equals(object obj) {
            var that = obj as RepositoryService;

            return that != null &&
                   base.Equals(that) &&
                   (CustomProperties == null ? that.CustomProperties == null : ( that.CustomProperties != null && CustomProperties.Count == that.CustomProperties.Count && CustomProperties.FullOuterJoin(that.CustomProperties, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right) ))) &&
                   (ServerNodeConfiguration == null ? that.ServerNodeConfiguration == null : that.ServerNodeConfiguration != null && ServerNodeConfiguration.ID.Equals( that.ServerNodeConfiguration.ID )) &&
                   (Settings == null ? that.Settings == null : Settings.Equals( that.Settings )) &&
                   (Tags == null ? that.Tags == null : ( that.Tags != null && Tags.Count == that.Tags.Count && Tags.FullOuterJoin(that.Tags, y => y.ID).All(y => y.Left != null && y.Right != null ))) &&

                    true;
        }


        /// <summary>
        /// Because * binds tighter than ^, each member hash is multiplied by 397 before the XOR.
        /// List elements are folded with XOR, which ignores order, so the same items in a different
        /// order hash alike, as Equals requires. Only tag IDs and the configuration ID enter the
        /// hash, mirroring what Equals compares.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode()
                    ^
                   (CustomProperties == null ? 0 : CustomProperties.Aggregate( 0, (y,z) => y ^ z.GetHashCode() * 397)) ^
                   (ServerNodeConfiguration == null ? 0 : ServerNodeConfiguration.ID.GetHashCode()) * 397 ^
                   (Settings == null ? 0 : Settings.GetHashCode()) * 397 ^
                   (Tags == null ? 0 : Tags.Aggregate( 0, (y,z) => y ^ z.ID.GetHashCode() * 397)) ^

                    0;
        }
        #endregion


        #region GetDiff
        /// <summary>
        /// Starts a new diff with an empty path prefix, so keys come out as bare names such as
        /// ModifiedDate or Settings.AppImportFolder.
        /// </summary>
        public static ModelObjectDiff GetDiff(RepositoryService x1, RepositoryService x2) {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// Both arguments must be non-null, since they are dereferenced without a check. Each
        /// differing member adds one entry keyed by propertyNamePath plus the member name, holding
        /// the x1 value first and the x2 value second.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, RepositoryService x1, RepositoryService x2) {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>( x1.ID, x2.ID ));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>( x1.CreatedDate, x2.CreatedDate ));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>( x1.ModifiedDate, x2.ModifiedDate ));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals( x2.ModifiedByUserName ))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>( x1.ModifiedByUserName, x2.ModifiedByUserName ));
            if (x1.CustomProperties != null && x2.CustomProperties == null || x1.CustomProperties == null && x2.CustomProperties != null) diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
            if (x1.CustomProperties != null && x2.CustomProperties != null) {
                // Each group's key says whether an ID was found on both sides. Matched pairs
                // recurse with a prefix holding the ID, while all unmatched ones collapse into one
                // DiffCount entry. For example, x1 IDs {A,B} and x2 IDs {B,C} recurse for B and
                // add DiffCount (1,1).
                foreach (var matchLists in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => x.Left != null && x.Right != null)) {
                    if (matchLists.Key) matchLists.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right ));
                    else                diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(matchLists.Count(m => m.Left != null), matchLists.Count(m => m.Right != null)));
                }
            }
            // A change in null state is reported on its own. The else branch compares IDs only
            // when both configurations exist, and no other configuration member is examined.
            if (x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration == null || x1.ServerNodeConfiguration == null && x2.ServerNodeConfiguration != null) diff.Add(propertyNamePath + "ServerNodeConfiguration.IsNull", new PropertyValues<bool>(x1.ServerNodeConfiguration == null, x2.ServerNodeConfiguration == null));
            else if (x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration != null && !x1.ServerNodeConfiguration.ID.Equals(x2.ServerNodeConfiguration.ID)) diff.Add(propertyNamePath + "ServerNodeConfiguration.ID", new PropertyValues<Guid>( x1.ServerNodeConfiguration.ID, x2.ServerNodeConfiguration.ID ));
            if (x1.Settings != null && x2.Settings == null || x1.Settings == null && x2.Settings != null) diff.Add(propertyNamePath + "Settings.IsNull", new PropertyValues<bool>(x1.Settings == null, x2.Settings == null));
            // Called only when both sides are present.
            if (x1.Settings != null && x2.Settings != null) RepositoryServiceSettings.GetDiff(diff, propertyNamePath + "Settings.", x1.Settings, x2.Settings);
            if (x1.Tags != null && x2.Tags == null || x1.Tags == null && x2.Tags != null) diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
            if (x1.Tags != null && x2.Tags != null) {
                // Only IDs present on one side count here. Tags that share an ID but differ in
                // content produce no entry, matching Equals.
                var matchLists = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
                if (matchLists.Count > 0) diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(matchLists.Count(m => m.Left != null), matchLists.Count(m => m.Right != null)));
            }

            return diff;
        }
        #endregion


    }
}
