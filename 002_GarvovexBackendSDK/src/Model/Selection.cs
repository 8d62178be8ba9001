/*
 * Models a repository record that owns a list of SelectionItem entries and compares two such
 * records by value. Equals matches items by ID regardless of list order, and GetHashCode XORs item
 * hashes, so order does not change it either. GetDiff pairs items by ID and passes each matched
 * pair to SelectionItem.GetDiff under an "Items[<id>]." prefix. As a result, item changes land in
 * the same diff as the record's own fields.
 */
using Garvovex.Sense.Common.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class Selection : AbstractRepositoryRootObject 
    {
        [InCondensedAttribute]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        [DataMember(Name = "items")]
        public List<SelectionItem> Items { get; set; }

        public Selection()
        {
            ID = new Guid();
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            // Items starts as an empty list, not null, so a fresh instance takes the non-null
            // branch in Equals, GetHashCode and GetDiff.
            Items = new List<SelectionItem>();
        }

        public override bool Equals(object obj) 
        {
            var other = obj as Selection;
            
            // Items with equal counts are joined on ID and every pair must match. A one-sided
            // match would break this, so duplicate IDs, or an item missing on either side, make
            // the selections unequal. If Items is set here and null on the other side, the
            // selections are unequal.
            return other != null && base.Equals(other) && 
                (Items == null ? other.Items == null : other.Items != null && Items.Count == other.Items.Count && Items.FullOuterJoin(other.Items, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right)));
        }

        public override int GetHashCode()
        {
            // Starting from 0, each item hash is multiplied by 397 and XORed in. XOR ignores
            // order: items hashing to 1 and 2 give 397 ^ 794 = 663 either way, matching the
            // order-blind Equals. A null list adds 0.
            return base.GetHashCode() ^ (Items != null ? Items.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0);
        }

        public static ModelObjectDiff GetDiff(Selection x1, Selection x2) 
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, Selection x1, Selection x2) 
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            // When exactly one list is null, the Items.IsNull entry is the only item-related
            // output, because the block below needs both lists.
            if (x1.Items == null && x2.Items != null || x1.Items != null && x2.Items == null) 
                diff.Add(propertyNamePath + "Items.IsNull", new PropertyValues<bool>(x1.Items == null, x2.Items == null));
            
            if (x1.Items != null && x2.Items != null) 
            {
                // The join on ID is grouped by whether both sides are present, giving at most two
                // groups and so at most one DiffCount entry. For x1 = {A, B} and x2 = {B, C}, B is
                // diffed under "Items[B]." and DiffCount records (1, 1). Empty lists produce no
                // groups and no entries.
                foreach (var itemGroup in x1.Items.FullOuterJoin(x2.Items, x => x.ID).GroupBy(x => x.Left != null && x.Right != null))
                {
                    if (itemGroup.Key)
                        itemGroup.ToList().ForEach(match => SelectionItem.GetDiff(diff, propertyNamePath + "Items[" + match.Left.ID + "].", match.Left, match.Right));
                    else
                        diff.Add(propertyNamePath + "Items.DiffCount", new PropertyValues<int>(itemGroup.Count(m => m.Left != null), itemGroup.Count(m => m.Right != null)));
                }
            }

            return diff;
        }
    }
}
