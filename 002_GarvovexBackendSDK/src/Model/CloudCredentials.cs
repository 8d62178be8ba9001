/*
 * Describes one cloud connection as a data-contract object: display name, owning user, stream,
 * authentication id and key, endpoint URI, sync interval and API path, plus the audit fields from
 * the repository base. Equals and GetHashCode give value semantics, comparing strings by value and
 * the Owner and Stream references by ID only. GetDiff reports each changed field by name. Its
 * public overload starts an empty diff, and the internal one appends under a caller-supplied path
 * prefix so a parent object can nest it. CloudAppSyncStatus refers to an instance of this class
 * and compares it by ID alone.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
    public class CloudCredentials : AbstractRepositoryRootObject
    {
        #region Properties

		/// <summary>
		/// ID, Name and CloudUri are the properties tagged InCondensed, matching the three that
		/// CloudCredentialsCondensed carries under the same serialized names.
		/// </summary>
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

		[DataMember(Name = "owner")]
        public User Owner { get; set; }

		[DataMember(Name="stream")]
        public Stream Stream { get; set; }

		/// <summary>
		/// AuthenticationId and AuthenticationKey are both serialized, compared in Equals, hashed,
		/// and reported in GetDiff with their old and new values.
		/// </summary>
		[DataMember(Name = "authenticationId")]
        public String AuthenticationId { get; set; }

		[DataMember(Name = "authenticationKey")]
        public String AuthenticationKey { get; set; }

		[InCondensed]
		[DataMember(Name = "cloudUri")]
        public String CloudUri { get; set; }

		[DataMember(Name = "syncInterval")]
        public Int32 SyncInterval { get; set; }

		[DataMember(Name = "apiPath")]
        public String ApiPath { get; set; }

        #endregion

        #region Constructor

        public CloudCredentials()
        {
            // Guid.Empty, not a generated ID, so fresh instances share the same ID.
            ID = new Guid();
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            Name = "";
            // AuthenticationKey is not set here, so it starts null while AuthenticationId starts
            // empty; Equals and GetDiff treat null and empty as different.
            AuthenticationId = "";
            // The condensed class uses the same default endpoint string, so fresh full and
            // condensed objects agree on CloudUri.
            CloudUri = "https://www.analyticscloud.example";
            // 60 * 60 evaluates to 3600; this class fixes no unit for it.
            SyncInterval = 60 * 60;
            ApiPath = "api/v1/apps";
        }

        #endregion

		#region Members

        public override Boolean Equals(Object obj)
        {
            var that = obj as CloudCredentials;

            // Strings compare with String.Equals, which is ordinal and case-sensitive, so a
            // CloudUri that differs only in letter case makes two objects unequal. Owner and
            // Stream match when both are null or both have the same ID.
            return that != null && base.Equals(that)
                && (Name == null ? that.Name == null : Name.Equals(that.Name))
                && (Owner == null ? that.Owner == null : that.Owner != null && Owner.ID.Equals(that.Owner.ID))
                && (Stream == null ? that.Stream == null : that.Stream != null && Stream.ID.Equals(that.Stream.ID))
                && (AuthenticationId == null ? that.AuthenticationId == null : AuthenticationId.Equals(that.AuthenticationId))
                && (AuthenticationKey == null ? that.AuthenticationKey == null : AuthenticationKey.Equals(that.AuthenticationKey))
                && (CloudUri == null ? that.CloudUri == null : CloudUri.Equals(that.CloudUri))
                && SyncInterval.Equals(that.SyncInterval)
                && (ApiPath == null ? that.ApiPath == null : ApiPath.Equals(that.ApiPath));
        }

        public override Int32 GetHashCode()
        {
            // Each term mirrors an Equals check: strings by their own hash, Owner and Stream by
            // ID, and null as 0. Each is scaled by 397 and XOR-combined.
            return base.GetHashCode() ^
                    ((Name != null ? Name.GetHashCode() : 0) * 397) ^
                    ((Owner != null ? Owner.ID.GetHashCode() : 0) * 397) ^
                    ((Stream != null ? Stream.ID.GetHashCode() : 0) * 397) ^
                    ((AuthenticationId != null ? AuthenticationId.GetHashCode() : 0) * 397) ^
                    ((AuthenticationKey != null ? AuthenticationKey.GetHashCode() : 0) * 397) ^
                    ((CloudUri != null ? CloudUri.GetHashCode() : 0) * 397) ^
                    (SyncInterval.GetHashCode() * 397) ^
                    ((ApiPath != null ? ApiPath.GetHashCode() : 0) * 397);
        }

		public static ModelObjectDiff GetDiff(CloudCredentials x1, CloudCredentials x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// Both instances must be non-null, since x1 and x2 are dereferenced without checks. Names
        /// are built by plain concatenation, so a prefix of Credentials. produces Credentials.Name.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, CloudCredentials x1, CloudCredentials x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : (x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<String>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!(x1.Name == null ? x2.Name == null : (x1.Name.Equals(x2.Name))))
                diff.Add(propertyNamePath + "Name", new PropertyValues<String>(x1.Name, x2.Name));
            // Example: x1.Owner set and x2.Owner null gives Owner.IsNull with false then true.
            // With both set and different IDs, the entry is Owner.ID with the two Guids instead.
            if ((x1.Owner == null && x2.Owner != null) || (x1.Owner != null && x2.Owner == null))
                diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<Boolean>(x1.Owner == null, x2.Owner == null));
            else if (x1.Owner != null && x2.Owner != null && !x1.Owner.ID.Equals(x2.Owner.ID))
                diff.Add(propertyNamePath + "Owner.ID", new PropertyValues<Guid>(x1.Owner.ID, x2.Owner.ID));
            if ((x1.Stream == null && x2.Stream != null) || (x1.Stream != null && x2.Stream == null))
                diff.Add(propertyNamePath + "Stream.IsNull", new PropertyValues<Boolean>(x1.Stream == null, x2.Stream == null));
            else if (x1.Stream != null && x2.Stream != null && !x1.Stream.ID.Equals(x2.Stream.ID))
                diff.Add(propertyNamePath + "Stream.ID", new PropertyValues<Guid>(x1.Stream.ID, x2.Stream.ID));
            if (!(x1.AuthenticationId == null ? x2.AuthenticationId == null : (x1.AuthenticationId.Equals(x2.AuthenticationId))))
                diff.Add(propertyNamePath + "AuthenticationId", new PropertyValues<String>(x1.AuthenticationId, x2.AuthenticationId));
            if (!(x1.AuthenticationKey == null ? x2.AuthenticationKey == null : (x1.AuthenticationKey.Equals(x2.AuthenticationKey))))
                diff.Add(propertyNamePath + "AuthenticationKey", new PropertyValues<String>(x1.AuthenticationKey, x2.AuthenticationKey));
            if (!(x1.CloudUri == null ? x2.CloudUri == null : (x1.CloudUri.Equals(x2.CloudUri))))
                diff.Add(propertyNamePath + "CloudUri", new PropertyValues<String>(x1.CloudUri, x2.CloudUri));
            // SyncInterval is the only numeric field; a change from 3600 to 1800 is recorded with
            // both values.
            if (!x1.SyncInterval.Equals(x2.SyncInterval))
                diff.Add(propertyNamePath + "SyncInterval", new PropertyValues<Int32>(x1.SyncInterval, x2.SyncInterval));
            if (!(x1.ApiPath == null ? x2.ApiPath == null : (x1.ApiPath.Equals(x2.ApiPath))))
                diff.Add(propertyNamePath + "ApiPath", new PropertyValues<String>(x1.ApiPath, x2.ApiPath));
            return diff;
        }

        #endregion
    }
}
