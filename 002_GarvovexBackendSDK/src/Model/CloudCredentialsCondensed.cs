/*
 * Carries the reduced view of a cloud connection, holding only the ID, the name and the endpoint
 * URI, serialized under the same names as in CloudCredentials. It gives value equality, hashing
 * and a field diff in the same style as the full class. The authentication fields, owner, stream,
 * interval and API path are not part of it.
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
    public class CloudCredentialsCondensed : AbstractCondensedRepositoryRootObject
    {
        #region Properties

		[DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "name")]
        public String Name { get; set; }

        [DataMember(Name = "cloudUri")]
        public String CloudUri { get; set; }

        #endregion

        #region Constructor

        public CloudCredentialsCondensed()
        {
            // Defaults match CloudCredentials for the shared fields: Guid.Empty, an empty name and
            // the same endpoint string.
            ID = new Guid();

            Name = "";
            CloudUri = "https://www.analyticscloud.example";
        }

        #endregion

		#region Members

        public override Boolean Equals(Object obj)
        {
            var that = obj as CloudCredentialsCondensed;

            // Strings compare ordinally and case-sensitively, and null matches only null.
            return that != null && base.Equals(that)
                && (Name == null ? that.Name == null : Name.Equals(that.Name))
                && (CloudUri == null ? that.CloudUri == null : CloudUri.Equals(that.CloudUri));
        }

        public override Int32 GetHashCode()
        {
            // Null strings hash as 0, mirroring the null checks in Equals.
            return base.GetHashCode() ^
                    ((Name != null ? Name.GetHashCode() : 0) * 397) ^
                    ((CloudUri != null ? CloudUri.GetHashCode() : 0) * 397);
        }

		public static ModelObjectDiff GetDiff(CloudCredentialsCondensed x1, CloudCredentialsCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// Appends to the passed diff under the propertyNamePath prefix and returns that diff. It
        /// checks only ID, Name and CloudUri, and both arguments must be non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, CloudCredentialsCondensed x1, CloudCredentialsCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.Name == null ? x2.Name == null : (x1.Name.Equals(x2.Name))))
                diff.Add(propertyNamePath + "Name", new PropertyValues<String>(x1.Name, x2.Name));
            if (!(x1.CloudUri == null ? x2.CloudUri == null : (x1.CloudUri.Equals(x2.CloudUri))))
                diff.Add(propertyNamePath + "CloudUri", new PropertyValues<String>(x1.CloudUri, x2.CloudUri));
            return diff;
        }

        #endregion
    }
}
