/*
 * Models a user directory root object as a data contract, with equality, hashing and a
 * field-by-field diff for detecting changes between two instances. Equals and GetHashCode use the
 * same subset of properties: name, type, sync flag, status and times, the Settings list compared
 * by content, the Tags list compared by ID only, and the creation type. UserDirectoryName,
 * Configured, Operational and the two error strings take part in neither equality nor the diff.
 * GetDiff walks those properties plus ID and the created and modified stamps. It descends into
 * each matched setting through UserDirectorySettings.GetDiff with an indexed path prefix.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.Common.Types;
using DateTimeUtilities = Garvovex.Sense.ExtendedFramework.DateTimeUtilities;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class UserDirectory : AbstractRepositoryRootObject
    {
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override String ModifiedByUserName { get; set; }

        [InCondensed]
        [DataMember(Name = "name")]
        public String Name { get; set; }

        [DataMember(Name = "userDirectoryName")]
        public String UserDirectoryName { get; set; }

        [DataMember(Name = "configured")]
        public Boolean Configured { get; set; }

        [DataMember(Name = "operational")]
        public Boolean Operational { get; set; }

        [InCondensed]
        [DataMember(Name = "type")]
        public String Type { get; set; }

        [DataMember(Name = "syncOnlyLoggedInUsers")]
        public Boolean SyncOnlyLoggedInUsers { get; set; }

        [DataMember(Name = "syncStatus")]
        public SyncStatusEnum SyncStatus { get; set; }

        [DataMember(Name = "syncLastStarted")]
        public DateTime SyncLastStarted { get; set; }

        [DataMember(Name = "syncLastSuccessfulEnded")]
        public DateTime SyncLastSuccessfulEnded { get; set; }

        [DataMember(Name = "configuredError")]
        public String ConfiguredError { get; set; }

        [DataMember(Name = "operationalError")]
        public String OperationalError { get; set; }

        [DataMember(Name = "settings")]
        public List<UserDirectorySettings> Settings { get; set; }

        [DataMember(Name = "tags")]
        public List<Tag> Tags { get; set; }

        [DataMember(Name = "creationType")]
        public CreationTypeEnum CreationType { get; set; }

        /// <summary>
        /// Settings and Tags start as empty lists, so two unmodified new objects never reach the
        /// null branches in Equals or the IsNull entries in GetDiff.
        /// </summary>
        public UserDirectory()
        {
            ID = default(Guid);
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            Name = "";
            UserDirectoryName = "Queries user directory via the corresponding User Directory Connector";
            Configured = false;
            Operational = false;
            // Type defaults to the same connector string that UserDirectoryCondensed uses, so a
            // new full object and a new condensed one start with a matching Type.
            Type = "Repository.UserDirectoryConnectors.ActiveDirectory.ActiveDirectory";
            // New directories sync only logged-in users, start Idle, and have both sync times at
            // SQLMinValue.
            SyncOnlyLoggedInUsers = true;
            SyncStatus = SyncStatusEnum.Idle;
            SyncLastStarted = DateTimeUtilities.SQLMinValue;
            SyncLastSuccessfulEnded = DateTimeUtilities.SQLMinValue;
            ConfiguredError = "";
            OperationalError = "";
            Settings = new List<UserDirectorySettings>();
            Tags = new List<Tag>();
            CreationType = CreationTypeEnum.Added;
        }

        /// <summary>
        /// Null or another type returns false. Because &amp;&amp; short-circuits, the scalar checks
        /// run before the list joins, so a cheaper mismatch ends the comparison first.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as UserDirectory;
            // Tags match by ID alone, while Settings match by ID and then by each setting's own
            // Equals. Two lists of equal count match only when every ID pairs up; duplicate IDs in
            // one list leave no unmatched row and can slip through. When Settings or Tags is
            // non-null here but null on the other object, the objects are not equal.
            return (other != null)
                && base.Equals(other)
                && Equals(Name, other.Name)
                && Equals(Type, other.Type)
                && SyncOnlyLoggedInUsers.Equals(other.SyncOnlyLoggedInUsers)
                && SyncStatus.Equals(other.SyncStatus)
                && SyncLastStarted.Equals(other.SyncLastStarted)
                && SyncLastSuccessfulEnded.Equals(other.SyncLastSuccessfulEnded)
                && (Settings == null ? other.Settings == null : other.Settings != null && Settings.Count == other.Settings.Count && Settings.FullOuterJoin(other.Settings, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right)))
                && (Tags == null ? other.Tags == null : other.Tags != null && Tags.Count == other.Tags.Count && Tags.FullOuterJoin(other.Tags, y => y.ID).All(y => y.Left != null && y.Right != null))
                && CreationType.Equals(other.CreationType);
        }

        /// <summary>
        /// Settings and Tags are folded with XOR, which ignores element order and so matches
        /// Equals, where both lists are joined by ID regardless of position. Tags contribute only
        /// their IDs because Equals matches tags by ID alone, and equal objects must hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode()
                ^ (Name != null ? Name.GetHashCode() : 0) * 397
                ^ (Type != null ? Type.GetHashCode() : 0) * 397
                ^ SyncOnlyLoggedInUsers.GetHashCode() * 397
                ^ SyncStatus.GetHashCode() * 397
                ^ SyncLastStarted.GetHashCode() * 397
                ^ SyncLastSuccessfulEnded.GetHashCode() * 397
                ^ (Settings != null ? Settings.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)
                ^ (Tags != null ? Tags.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0)
                ^ CreationType.GetHashCode() * 397;
        }

        public static ModelObjectDiff GetDiff(UserDirectory x1, UserDirectory x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Both objects must be non-null. Scalars are recorded under propertyNamePath plus the
        /// property name, with x1's value first. When only one Settings list is null, a single
        /// "Settings.IsNull" entry is added. When both exist, the ID join is grouped on whether a
        /// setting sits on both sides, which gives at most two groups. Matched settings are diffed
        /// under "Settings[&lt;id&gt;]." and all unmatched ones yield one "Settings.DiffCount"
        /// entry. For example, if x1 holds settings A and B and x2 holds B and C, then B is diffed
        /// under "Settings[B]." and the counts are 1 and 1.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, UserDirectory x1, UserDirectory x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!Equals(x1.ModifiedByUserName, x2.ModifiedByUserName))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!Equals(x1.Name, x2.Name))
                diff.Add(propertyNamePath + "Name", new PropertyValues<String>(x1.Name, x2.Name));
            if (!Equals(x1.Type, x2.Type))
                diff.Add(propertyNamePath + "Type", new PropertyValues<String>(x1.Type, x2.Type));
            if (!x1.SyncOnlyLoggedInUsers.Equals(x2.SyncOnlyLoggedInUsers))
                diff.Add(propertyNamePath + "SyncOnlyLoggedInUsers", new PropertyValues<Boolean>(x1.SyncOnlyLoggedInUsers, x2.SyncOnlyLoggedInUsers));
            if (!x1.SyncStatus.Equals(x2.SyncStatus))
                diff.Add(propertyNamePath + "SyncStatus", new PropertyValues<SyncStatusEnum>(x1.SyncStatus, x2.SyncStatus));
            if (!x1.SyncLastStarted.Equals(x2.SyncLastStarted))
                diff.Add(propertyNamePath + "SyncLastStarted", new PropertyValues<DateTime>(x1.SyncLastStarted, x2.SyncLastStarted));
            if (!x1.SyncLastSuccessfulEnded.Equals(x2.SyncLastSuccessfulEnded))
                diff.Add(propertyNamePath + "SyncLastSuccessfulEnded", new PropertyValues<DateTime>(x1.SyncLastSuccessfulEnded, x2.SyncLastSuccessfulEnded));
            // Null base
            if (x1.Settings != null && x2.Settings == null || x1.Settings == null && x2.Settings != null)
                diff.Add(propertyNamePath + "Settings.IsNull", new PropertyValues<bool>(x1.Settings == null, x2.Settings == null));
            // X1 and X2 not null
            if (x1.Settings != null && x2.Settings != null)
                foreach (var group in x1.Settings.FullOuterJoin(x2.Settings, x => x.ID).GroupBy(x => x.Left != null && x.Right != null))
                    // Collection data diff
                    if (group.Key)
                        group.ToList().ForEach(match => UserDirectorySettings.GetDiff(diff, propertyNamePath + "Settings[" + match.Left.ID + "].", match.Left, match.Right));
                    // X1 and X2 not null but count is not the same
                    else diff.Add(propertyNamePath + "Settings.DiffCount", new PropertyValues<int>(group.Count(m => m.Left != null), group.Count(m => m.Right != null)));
            // Null base
            if (x1.Tags != null && x2.Tags == null || x1.Tags == null && x2.Tags != null)
                diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
            // X1 and X2 not null
            if (x1.Tags != null && x2.Tags != null)
            {
                // Tags are compared by membership only: rows missing on either side are collected,
                // and a tag present on both sides is not inspected further.
                var y = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
                // An entry is added only when some tag is unmatched; if x1 holds T1 and x2 holds
                // T1 and T2, the counts are 0 and 1.
                if (y.Count > 0)
                    diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(y.Count(m => m.Left != null), y.Count(m => m.Right != null)));
            }
            if (!x1.CreationType.Equals(x2.CreationType))
                diff.Add(propertyNamePath + "CreationType", new PropertyValues<CreationTypeEnum>(x1.CreationType, x2.CreationType));
            // The diff passed in is returned, so a caller can chain several GetDiff calls into one
            // result.
            return diff;
        }
    }
}
