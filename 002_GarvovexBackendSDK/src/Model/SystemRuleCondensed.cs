/*
 * Holds a compact, serializable view of a system rule and compares two instances of it. Each
 * property maps to a camelCase wire name through DataMember, and the constructor fills in defaults
 * that are not null. Equals and GetHashCode build on the base class and cover the same eight
 * properties other than ID. GetDiff checks those eight plus ID and records each mismatch under a
 * property-path key.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
    //Begin SystemRuleCondensed.cs
    [DataContract]
    public class SystemRuleCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID {get; set;}
        [DataMember(Name = "category")]
        public string Category {get; set;}
        [DataMember(Name = "type")]
        public string Type {get; set;}
        [DataMember(Name = "name")]
        public string Name {get; set;}
        [DataMember(Name = "rule")]
        public string Rule {get; set;}
        [DataMember(Name = "resourceFilter")]
        public string ResourceFilter {get; set;}
        [DataMember(Name = "actions")]
        public long Actions {get; set;}
        [DataMember(Name = "comment")]
        public string Comment {get; set;}
        [DataMember(Name = "disabled")]
        public bool Disabled {get; set;}

        /// <summary>
        /// Strings start empty rather than null, and Type starts as "Custom". The parameterless
        /// Guid constructor gives every new instance the same ID until one is assigned. Serializers
        /// that skip constructors, such as DataContractSerializer, leave absent members null, and
        /// the comparisons below accept null strings.
        /// </summary>
        public SystemRuleCondensed()
        {
            ID = new Guid();
            Category = "";
            Type = "Custom";
            Name = "";
            Rule = "";
            ResourceFilter = "";
            Actions = 0;
            Comment = "";
            Disabled = false;
        }

        public override bool Equals(object obj)
        {
            var p = obj as SystemRuleCondensed;
            // The static string.Equals is ordinal and null-safe, so two null fields count as
            // equal. ID is not compared here beyond whatever base.Equals checks.
            return p != null && base.Equals(p) && string.Equals(Category, p.Category) && string.Equals(Type, p.Type) && string.Equals(Name, p.Name) && string.Equals(Rule, p.Rule) && string.Equals(ResourceFilter, p.ResourceFilter) && Actions.Equals(p.Actions) && string.Equals(Comment, p.Comment) && Disabled.Equals(p.Disabled);
        }

        public override int GetHashCode()
        {
            // Multiplication binds tighter than XOR, so each property hash is multiplied by 397
            // before it is XORed in, and a null string adds 0. For example, Actions = 2
            // contributes 794 and Disabled = true contributes 397, while false contributes
            // nothing.
            return base.GetHashCode() ^ (Category != null ? Category.GetHashCode() : 0) * 397 ^ (Type != null ? Type.GetHashCode() : 0) * 397 ^ (Name != null ? Name.GetHashCode() : 0) * 397 ^ (Rule != null ? Rule.GetHashCode() : 0) * 397 ^ (ResourceFilter != null ? ResourceFilter.GetHashCode() : 0) * 397 ^ Actions.GetHashCode() * 397 ^ (Comment != null ? Comment.GetHashCode() : 0) * 397 ^ Disabled.GetHashCode() * 397;
        }
        public static ModelObjectDiff GetDiff(SystemRuleCondensed x1, SystemRuleCondensed x2)
        {
            // Starts an empty diff with no path prefix, so keys are bare property names such as
            // "Name".
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        #region Internal supporting methods
        /// <summary>
        /// Appends one entry per differing property to the given diff, keyed by propertyNamePath
        /// plus the property name and holding the x1 value then the x2 value. It returns that same
        /// diff so parent objects can nest calls. Both arguments are dereferenced, so neither may
        /// be null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, SystemRuleCondensed x1, SystemRuleCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!string.Equals(x1.Category, x2.Category))
                diff.Add(propertyNamePath + "Category", new PropertyValues<String>(x1.Category, x2.Category));
            if (!string.Equals(x1.Type, x2.Type))
                diff.Add(propertyNamePath + "Type", new PropertyValues<String>(x1.Type, x2.Type));
            if (!string.Equals(x1.Name, x2.Name))
                diff.Add(propertyNamePath + "Name", new PropertyValues<String>(x1.Name, x2.Name));
            if (!string.Equals(x1.Rule, x2.Rule))
                diff.Add(propertyNamePath + "Rule", new PropertyValues<String>(x1.Rule, x2.Rule));
            if (!string.Equals(x1.ResourceFilter, x2.ResourceFilter))
                diff.Add(propertyNamePath + "ResourceFilter", new PropertyValues<String>(x1.ResourceFilter, x2.ResourceFilter));
            if (!x1.Actions.Equals(x2.Actions))
                diff.Add(propertyNamePath + "Actions", new PropertyValues<long>(x1.Actions, x2.Actions));
            if (!string.Equals(x1.Comment, x2.Comment))
                diff.Add(propertyNamePath + "Comment", new PropertyValues<String>(x1.Comment, x2.Comment));
            if (!x1.Disabled.Equals(x2.Disabled))
                diff.Add(propertyNamePath + "Disabled", new PropertyValues<bool>(x1.Disabled, x2.Disabled));
            return diff;
        }
        #endregion
    }
    //End SystemRuleCondensed.cs
}
