/*
 * Holds a serializable record that links a server node configuration, an app and an app data
 * segment, together with a hash string, on top of the common repository root fields. Equals and
 * GetHashCode run the inherited comparison and then match the three linked objects by ID only and
 * Hash as an ordinal string. GetDiff checks the same fields plus the root ID, dates and user name,
 * and records each mismatch under a path-prefixed property name. The public overload starts a
 * fresh diff, and the internal one lets a caller add to an existing diff.
 */
using System;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.Communication.ModelRules;
using Garvovex.Sense.ExtendedFramework.Extensions;
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class AppAvailability : AbstractRepositoryRootObject
    {
        /// <summary>
        /// ID is the only member marked InCondensed here, which matches AppAvailabilityCondensed,
        /// since that type holds only an ID.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override System.DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override System.DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        /// <summary>
        /// Linked objects count only by their ID in Equals, GetHashCode and GetDiff, so a change
        /// inside a linked object never shows up as a difference here.
        /// </summary>
        [DataMember(Name = "serverNodeConfiguration")]
        public Model.ServerNodeConfiguration ServerNodeConfiguration { get; set; }

        [DataMember(Name = "app")]
        public Model.App App { get; set; }

        [DataMember(Name = "appDataSegment")]
        public Model.AppDataSegment AppDataSegment { get; set; }

        [DataMember(Name = "hash")]
        public string Hash { get; set; }


        public AppAvailability() 
        {
            // new Guid() yields the default Guid, not a newly generated one, so ID needs assigning
            // for a distinct identity; the strings start empty rather than null.
            this.ID = new Guid();
            this.CreatedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedByUserName = "";
            this.Hash = "";
        }
                
        public override bool Equals(object obj)
        {
            // The as-cast gives null for a null or foreign argument, which makes the result false;
            // a reference field matches when both sides are null, or when both are set with equal
            // IDs.
            var castObj = obj as AppAvailability;
            return castObj != null
                && base.Equals(castObj)
            && (ServerNodeConfiguration == null ? castObj.ServerNodeConfiguration == null : castObj.ServerNodeConfiguration != null && ServerNodeConfiguration.ID.Equals(castObj.ServerNodeConfiguration.ID))
            && (App == null ? castObj.App == null : castObj.App != null && App.ID.Equals(castObj.App.ID))
            && (AppDataSegment == null ? castObj.AppDataSegment == null : castObj.AppDataSegment != null && AppDataSegment.ID.Equals(castObj.AppDataSegment.ID))
            && (Hash == null ? castObj.Hash == null : Hash.Equals(castObj.Hash))
            ;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplication binds tighter than ^, so each step XORs in a field hash times
                // 397, and unchecked lets that product wrap. A null link adds 0, and an App ID
                // hashing to 2 adds 2 * 397 = 794.
                var hashCode = base.GetHashCode();                
                hashCode = hashCode ^ (ServerNodeConfiguration != null ? ServerNodeConfiguration.ID.GetHashCode() : 0) * 397;
                hashCode = hashCode ^ (App != null ? App.ID.GetHashCode() : 0) * 397;
                hashCode = hashCode ^ (AppDataSegment != null ? AppDataSegment.ID.GetHashCode() : 0) * 397;
                hashCode = hashCode ^ (Hash != null ? Hash.GetHashCode() : 0) * 397;
                return hashCode;
            }
        }

        public static ModelObjectDiff GetDiff(AppAvailability x1, AppAvailability x2)
        {
            // With an empty prefix the keys read like "App.ID"; both arguments must be non-null,
            // because their fields are read without a check.
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AppAvailability x1,
            AppAvailability x2)
        {
            // propertyNamePath is prepended as it is, with no separator, so a nesting caller must
            // end it with its own dot; the given diff is filled and then returned.
            if (!x1.ID.Equals(x2.ID))
                diff.Add($"{propertyNamePath}ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add($"{propertyNamePath}CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add($"{propertyNamePath}ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add($"{propertyNamePath}ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
                     
            // When exactly one side is null, only an IsNull entry with both null flags is written,
            // for example (false, true) when x2 lacks the link. Both null adds nothing, and an ID
            // entry appears only when both sides are set.
            if (x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration == null || x1.ServerNodeConfiguration == null && x2.ServerNodeConfiguration != null)
                diff.Add($"{propertyNamePath}ServerNodeConfiguration.IsNull", new PropertyValues<bool>(x1.ServerNodeConfiguration == null, x2.ServerNodeConfiguration == null));
            else if (x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration != null && !x1.ServerNodeConfiguration.ID.Equals(x2.ServerNodeConfiguration.ID))
                diff.Add($"{propertyNamePath}ServerNodeConfiguration.ID", new PropertyValues<Guid>(x1.ServerNodeConfiguration.ID, x2.ServerNodeConfiguration.ID));
            if (x1.App != null && x2.App == null || x1.App == null && x2.App != null)
                diff.Add($"{propertyNamePath}App.IsNull", new PropertyValues<bool>(x1.App == null, x2.App == null));
            else if (x1.App != null && x2.App != null && !x1.App.ID.Equals(x2.App.ID))
                diff.Add($"{propertyNamePath}App.ID", new PropertyValues<Guid>(x1.App.ID, x2.App.ID));
            if (x1.AppDataSegment != null && x2.AppDataSegment == null || x1.AppDataSegment == null && x2.AppDataSegment != null)
                diff.Add($"{propertyNamePath}AppDataSegment.IsNull", new PropertyValues<bool>(x1.AppDataSegment == null, x2.AppDataSegment == null));
            else if (x1.AppDataSegment != null && x2.AppDataSegment != null && !x1.AppDataSegment.ID.Equals(x2.AppDataSegment.ID))
                diff.Add($"{propertyNamePath}AppDataSegment.ID", new PropertyValues<Guid>(x1.AppDataSegment.ID, x2.AppDataSegment.ID));
            if (!(x1.Hash == null ? x2.Hash == null : x1.Hash.Equals(x2.Hash)))
                diff.Add($"{propertyNamePath}Hash", new PropertyValues<string>(x1.Hash, x2.Hash));
            
            return diff;
        }
    }
}
