/*
 * Holds the condensed view of an app: its name, app ID, publish flag and time, stream, saved
 * product version, migration hash and availability status. Equals and GetHashCode combine the
 * inherited comparison with every field except AvailabilityStatus, and they match the stream by ID
 * only. GetDiff reports per-field mismatches under a path-prefixed name, with the root ID
 * included. The public GetDiff starts a fresh diff, while the internal overload adds to one that a
 * caller supplies.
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
    public class AppCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "appId")]
        public string AppId { get; set; }

        [DataMember(Name = "publishTime")]
        public System.DateTime PublishTime { get; set; }

        [DataMember(Name = "published")]
        public bool Published { get; set; }

        /// <summary>
        /// Stream is compared by its ID alone, so two stream objects that share an ID but differ
        /// otherwise count as equal.
        /// </summary>
        [DataMember(Name = "stream")]
        public Stream Stream { get; set; }

        [DataMember(Name = "savedInProductVersion")]
        public string SavedInProductVersion { get; set; }

        [DataMember(Name = "migrationHash")]
        public string MigrationHash { get; set; }

        /// <summary>
        /// AvailabilityStatus is not read by Equals, GetHashCode or GetDiff, so a change of status
        /// alone never alters the result of any of them.
        /// </summary>
        [DataMember(Name = "availabilityStatus")]
        public Model.AppAvailabilityStatus AvailabilityStatus { get; set; }


        public AppCondensed() 
        {
            // The strings start empty and PublishTime starts at the library's SQL minimum date, so
            // a fresh instance has no nulls in those fields, while Stream stays null.
            this.ID = default(Guid);
            this.Name = "";
            this.AppId = "";
            this.PublishTime = DateTimeUtilities.SQLMinValue;
            this.Published = false;
            this.SavedInProductVersion = "";
            this.MigrationHash = "";
            this.AvailabilityStatus = AppAvailabilityStatus.NotApplicable;
        }
                
        public override bool Equals(object obj)
        {
            // Strings compare with ordinal, case-sensitive String.Equals, so "App" and "app"
            // differ; a null on one side matches only a null on the other.
            var castObj = obj as AppCondensed;
            return castObj != null
                && base.Equals(castObj)
            && (Name == null ? castObj.Name == null : Name.Equals(castObj.Name))
            && (AppId == null ? castObj.AppId == null : AppId.Equals(castObj.AppId))
            && PublishTime.Equals(castObj.PublishTime)
            && Published.Equals(castObj.Published)
            && (Stream == null ? castObj.Stream == null : castObj.Stream != null && Stream.ID.Equals(castObj.Stream.ID))
            && (SavedInProductVersion == null ? castObj.SavedInProductVersion == null : SavedInProductVersion.Equals(castObj.SavedInProductVersion))
            && (MigrationHash == null ? castObj.MigrationHash == null : MigrationHash.Equals(castObj.MigrationHash))
            ;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Because * binds before ^, each step XORs in a field hash times 397. Published
                // adds 397 when true and 0 when false, and unchecked keeps the products from
                // throwing on overflow.
                var hashCode = base.GetHashCode();                
                hashCode = hashCode ^ (Name != null ? Name.GetHashCode() : 0) * 397;
                hashCode = hashCode ^ (AppId != null ? AppId.GetHashCode() : 0) * 397;
                hashCode = hashCode ^ PublishTime.GetHashCode() * 397;
                hashCode = hashCode ^ Published.GetHashCode() * 397;
                hashCode = hashCode ^ (Stream != null ? Stream.ID.GetHashCode() : 0) * 397;
                hashCode = hashCode ^ (SavedInProductVersion != null ? SavedInProductVersion.GetHashCode() : 0) * 397;
                hashCode = hashCode ^ (MigrationHash != null ? MigrationHash.GetHashCode() : 0) * 397;
                return hashCode;
            }
        }

        public static ModelObjectDiff GetDiff(AppCondensed x1, AppCondensed x2)
        {
            // With an empty prefix the keys read like "PublishTime"; both objects must be
            // non-null, since their fields are read directly.
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AppCondensed x1,
            AppCondensed x2)
        {
            // The prefix is joined without a separator, and entries go into the caller's diff,
            // which is returned so that calls can be chained.
            if (!x1.ID.Equals(x2.ID))
                diff.Add($"{propertyNamePath}ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add($"{propertyNamePath}Name", new PropertyValues<string>(x1.Name, x2.Name));
            if (!(x1.AppId == null ? x2.AppId == null : x1.AppId.Equals(x2.AppId)))
                diff.Add($"{propertyNamePath}AppId", new PropertyValues<string>(x1.AppId, x2.AppId));
            if (!x1.PublishTime.Equals(x2.PublishTime))
                diff.Add($"{propertyNamePath}PublishTime", new PropertyValues<DateTime>(x1.PublishTime, x2.PublishTime));
            if (!x1.Published.Equals(x2.Published))
                diff.Add($"{propertyNamePath}Published", new PropertyValues<bool>(x1.Published, x2.Published));
                     
            // A stream present on one side only yields a Stream.IsNull entry, for example (true,
            // false) when only x1 lacks one. Differing IDs yield a Stream.ID entry, and both null
            // adds nothing.
            if (x1.Stream != null && x2.Stream == null || x1.Stream == null && x2.Stream != null)
                diff.Add($"{propertyNamePath}Stream.IsNull", new PropertyValues<bool>(x1.Stream == null, x2.Stream == null));
            else if (x1.Stream != null && x2.Stream != null && !x1.Stream.ID.Equals(x2.Stream.ID))
                diff.Add($"{propertyNamePath}Stream.ID", new PropertyValues<Guid>(x1.Stream.ID, x2.Stream.ID));
            if (!(x1.SavedInProductVersion == null ? x2.SavedInProductVersion == null : x1.SavedInProductVersion.Equals(x2.SavedInProductVersion)))
                diff.Add($"{propertyNamePath}SavedInProductVersion", new PropertyValues<string>(x1.SavedInProductVersion, x2.SavedInProductVersion));
            if (!(x1.MigrationHash == null ? x2.MigrationHash == null : x1.MigrationHash.Equals(x2.MigrationHash)))
                diff.Add($"{propertyNamePath}MigrationHash", new PropertyValues<string>(x1.MigrationHash, x2.MigrationHash));
            
            return diff;
        }
    }
}
