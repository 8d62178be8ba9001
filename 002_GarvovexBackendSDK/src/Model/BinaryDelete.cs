/*
 * Records a binary deletion as a data-contract object that ties an entity ID, a hash, a file type
 * and a list of BinaryDeleteProperty items to the common repository fields. Equals and GetHashCode
 * combine those fields with the base class result and treat Properties as an unordered collection
 * keyed by ID. GetDiff walks the same fields and writes each difference into one ModelObjectDiff
 * under a dotted key. Matched properties go to BinaryDeleteProperty.GetDiff with the same diff
 * object, so nested changes end up in a single result.
 */
namespace Garvovex.Backend.SDK.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Garvovex.Backend.SDK.Model.Common;
    using Garvovex.Backend.SDK.Model.Common.Interface;
    using Garvovex.Sense.ExtendedFramework;
    using Garvovex.Sense.ExtendedFramework.Attributes;
    using Garvovex.Sense.ExtendedFramework.Extensions;
    using Garvovex.Sense.Common.Types;
    using System.Runtime.Serialization;
    using Garvovex.Sense.Logging;

    [DataContract]
    public class BinaryDelete : AbstractRepositoryRootObject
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
		[DataMember(Name = "entityID")]
		public Guid EntityID { get; set; }

		[InCondensed]
		[DataMember(Name = "hash")]
		public string Hash { get; set; }

		[InCondensed]
		[DataMember(Name = "binaryType")]
		public FileTypeEnum BinaryType { get; set; }

		[DataMember(Name = "properties")]
        public List<BinaryDeleteProperty> Properties { get; set; }

        #region Constructor(s)

        /// <summary>
        /// The strings start empty and the list starts empty, so callers can add to Properties at
        /// once. Both dates start at DateTimeUtilities.SQLMinValue rather than default(DateTime).
        /// </summary>
        public BinaryDelete()
        {
            ID = default(Guid);
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = string.Empty;
            Hash = string.Empty;
            Properties = new List<BinaryDeleteProperty>();
        }

        #endregion

        #region Method(s)

        /// <summary>
        /// Properties match by ID and must also be equal item by item; list order does not matter.
        /// If only one of the two lists is null, the objects are not equal.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            var x = obj as BinaryDelete;
            // The Count check rules out lists of different size before any pairing. For example,
            // [A,B] against [B,A] pairs both IDs and passes, while [A,B] against [A,C] leaves B
            // and C unpaired and fails.
            return
               x != null &&
               base.Equals(x) &&
                this.EntityID.Equals(x.EntityID) &&
                (this.Hash == null ? x.Hash == null : this.Hash.Equals(x.Hash)) &&
                this.BinaryType.Equals(x.BinaryType) &&
                (this.Properties != null ? (x.Properties != null && this.Properties.Count == x.Properties.Count && (this.Properties.FullOuterJoin(x.Properties, y=>y.ID)).All(y => (y.Left != null && y.Right != null && y.Left.Equals(y.Right)))) : x.Properties == null);
        }

        public override int GetHashCode()
        {
            // The * operator binds tighter than ^, so each term is multiplied by 397 before the
            // XOR. XOR-folding the property hashes ignores list order, which matches Equals.
            return base.GetHashCode() ^
                EntityID.GetHashCode() * 397 ^
                (Hash != null ? Hash.GetHashCode() : 0) * 397 ^
                BinaryType.GetHashCode() * 397 ^
                (Properties != null ? Properties.Aggregate(0, (y, z) => y ^ (z.GetHashCode() * 397)) : 0);
        }

        /// <summary>
        /// Starts an empty diff with no path prefix, so top-level keys come out as plain names such
        /// as "Hash".
        /// </summary>
        public static Sense.Common.Types.ModelObjectDiff GetDiff(BinaryDelete x1, BinaryDelete x2)
		{
			var m = GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);

			return m;
		}

		/// <summary>
		/// Both objects are read without a null check, so neither may be null. Each differing field
		/// adds one entry keyed by propertyNamePath plus the field name, holding the (x1, x2)
		/// values.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, BinaryDelete x1, BinaryDelete x2)
	    {
		 	if (!x1.ID.Equals(x2.ID))
		    {
			    diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
		    }

			if (!x1.CreatedDate.Equals(x2.CreatedDate))
		    {
			    diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
		    }

			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
		    {
			    diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
		    }

			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
		    {
			    diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
		    }

			if (!x1.EntityID.Equals(x2.EntityID))
		    {
			    diff.Add(propertyNamePath + "EntityID", new PropertyValues<Guid>(x1.EntityID, x2.EntityID));
		    }

			if (!(x1.Hash == null ? x2.Hash == null : x1.Hash.Equals(x2.Hash)))
		    {
			    diff.Add(propertyNamePath + "Hash", new PropertyValues<string>(x1.Hash, x2.Hash));
		    }

			if (!(x1.BinaryType.Equals(x2.BinaryType)))
		    {
			    diff.Add(propertyNamePath + "BinaryType", new PropertyValues<FileTypeEnum>(x1.BinaryType, x2.BinaryType));
		    }

			// When exactly one list is null, only an IsNull entry such as (true, false) is
			// recorded. The item comparison below is then skipped.
			if ( (x1.Properties == null && x2.Properties != null) || 
				(x1.Properties != null && x2.Properties == null))
			{
				diff.Add(propertyNamePath + "Properties.IsNull", new PropertyValues<bool>(x1.Properties == null, x2.Properties == null));
			}

			if (x1.Properties != null && x2.Properties != null)
			{
					// Pairs items by ID, with an empty side where only one list has that ID.
					// Grouping on "both sides present" gives at most two groups.
					foreach (var m in x1.Properties.FullOuterJoin(x2.Properties, x => x.ID).GroupBy(x => (x.Left != null && x.Right != null)))
					{
						if (m.Key)
						{
							// Each matched pair recurses with the prefix "Properties[" + ID +
							// "].", so nested keys stay unique per item.
							m.ToList().ForEach(match => BinaryDeleteProperty.GetDiff(diff, propertyNamePath + "Properties[" + match.Left.ID + "].", match.Left, match.Right));
						}
						else
						{
							// All unmatched items together produce one DiffCount entry holding
							// (left-only count, right-only count). For example, IDs A,B against
							// B,C give (1, 1), and the shared B is diffed in the branch above.
							diff.Add(propertyNamePath + "Properties.DiffCount", new PropertyValues<int>(m.Count(x => x.Left != null), m.Count(x => x.Right != null)));
						}
					}
			}

	       return diff;
	    }

        #endregion
    }
}
