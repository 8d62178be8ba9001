/*
 * Holds three repository-service synchronization settings together with the usual identity and
 * audit fields, plus a condensed form that carries only an ID. Both classes share one pattern: a
 * constructor that sets defaults, Equals and GetHashCode layered on the base-class versions, and a
 * static GetDiff that records each differing property in a ModelObjectDiff under a path prefix.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// The serialized keys are the DataMember Name values, not the C# property names.
    /// </summary>
    [DataContract]
    public class RepositoryServiceSettingsSynchronization : AbstractRepositoryObject
    {
        [DataMember(Name = "id"), InCondensed]
        public override Guid ID { get; set; }
        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }
        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        [DataMember(Name = "synchronizationInterval")]
        public int SynchronizationInterval { get; set; }
        [DataMember(Name = "snapshotTimeInterval")]
        public int SnapshotTimeInterval { get; set; }
        /// <summary>
        /// Unlike the two interval settings above, this one is a long, and GetDiff records it as
        /// Int64.
        /// </summary>
        [DataMember(Name = "snapshotSizeInterval")]
        public long SnapshotSizeInterval { get; set; }

        /// <summary>
        /// The three intervals receive fixed non-zero defaults, while the ID stays the empty Guid
        /// until assigned.
        /// </summary>
        public RepositoryServiceSettingsSynchronization()
        {
            ID = default(Guid);
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = string.Empty;

            SynchronizationInterval = 15000;
            SnapshotTimeInterval = 14400;
            SnapshotSizeInterval = 10000;
        }
        public override bool Equals(object obj)
        {
            RepositoryServiceSettingsSynchronization x = obj as RepositoryServiceSettingsSynchronization;
            // The base class decides equality of its own members first; then the three interval
            // settings must all match exactly.
            return x != null && base.Equals(x)
                && SynchronizationInterval.Equals(x.SynchronizationInterval)
                && SnapshotTimeInterval.Equals(x.SnapshotTimeInterval)
                && SnapshotSizeInterval.Equals(x.SnapshotSizeInterval)
                ;
        }
        public override int GetHashCode()
        {
            // Each setting's hash is scaled by 397 and XORed onto the base hash; equal objects
            // still hash alike, which is all that Equals needs.
            return base.GetHashCode()
                ^ SynchronizationInterval.GetHashCode()*397
                ^ SnapshotTimeInterval.GetHashCode()*397
                ^ SnapshotSizeInterval.GetHashCode()*397
                ;
        }
        /// <summary>
        /// Starts a new diff with an empty prefix; both arguments must be non-null since their
        /// members are read directly.
        /// </summary>
        public static ModelObjectDiff GetDiff(RepositoryServiceSettingsSynchronization x1, RepositoryServiceSettingsSynchronization x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
        /// <summary>
        /// Every mismatched field adds one entry keyed by prefix plus property name, holding the x1
        /// value first and the x2 value second.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, RepositoryServiceSettingsSynchronization x1, RepositoryServiceSettingsSynchronization x2)
        {
            if (!x1.ID.Equals(x2.ID)) { diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID)); }
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) { diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate)); }
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) { diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate)); }
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) { diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName)); }

            if (!x1.SynchronizationInterval.Equals(x2.SynchronizationInterval)) { diff.Add(propertyNamePath + "SynchronizationInterval", new PropertyValues<Int32>(x1.SynchronizationInterval, x2.SynchronizationInterval)); }
            if (!x1.SnapshotTimeInterval.Equals(x2.SnapshotTimeInterval)) { diff.Add(propertyNamePath + "SnapshotTimeInterval", new PropertyValues<Int32>(x1.SnapshotTimeInterval, x2.SnapshotTimeInterval)); }
            if (!x1.SnapshotSizeInterval.Equals(x2.SnapshotSizeInterval)) { diff.Add(propertyNamePath + "SnapshotSizeInterval", new PropertyValues<Int64>(x1.SnapshotSizeInterval, x2.SnapshotSizeInterval)); }
            return diff;
        }
    }

    /// <summary>
    /// Condensed counterpart that carries only the ID, so its Equals, GetHashCode and GetDiff look
    /// at nothing beyond that and the base class.
    /// </summary>
    [DataContract]
    public class RepositoryServiceSettingsSynchronizationCondensed : AbstractCondensedRepositoryObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }
        public RepositoryServiceSettingsSynchronizationCondensed()
        {
            ID = default(Guid);
        }
        public override bool Equals(object obj)
        {
            RepositoryServiceSettingsSynchronizationCondensed x = obj as RepositoryServiceSettingsSynchronizationCondensed;
            // Returns false for null or any object that is not a
            // RepositoryServiceSettingsSynchronizationCondensed; otherwise the base class decides.
            return x != null && base.Equals(x);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public static ModelObjectDiff GetDiff(RepositoryServiceSettingsSynchronizationCondensed x1, RepositoryServiceSettingsSynchronizationCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
        /// <summary>
        /// Records at most one entry, under prefix plus "ID", and returns the same diff it was
        /// given.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, RepositoryServiceSettingsSynchronizationCondensed x1, RepositoryServiceSettingsSynchronizationCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID)) { diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID)); }
            return diff;
        }
    }
}
