/*
 * Tracks one binary download: its state, referenced file, chunk availability, byte counts,
 * progress, size, hash, attempt count and time, file type, and a list of child properties, all
 * serialized through data contracts. Equals and GetHashCode cover the scalar fields and match list
 * items by ID rather than by position, so reordering the list changes neither result. GetDiff
 * walks the same scalars, then pairs properties by ID. It hands matched pairs to
 * BinaryDownloadProperty.GetDiff under an indexed path and sums up unmatched ones as counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class BinaryDownload : AbstractRepositoryRootObject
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

		[InCondensed]
		[DataMember(Name = "state")]
		public StateEnum State { get; set; }

		[InCondensed]
		[DataMember(Name = "fileReferenceID")]
		public Guid FileReferenceID { get; set; }

		[InCondensed]
		[DataMember(Name = "chunkAvailability")]
		public string ChunkAvailability { get; set; }

		[InCondensed]
		[DataMember(Name = "downloadedBytes")]
		public long DownloadedBytes { get; set; }

		[InCondensed]
		[DataMember(Name = "progressPercent")]
		public string ProgressPercent { get; set; }

		[InCondensed]
		[DataMember(Name = "size")]
		public long Size { get; set; }

		[InCondensed]
		[DataMember(Name = "hash")]
		public string Hash { get; set; }

		[InCondensed]
		[DataMember(Name = "downloadAttemptTime")]
		public DateTime DownloadAttemptTime { get; set; }

		[InCondensed]
		[DataMember(Name = "downloadAttempts")]
		public int DownloadAttempts { get; set; }

		[InCondensed]
		[DataMember(Name = "binaryType")]
		public FileTypeEnum BinaryType { get; set; }

		[DataMember(Name = "properties")]
		public List<BinaryDownloadProperty> Properties { get; set; }

		/// <summary>
		/// Size starts at -1 while DownloadedBytes starts at 0. The strings and the list start
		/// non-null, so a new instance can be compared, hashed and diffed without taking any null
		/// branches.
		/// </summary>
		public BinaryDownload()
		{
			ID = new Guid();
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			ChunkAvailability = "";
			DownloadedBytes = 0L;
			ProgressPercent = "";
			Size = -1L;
			Hash = "";
			DownloadAttemptTime = DateTimeUtilities.SQLMinValue;
			DownloadAttempts = 0;
			Properties = new List<BinaryDownloadProperty>();
		}

		public override bool Equals(object obj)
		{
			// Any differing scalar field returns false before the list comparison runs.
			if (!(obj is BinaryDownload other) 
			    || !base.Equals(other) 
			    || !State.Equals(other.State) 
			    || !FileReferenceID.Equals(other.FileReferenceID) 
			    || !(ChunkAvailability == null ? other.ChunkAvailability == null : ChunkAvailability.Equals(other.ChunkAvailability)) 
			    || !DownloadedBytes.Equals(other.DownloadedBytes) 
			    || !(ProgressPercent == null ? other.ProgressPercent == null : ProgressPercent.Equals(other.ProgressPercent)) 
			    || !Size.Equals(other.Size) 
			    || !(Hash == null ? other.Hash == null : Hash.Equals(other.Hash)) 
			    || !DownloadAttemptTime.Equals(other.DownloadAttemptTime) 
			    || !DownloadAttempts.Equals(other.DownloadAttempts) 
			    || !BinaryType.Equals(other.BinaryType)) return false;
			// Lists are equal when both are null, or when both are non-null with the same count
			// and every ID-matched pair has both sides present and equal. For example, [A,B]
			// against [B,A] is equal, but [A,B] against [A,C] fails because B and C find no
			// partner.
			return Properties == null
				? other.Properties == null
				: other.Properties != null && Properties.Count == other.Properties.Count && Properties.FullOuterJoin(other.Properties, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right));
		}

		public override int GetHashCode()
		{
			// Each scalar hash is multiplied by 397 and then XORed in, since multiplication binds
			// first. A null string adds 0.
			var num = base.GetHashCode() ^ State.GetHashCode() * 397 ^ FileReferenceID.GetHashCode() * 397 ^ (ChunkAvailability != null ? ChunkAvailability.GetHashCode() : 0) * 397 ^ DownloadedBytes.GetHashCode() * 397 ^ (ProgressPercent != null ? ProgressPercent.GetHashCode() : 0) * 397 ^ Size.GetHashCode() * 397 ^ (Hash != null ? Hash.GetHashCode() : 0) * 397 ^ DownloadAttemptTime.GetHashCode() * 397 ^ DownloadAttempts.GetHashCode() * 397 ^ BinaryType.GetHashCode() * 397;
			// XOR makes the list's contribution independent of order, which matches Equals. An
			// empty list folds to 0, the same as a null list.
			return num ^ (Properties != null ? Properties.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0);
		}

		public static ModelObjectDiff GetDiff(BinaryDownload x1, BinaryDownload x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// x1 and x2 must be non-null. Each differing scalar adds an entry keyed by
		/// propertyNamePath plus the field name, holding x1's value and then x2's.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, BinaryDownload x1, BinaryDownload x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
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
			// When exactly one list is null, a single IsNull entry records which side is null, for
			// example (true, false) when only x1's list is null. No per-item diff follows.
			if (x1.Properties == null && x2.Properties != null || x1.Properties != null && x2.Properties == null)
				diff.Add(propertyNamePath + "Properties.IsNull", new PropertyValues<bool>(x1.Properties == null, x2.Properties == null));

			if (x1.Properties != null && x2.Properties != null)
			{
				// Grouping the joined pairs by whether both sides exist yields at most two groups:
				// matched pairs and unmatched pairs.
				foreach (var group in x1.Properties.FullOuterJoin(x2.Properties, x => x.ID).GroupBy(x => x.Left != null && x.Right != null))
				{
					// Matched pairs are diffed recursively with a prefix of "Properties[" plus the
					// item ID plus "].", so nested keys read like "Properties[<ID>].Name" in the
					// same diff. The unmatched group instead adds one DiffCount entry counting the
					// x1-only and x2-only items. For example, x1 [A,B] against x2 [B,C] diffs B
					// field by field and records DiffCount (1, 1).
					if (group.Key)
						group.ToList().ForEach(match => BinaryDownloadProperty.GetDiff(diff, propertyNamePath + "Properties[" + match.Left.ID + "].", match.Left, match.Right));
					else
						diff.Add(propertyNamePath + "Properties.DiffCount", new PropertyValues<int>(group.Count(m => m.Left != null), group.Count(m => m.Right != null)));
				}
			}
			return diff;
		}
	}
}
