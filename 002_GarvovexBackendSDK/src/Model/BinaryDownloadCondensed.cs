/*
 * Describes a download record in condensed form as a serializable data contract, with a fixed
 * serialized name for each property. The constructor fills in defaults so a new instance has no
 * null strings. Equals and GetHashCode add every declared property to the base class comparison.
 * The public GetDiff starts an empty diff with no path prefix and hands off to the internal
 * overload, which adds one entry for each property that differs.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class BinaryDownloadCondensed : AbstractCondensedRepositoryRootObject
    {
        #region General

        [DataMember(Name = "id")] public override Guid ID { get; set; }

        #endregion

        [DataMember(Name = "state")] public StateEnum State { get; set; }
        [DataMember(Name = "fileReferenceID")] public Guid FileReferenceID { get; set; }
        [DataMember(Name = "chunkAvailability")] public string ChunkAvailability { get; set; }
        [DataMember(Name = "downloadedBytes")] public long DownloadedBytes { get; set; }
        [DataMember(Name = "progressPercent")] public string ProgressPercent { get; set; }
        [DataMember(Name = "size")] public long Size { get; set; }
        [DataMember(Name = "hash")] public string Hash { get; set; }
        [DataMember(Name = "downloadAttemptTime")] public DateTime DownloadAttemptTime { get; set; }
        [DataMember(Name = "downloadAttempts")] public int DownloadAttempts { get; set; }
        [DataMember(Name = "binaryType")] public FileTypeEnum BinaryType { get; set; }


        /// <summary>
        /// Strings start empty rather than null, and DownloadAttemptTime starts at
        /// DateTimeUtilities.SQLMinValue. State, FileReferenceID and BinaryType keep their
        /// defaults: the zero enum value and Guid.Empty. Size starts at -1, so a new object can be
        /// told apart from one whose Size was set to 0.
        /// </summary>
        public BinaryDownloadCondensed()
        {
            ID = Guid.Empty;
            ChunkAvailability = "";
            DownloadedBytes = 0;
            ProgressPercent = "";
            Size = -1;
            Hash = "";
            DownloadAttemptTime = DateTimeUtilities.SQLMinValue;
            DownloadAttempts = 0;
        }

        #region Equals and GetHashCode implementation

        /// <summary>
        /// Uses as, so a null argument or one of another type gives false, while a subclass
        /// instance is accepted. Strings compare ordinally, and two null strings count as equal. ID
        /// is not compared here and is left to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as BinaryDownloadCondensed;
            return other != null && base.Equals(other) && State.Equals(other.State) &&
                   FileReferenceID.Equals(other.FileReferenceID) &&
                   (ChunkAvailability == null
                       ? other.ChunkAvailability == null
                       : ChunkAvailability.Equals(other.ChunkAvailability)) &&
                   DownloadedBytes.Equals(other.DownloadedBytes) &&
                   (ProgressPercent == null ? other.ProgressPercent == null : ProgressPercent.Equals(other.ProgressPercent)) &&
                   Size.Equals(other.Size) &&
                   (Hash == null ? other.Hash == null : Hash.Equals(other.Hash)) &&
                   DownloadAttemptTime.Equals(other.DownloadAttemptTime) &&
                   DownloadAttempts.Equals(other.DownloadAttempts) &&
                   BinaryType.Equals(other.BinaryType);
        }

        public override int GetHashCode()
        {
            // Because * binds tighter than ^, each field hash is multiplied by 397 and the
            // products are XORed with the base hash. For example, a base hash of 1, a State hash
            // of 2 and all others 0 give 1 ^ 794 = 795. Products wrap in the default unchecked
            // context, and a null string adds 0.
            return base.GetHashCode() ^ State.GetHashCode() * 397 ^ FileReferenceID.GetHashCode() * 397 ^
                   (ChunkAvailability != null ? ChunkAvailability.GetHashCode() : 0) * 397 ^
                   DownloadedBytes.GetHashCode() * 397 ^ (ProgressPercent != null ? ProgressPercent.GetHashCode() : 0) * 397 ^
                   Size.GetHashCode() * 397 ^
                   (Hash != null ? Hash.GetHashCode() : 0) * 397 ^ DownloadAttemptTime.GetHashCode() * 397 ^
                   DownloadAttempts.GetHashCode() * 397 ^ BinaryType.GetHashCode() * 397;
        }

        #endregion

        /// <summary>
        /// Both arguments must be non-null, since every property is read without a check. Keys come
        /// out as bare property names such as Size, and PropertyValues holds x1's value first and
        /// x2's second.
        /// </summary>
        public static ModelObjectDiff GetDiff(BinaryDownloadCondensed x1, BinaryDownloadCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// propertyNamePath is prepended as is, so a caller that nests this object must pass the
        /// separator too: a path of Download. gives the key Download.Size. Properties are checked
        /// in declaration order, ID included, and only unequal ones are added.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath,
            BinaryDownloadCondensed x1, BinaryDownloadCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.State.Equals(x2.State))
                diff.Add(propertyNamePath + "State", new PropertyValues<StateEnum>(x1.State, x2.State));
            if (!x1.FileReferenceID.Equals(x2.FileReferenceID))
                diff.Add(propertyNamePath + "FileReferenceID", new PropertyValues<Guid>(x1.FileReferenceID, x2.FileReferenceID));
            if (!(x1.ChunkAvailability == null ? x2.ChunkAvailability == null : x1.ChunkAvailability.Equals(x2.ChunkAvailability)))
                diff.Add(propertyNamePath + "ChunkAvailability", new PropertyValues<string>(x1.ChunkAvailability, x2.ChunkAvailability));
            if (!x1.DownloadedBytes.Equals(x2.DownloadedBytes))
                diff.Add(propertyNamePath + "DownloadedBytes", new PropertyValues<long>(x1.DownloadedBytes, x2.DownloadedBytes));
            if (!(x1.ProgressPercent == null ? x2.ProgressPercent == null : x1.ProgressPercent.Equals(x2.ProgressPercent)))
                diff.Add(propertyNamePath + "ProgressPercent", new PropertyValues<string>(x1.ProgressPercent, x2.ProgressPercent));
            if (!x1.Size.Equals(x2.Size))
                diff.Add(propertyNamePath + "Size", new PropertyValues<long>(x1.Size, x2.Size));
            if (!(x1.Hash == null ? x2.Hash == null : x1.Hash.Equals(x2.Hash)))
                diff.Add(propertyNamePath + "Hash", new PropertyValues<string>(x1.Hash, x2.Hash));
            if (!x1.DownloadAttemptTime.Equals(x2.DownloadAttemptTime))
                diff.Add(propertyNamePath + "DownloadAttemptTime", new PropertyValues<DateTime>(x1.DownloadAttemptTime, x2.DownloadAttemptTime));
            if (!x1.DownloadAttempts.Equals(x2.DownloadAttempts))
                diff.Add(propertyNamePath + "DownloadAttempts", new PropertyValues<int>(x1.DownloadAttempts, x2.DownloadAttempts));
            if (!x1.BinaryType.Equals(x2.BinaryType))
                diff.Add(propertyNamePath + "BinaryType", new PropertyValues<FileTypeEnum>(x1.BinaryType, x2.BinaryType));
            return diff;
        }
    }
}
