/*
 * Models an app record as a data contract whose members serialize under the camel-case names given
 * in each DataMember attribute. The constructor fills strings with empty text, lists with new
 * empty lists and dates with DateTimeUtilities.SQLMinValue, leaving Owner and Stream null. Equals
 * and GetHashCode define value equality that treats Owner, Stream and Tags by ID only. GetDiff
 * walks the same members in a fixed order and appends one entry per differing property to a
 * ModelObjectDiff under a dotted path, so nested objects can be reported inside a parent's diff.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;
using System.Linq;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Only members marked DataMember take part in DataContract serialization, and the Name given
    /// there, not the property name, is the key used in the serialized form.
    /// </summary>
    [DataContract]
    public class App : AbstractRepositoryRootObject
    {
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        [DataMember(Name = "customProperties")]
        public List<CustomPropertyValue> CustomProperties { get; set; }

        [DataMember(Name = "owner")]
        public User Owner { get; set; }

        [InCondensed]
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [InCondensed]
        [DataMember(Name = "appId")]
        public string AppId { get; set; }

        [InCondensed]
        [DataMember(Name = "publishTime")]
        public DateTime PublishTime { get; set; }

        [InCondensed]
        [DataMember(Name = "published")]
        public bool Published { get; set; }

        [DataMember(Name = "tags")]
        public List<Tag> Tags { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [InCondensed]
        [DataMember(Name = "stream")]
        public Stream Stream { get; set; }

        [DataMember(Name = "fileSize")]
        public long FileSize { get; set; }

        [DataMember(Name = "lastReloadTime")]
        public DateTime LastReloadTime { get; set; }

        [DataMember(Name = "thumbnail")]
        public string Thumbnail { get; set; }

        [InCondensed]
        [DataMember(Name = "savedInProductVersion")]
        public string SavedInProductVersion { get; set; }

        [InCondensed]
        [DataMember(Name = "migrationHash")]
        public string MigrationHash { get; set; }

        [DataMember(Name = "dynamicColor")]
        public string DynamicColor { get; set; }

        [InCondensed]
        [DataMember(Name = "availabilityStatus")]
        public AppAvailabilityStatus AvailabilityStatus { get; set; }

        /// <summary>
        /// Gives every string and list a non-null value, so Equals, GetHashCode and GetDiff take
        /// their non-null branches for those members on a fresh object; Owner and Stream stay null,
        /// so their null-versus-set branches still matter.
        /// </summary>
        public App()
        {
            this.ID = Guid.Empty;
            this.CreatedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedByUserName = "";
            this.CustomProperties = new List<CustomPropertyValue>();
            this.Name = "";
            this.AppId = "";
            this.PublishTime = DateTimeUtilities.SQLMinValue;
            this.Published = false;
            this.Tags = new List<Tag>();
            this.Description = "";
            this.FileSize = 0;
            this.LastReloadTime = DateTimeUtilities.SQLMinValue;
            this.Thumbnail = "";
            this.SavedInProductVersion = "";
            this.MigrationHash = "";
            this.DynamicColor = "";
            this.AvailabilityStatus = AppAvailabilityStatus.NotApplicable;
        }

        #region Model Object Diff

        /// <summary>
        /// Two apps are equal only if base.Equals agrees and every member compared below matches;
        /// FileSize and AvailabilityStatus are not compared, and Owner and Stream count as equal
        /// when their IDs match, whatever their other data.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null argument or an object of another type makes the cast yield null, so the
            // method returns false rather than throwing.
            App i = obj as App;

            // CustomProperties are paired by ID and each pair must be fully equal, while Tags only
            // need the same set of IDs. Example: this app has tags with IDs A and B and the other
            // has B and C; the counts match at 2, but the join yields A without a right side, so
            // the result is false.
            return (i != null &&
                    base.Equals(i) &&
                    (this.CustomProperties == null ?
                            i.CustomProperties == null :
                            i.CustomProperties != null &&
                            this.CustomProperties.Count == i.CustomProperties.Count &&
                            this.CustomProperties.FullOuterJoin(i.CustomProperties, w => w.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right))) &&
                    (this.Owner == null ?
                            i.Owner == null :
                            i.Owner != null && this.Owner.ID.Equals(i.Owner.ID)) &&
                    (this.Name == null ?
                            i.Name == null :
                            this.Name.Equals(i.Name)) &&
                    (this.AppId == null ?
                            i.AppId == null :
                            this.AppId.Equals(i.AppId)) &&
                    this.PublishTime.Equals(i.PublishTime) &&
                    this.Published.Equals(i.Published) &&
                    (this.Tags == null ?
                            i.Tags == null :
                            i.Tags != null &&
                            this.Tags.Count == i.Tags.Count &&
                            this.Tags.FullOuterJoin(i.Tags, w => w.ID).All(y => y.Left != null && y.Right != null)) &&
                    (this.Description == null ?
                            i.Description == null :
                            this.Description.Equals(i.Description)) &&
                    (this.Stream == null ?
                            i.Stream == null :
                            i.Stream != null && this.Stream.ID.Equals(i.Stream.ID)) &&
                    this.LastReloadTime.Equals(i.LastReloadTime) &&
                    (this.Thumbnail == null ?
                            i.Thumbnail == null :
                            this.Thumbnail.Equals(i.Thumbnail)) &&
                    (this.SavedInProductVersion == null ?
                            i.SavedInProductVersion == null :
                            this.SavedInProductVersion.Equals(i.SavedInProductVersion)) &&
                    (this.MigrationHash == null ?
                            i.MigrationHash == null :
                            this.MigrationHash.Equals(i.MigrationHash)) &&
                    (this.DynamicColor == null ?
                            i.DynamicColor == null :
                            this.DynamicColor.Equals(i.DynamicColor)));
        }

        /// <summary>
        /// Combines member hashes with XOR after multiplying each by 397, using 0 for null members;
        /// list hashes are XOR-folded, so item order does not change the result, matching Equals,
        /// which pairs items by ID rather than position. Tags contribute only their IDs, and Owner
        /// and Stream only theirs, mirroring what Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                    (this.CustomProperties == null ? 0 : this.CustomProperties.Aggregate(0, (y, z) => y ^ (z.GetHashCode() * 397))) ^
                    (this.Owner == null ? 0 : (this.Owner.ID.GetHashCode()) * 397) ^
                    (this.Name == null ? 0 : (this.Name.GetHashCode()) * 397) ^
                    (this.AppId == null ? 0 : (this.AppId.GetHashCode()) * 397) ^
                    ((this.PublishTime.GetHashCode()) * 397) ^
                    ((this.Published.GetHashCode()) * 397) ^
                    (this.Tags == null ? 0 : this.Tags.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode() * 397))) ^
                    (this.Description == null ? 0 : (this.Description.GetHashCode()) * 397) ^
                    (this.Stream == null ? 0 : (this.Stream.ID.GetHashCode()) * 397) ^
                    ((this.LastReloadTime.GetHashCode()) * 397) ^
                    (this.Thumbnail == null ? 0 : (this.Thumbnail.GetHashCode()) * 397) ^
                    (this.SavedInProductVersion == null ? 0 : (this.SavedInProductVersion.GetHashCode() * 397)) ^
                    (this.MigrationHash == null ? 0 : (this.MigrationHash.GetHashCode() * 397)) ^
                    (this.DynamicColor == null ? 0 : (this.DynamicColor.GetHashCode() * 397));
        }

        /// <summary>
        /// Entry point for a top-level comparison: it starts an empty diff with no path prefix, so
        /// keys come out as bare names such as "Name" or "Owner.ID".
        /// </summary>
        public static ModelObjectDiff GetDiff(App x1, App x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Appends to the given diff and returns that same instance, so a parent object can pass
        /// its own diff and a prefix ending in a dot to nest this app's entries. Both apps must be
        /// non-null, since the first step reads x1.ID and x2.ID directly. FileSize and
        /// AvailabilityStatus are not examined.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, App x1, App x2)
        {
            // Unlike Equals, which leaves these members to base.Equals, the diff compares ID,
            // CreatedDate, ModifiedDate and ModifiedByUserName itself.
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            // A list that is null on exactly one side is recorded only as an IsNull flag pair; the
            // element comparison below is then skipped, because it needs both lists.
            if ((x1.CustomProperties == null && x2.CustomProperties != null) || (x1.CustomProperties != null && x2.CustomProperties == null))
                diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
            
            if (x1.CustomProperties != null && x2.CustomProperties != null)
            {
                // Pairs entries by ID and splits them into matched pairs (key false) and entries
                // present on only one side (key true).
                foreach (var match in from x in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID) group x by x.Left == null || x.Right == null)
                {
                    if (match.Key == false)
                    {
                        // Matched pairs recurse into CustomPropertyValue.GetDiff with a path such
                        // as "CustomProperties[<id>]." so each nested difference names the
                        // property it belongs to.
                        match.ToList().ForEach(m => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + m.Left.ID + "].", m.Left, m.Right));
                    }
                    else
                    {
                        // Unmatched entries are summarized, not itemized: the first count is
                        // entries found only in x1, the second entries found only in x2. Example:
                        // x1 holds IDs A and B and x2 holds B, C and D, giving DiffCount (1, 2),
                        // while B is diffed field by field.
                        diff.Add(propertyNamePath + "CustomProperties.DiffCount",
                            new PropertyValues<int>(
                                match.Count(m => m.Left != null),
                                match.Count(m => m.Right != null)));
                    }
                }
            }

            // Owner is compared by presence first and then by ID alone, so changes to other Owner
            // data produce no entry. The else keeps a null-versus-set Owner from also being
            // compared by ID, which would dereference null.
            if ((x1.Owner == null && x2.Owner != null) || (x1.Owner != null && x2.Owner == null))
                diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<bool>(x1.Owner == null, x2.Owner == null));
            else if (x1.Owner != null && x2.Owner != null && !x1.Owner.ID.Equals(x2.Owner.ID))
                diff.Add(propertyNamePath + "Owner.ID", new PropertyValues<Guid>(x1.Owner.ID, x2.Owner.ID));

            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));

            if (!(x1.AppId == null ? x2.AppId == null : x1.AppId.Equals(x2.AppId)))
                diff.Add(propertyNamePath + "AppId", new PropertyValues<string>(x1.AppId, x2.AppId));

            if (!x1.PublishTime.Equals(x2.PublishTime))
                diff.Add(propertyNamePath + "PublishTime", new PropertyValues<DateTime>(x1.PublishTime, x2.PublishTime));

            if (!x1.Published.Equals(x2.Published))
                diff.Add(propertyNamePath + "Published", new PropertyValues<bool>(x1.Published, x2.Published));

            if ((x1.Tags == null && x2.Tags != null) || (x1.Tags != null && x2.Tags == null))
                diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));

            // Tags, unlike custom properties, are never compared field by field; only IDs missing
            // on one side are counted, and no entry is added when the two ID sets match.
            if (x1.Tags != null && x2.Tags != null)
            {
                List<JoinPair<Tag, Tag>> joinList = (from x in x1.Tags.FullOuterJoin(x2.Tags, x => x.ID) where x.Left == null || x.Right == null select x).ToList();

                if (joinList.Count > 0)
                    diff.Add(propertyNamePath + "Tags.DiffCount",
                        new PropertyValues<int>(
                            joinList.Count(m => m.Left != null),
                            joinList.Count(m => m.Right != null)));
            }

            if (!(x1.Description == null ? x2.Description == null : x1.Description.Equals(x2.Description)))
                diff.Add(propertyNamePath + "Description", new PropertyValues<string>(x1.Description, x2.Description));

            // Stream follows the same presence-then-ID rule as Owner.
            if ((x1.Stream == null && x2.Stream != null) || (x1.Stream != null && x2.Stream == null))
                diff.Add(propertyNamePath + "Stream.IsNull", new PropertyValues<bool>(x1.Stream == null, x2.Stream == null));
            else if (x1.Stream != null && x2.Stream != null && !x1.Stream.ID.Equals(x2.Stream.ID))
                diff.Add(propertyNamePath + "Stream.ID", new PropertyValues<Guid>(x1.Stream.ID, x2.Stream.ID));

            if (!x1.LastReloadTime.Equals(x2.LastReloadTime))
                diff.Add(propertyNamePath + "LastReloadTime", new PropertyValues<DateTime>(x1.LastReloadTime, x2.LastReloadTime));

            if (!(x1.Thumbnail == null ? x2.Thumbnail == null : x1.Thumbnail.Equals(x2.Thumbnail)))
                diff.Add(propertyNamePath + "Thumbnail", new PropertyValues<string>(x1.Thumbnail, x2.Thumbnail));

            if (!(x1.SavedInProductVersion == null ? x2.SavedInProductVersion == null : x1.SavedInProductVersion.Equals(x2.SavedInProductVersion)))
                diff.Add(propertyNamePath + "SavedInProductVersion", new PropertyValues<string>(x1.SavedInProductVersion, x2.SavedInProductVersion));

            if (!(x1.MigrationHash == null ? x2.MigrationHash == null : x1.MigrationHash.Equals(x2.MigrationHash)))
                diff.Add(propertyNamePath + "MigrationHash", new PropertyValues<string>(x1.MigrationHash, x2.MigrationHash));

            if (!(x1.DynamicColor == null ? x2.DynamicColor == null : x1.DynamicColor.Equals(x2.DynamicColor)))
                diff.Add(propertyNamePath + "DynamicColor", new PropertyValues<string>(x1.DynamicColor, x2.DynamicColor));

            // Returns the diff that was passed in, now holding every entry added above; nothing is
            // added when no compared member differs.
            return diff;
        }

        #endregion
    }
}
