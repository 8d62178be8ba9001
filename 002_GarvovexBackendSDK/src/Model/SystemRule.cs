/*
 * Models a system rule: category, type, name, rule text, resource filter, actions value, comment,
 * disabled flag, rule context, seed ID, version and a list of tags, alongside the repository
 * root's audit fields. The constructor fills every field, so no string or list starts out null.
 * Equals, GetHashCode and GetDiff each work field by field. Tags are matched by ID alone and their
 * order is ignored. GetDiff reports tag changes either as a null mismatch or as counts of tags
 * found on only one side, never as per-tag entries.
 */
using Garvovex.Backend.SDK.Abstraction;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework.Extensions.Base;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;
using Garvovex.Sense.ExtendedFramework.Generic;
using Garvovex.Sense.ExtendedFramework.Util;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class SystemRule : AbstractRepositoryRootObject
    {
		[InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID
        {
            get;
            set;
        }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate
        {
            get;
            set;
        }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate
        {
            get;
            set;
        }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName
        {
            get;
            set;
        }

		[InCondensed]
        [DataMember(Name = "category")]
        public string Category
        {
            get;
            set;
        }

		[InCondensed]
        [DataMember(Name = "type")]
        public string Type
        {
            get;
            set;
        }

		[InCondensed]
        [DataMember(Name = "name")]
        public string Name
        {
            get;
            set;
        }

		[InCondensed]
        [DataMember(Name = "rule")]
        public string Rule
        {
            get;
            set;
        }

		[InCondensed]
        [DataMember(Name = "resourceFilter")]
        public string ResourceFilter
        {
            get;
            set;
        }

		[InCondensed]
        [DataMember(Name = "actions")]
        public Int64 Actions
        {
            get;
            set;
        }

		[InCondensed]
        [DataMember(Name = "comment")]
        public string Comment
        {
            get;
            set;
        }

		[InCondensed]
        [DataMember(Name = "disabled")]
        public Boolean Disabled
        {
            get;
            set;
        }

        [DataMember(Name = "ruleContext")]
        public RuleContextEnum RuleContext
        {
            get;
            set;
        }

        [DataMember(Name = "seedId")]
        public Guid SeedId
        {
            get;
            set;
        }

        [DataMember(Name = "version")]
        public Int32 Version
        {
            get;
            set;
        }

        /// <summary>
        /// Tags take part in equality, hashing and diffs only through their IDs; no other Tag field
        /// is compared in this class.
        /// </summary>
        [DataMember(Name = "tags")]
        public List<Tag> Tags
        {
            get;
            set;
        }

        #region Public Constructors

        /// <summary>
        /// Type defaults to "Custom" and RuleContext to BothGarvovexSenseAndQMC. Tags starts as an
        /// empty list, so Equals and GetDiff take their list-comparing branches instead of the null
        /// ones.
        /// </summary>
        public SystemRule()
        {
            ID = default(Guid);
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			Category = "";
			Type = "Custom";
			Name = "";
			Rule = "";
			ResourceFilter = "";
			Actions = 0;
			Comment = "";
			Disabled = false;
            RuleContext = RuleContextEnum.BothGarvovexSenseAndQMC;
            SeedId = default(Guid);
            Version = default(Int32);
			Tags = new List<Tag>();
		}

        #endregion

        #region Util

		/// <summary>
		/// Beyond base.Equals, compares every rule field except the audit ones, strings ordinally
		/// with two nulls equal. Tags are equal when both lists are null, or when both have the
		/// same count and the join by ID leaves no tag unmatched, so tags {A,B} equal {B,A}.
		/// </summary>
		public override bool Equals(Object obj)
        {
            SystemRule entity = obj as SystemRule;
			return entity != null && base.Equals(entity)
					&& (Category == null ? entity.Category == null : Category.Equals(entity.Category))
					&& (Type == null ? entity.Type == null : Type.Equals(entity.Type))
					&& (Name == null ? entity.Name == null : Name.Equals(entity.Name))
					&& (Rule == null ? entity.Rule == null : Rule.Equals(entity.Rule))
					&& (ResourceFilter == null ? entity.ResourceFilter == null : ResourceFilter.Equals(entity.ResourceFilter))
					&& Actions.Equals(entity.Actions)
					&& (Comment == null ? entity.Comment == null : Comment.Equals(entity.Comment))
					&& Disabled.Equals(entity.Disabled)
					&& RuleContext.Equals(entity.RuleContext)
					&& SeedId.Equals(entity.SeedId)
					&& Version.Equals(entity.Version)
					&& (Tags != null ? (entity.Tags != null && Tags.Count == entity.Tags.Count && Tags.FullOuterJoin(entity.Tags, (y) => y.ID).All((y) => y.Left != null && y.Right != null)) : (entity.Tags == null))
					;
		}

		/// <summary>
		/// Multiplies each field's hash by 397 and XORs it in. The tag term XORs each tag ID's hash
		/// times 397, which is order-independent like the tag check in Equals. A null tag list adds
		/// 0.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode() 
					^ (Category != null ? Category.GetHashCode() : 0) * 397 
					^ (Type != null ? Type.GetHashCode() : 0) * 397 
					^ (Name != null ? Name.GetHashCode() : 0) * 397 
					^ (Rule != null ? Rule.GetHashCode() : 0) * 397 
					^ (ResourceFilter != null ? ResourceFilter.GetHashCode() : 0) * 397 
					^ Actions.GetHashCode() * 397 
					^ (Comment != null ? Comment.GetHashCode() : 0) * 397 
					^ Disabled.GetHashCode() * 397 
					^ RuleContext.GetHashCode() * 397
					^ SeedId.GetHashCode() * 397
					^ Version.GetHashCode() * 397
					^ (Tags != null ? Tags.Aggregate(0, (y,z) => y ^ z.ID.GetHashCode() * 397) : 0) 
					;
		}

        #endregion

        #region ModelObjectDiff
        public static ModelObjectDiff GetDiff(SystemRule value1, SystemRule value2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, value1, value2);
        }

        /// <summary>
        /// Checks every property in declaration order and adds one keyed entry for each mismatch.
        /// Both values must be non-null, and the prefix is prepended with no separator.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, SystemRule value1, SystemRule value2)
        {
            if (!value1.ID.Equals(value2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(value1.ID, value2.ID));

            if (!value1.CreatedDate.Equals(value2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(value1.CreatedDate, value2.CreatedDate));

            if (!value1.ModifiedDate.Equals(value2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(value1.ModifiedDate, value2.ModifiedDate));

            if (!(value1.ModifiedByUserName == null ? value2.ModifiedByUserName == null : value1.ModifiedByUserName.Equals(value2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<System.String>(value1.ModifiedByUserName, value2.ModifiedByUserName));

            if (!(value1.Category == null ? value2.Category == null : value1.Category.Equals(value2.Category)))
                diff.Add(propertyNamePath + "Category", new PropertyValues<System.String>(value1.Category, value2.Category));

            if (!(value1.Type == null ? value2.Type == null : value1.Type.Equals(value2.Type)))
                diff.Add(propertyNamePath + "Type", new PropertyValues<System.String>(value1.Type, value2.Type));

            if (!(value1.Name == null ? value2.Name == null : value1.Name.Equals(value2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<System.String>(value1.Name, value2.Name));

            if (!(value1.Rule == null ? value2.Rule == null : value1.Rule.Equals(value2.Rule)))
                diff.Add(propertyNamePath + "Rule", new PropertyValues<System.String>(value1.Rule, value2.Rule));

            if (!(value1.ResourceFilter == null ? value2.ResourceFilter == null : value1.ResourceFilter.Equals(value2.ResourceFilter)))
                diff.Add(propertyNamePath + "ResourceFilter", new PropertyValues<System.String>(value1.ResourceFilter, value2.ResourceFilter));

            if (!value1.Actions.Equals(value2.Actions))
                diff.Add(propertyNamePath + "Actions", new PropertyValues<System.Int64>(value1.Actions, value2.Actions));

            if (!(value1.Comment == null ? value2.Comment == null : value1.Comment.Equals(value2.Comment)))
                diff.Add(propertyNamePath + "Comment", new PropertyValues<System.String>(value1.Comment, value2.Comment));

            if (!value1.Disabled.Equals(value2.Disabled))
                diff.Add(propertyNamePath + "Disabled", new PropertyValues<System.Boolean>(value1.Disabled, value2.Disabled));

            if (!value1.RuleContext.Equals(value2.RuleContext))
                diff.Add(propertyNamePath + "RuleContext", new PropertyValues<Garvovex.Backend.SDK.Model.RuleContextEnum>(value1.RuleContext, value2.RuleContext));

            if (!value1.SeedId.Equals(value2.SeedId))
                diff.Add(propertyNamePath + "SeedId", new PropertyValues<System.Guid>(value1.SeedId, value2.SeedId));

            if (!value1.Version.Equals(value2.Version))
                diff.Add(propertyNamePath + "Version", new PropertyValues<System.Int32>(value1.Version, value2.Version));

            // The condition holds exactly when one list is null and the other is not. The entry
            // records each side's null state, so a list against null gives (false, true).
            if (!(value1.Tags == null || value2.Tags != null) || (value1.Tags == null && value2.Tags != null))
                diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(value1.Tags == null, value2.Tags == null));
            // Tag membership is compared only when both lists exist.
            if (value1.Tags != null && value2.Tags != null)
            {
                // Keeps only the join pairs with a missing side, which are the tags whose ID
                // appears in just one list.
                var tagsGroupJoin = value1.Tags.FullOuterJoin(value2.Tags, (x) => x.ID).Where((x) => (x.Left == null || x.Right == null)).ToList();
                // Counts the tags found only in value1 and only in value2. For {A,B} against
                // {B,C}, A and C are unmatched, giving (1, 1). Equal tag ID sets add nothing, and
                // a tag whose ID matches but whose other fields changed goes unreported.
                if (tagsGroupJoin.Count>0) diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<System.Int32>(tagsGroupJoin.Count((m) => (m.Left != null)), tagsGroupJoin.Count((m) => (m.Right != null))));
            }
            return diff;
        }
        #endregion
    }
}
