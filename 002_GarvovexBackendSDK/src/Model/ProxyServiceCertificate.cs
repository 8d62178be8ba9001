using System;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using System.Runtime.Serialization;
using ELG = Garvovex.Sense.ExtendedFramework.Logging;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// Description for ComputeProxyServiceCertificate.
	/// </summary>
	[DataContract]
    public class ProxyServiceCertificate : AbstractRepositoryRootObject
    {


        #region Properties

        /// <summary>
        /// This is the unique identifier for the ProxyServiceCertificate
        /// </summary>
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }


        /// <summary>
        /// Created date for ProxyServiceCertificate
        /// </summary>
        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }


        /// <summary>
        /// Modified date for ProxyServiceCertificate
        /// </summary>
        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }


        /// <summary>
        /// ModifiedByUserName for ProxyServiceCertificate
        /// </summary>
        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }


        /// <summary>
        /// Description ProxyService
        /// </summary>
        [DataMember(Name = "proxyService")]
        public ProxyService ProxyService { get; set; }


        /// <summary>
        /// Description X509Certificate
        /// </summary>
        [DataMember(Name = "x509Certificate")]
        public string X509Certificate { get; set; }


        #endregion


        #region Constructor

        /// <summary>
        /// Constructor ProxyServiceCertificate
        /// </summary>
        public ProxyServiceCertificate() : base()
        {
            // The ID starts as the all-zero Guid and the dates at the SQL minimum. The certificate
            // text starts empty, and ProxyService starts null.
            ID = new Guid();
            CreatedDate = Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
            ModifiedDate = Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            X509Certificate = "";
        }

        #endregion

        #region Equals
        /// <summary>
        /// Compare one SDK object with another object of the same type
        /// </summary>
        /// <param name="obj">
        /// The object to compare with the current object
        /// </param>
        public override bool Equals(object obj)
        {
            // Null input or another type means not equal.
            var i = obj as ProxyServiceCertificate;

            // ProxyService is compared only by ID. If this side has one and i's is null,
            // they are not equal. The certificate text is compared ordinally.
            return i != null && base.Equals(i) && (ProxyService == null ? i.ProxyService == null : i.ProxyService != null && ProxyService.ID.Equals(i.ProxyService.ID)) && (X509Certificate == null ? i.X509Certificate == null : X509Certificate.Equals(i.X509Certificate));
        }
        #endregion

        #region GetHashCode
        /// <summary>
        /// Serves as a hash function for computing a hash code
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes ProxyService by ID, to match Equals. Both terms are multiplied by 397 before
            // XOR, so the two fields are not weighted differently.
            return (base.GetHashCode()) ^ ((ProxyService != null ? ProxyService.ID.GetHashCode() : 0) * 397) ^ ((X509Certificate != null ? X509Certificate.GetHashCode() : 0) * 397);
        }

        #endregion

        /// <summary>
        /// Returns a diff with all differences on the specified types.
        /// </summary>
        /// <param name="x1">First parameter</param>
        /// <param name="x2">Second parameter</param>
        public static ModelObjectDiff GetDiff(ProxyServiceCertificate x1, ProxyServiceCertificate x2)
        {
            // Diffs start with no path prefix.
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Returns a diff with all differences on the specified types.
        /// </summary>
        /// <param name="diff">The diff to return.</param>
        /// <param name="propertyNamePath">The property name path. This can be used as a specified prefix path before the property names.</param>
        /// <param name="x1">First parameter</param>
        /// <param name="x2">Second parameter</param>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ProxyServiceCertificate x1, ProxyServiceCertificate x2)
        {
            // Both certificates must be non-null.
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // A change in the referenced service is reported as an IsNull flag or as an ID change;
            // its inner fields are never diffed.
            if ((x1.ProxyService != null && x2.ProxyService == null) || (x1.ProxyService == null && x2.ProxyService != null)) diff.Add(propertyNamePath + "ProxyService.IsNull", new PropertyValues<bool>(x1.ProxyService == null, x2.ProxyService == null));
            else if (x1.ProxyService != null && x2.ProxyService != null && !x1.ProxyService.ID.Equals(x2.ProxyService.ID)) diff.Add(propertyNamePath + "ProxyService.ID", new PropertyValues<Guid>(x1.ProxyService.ID, x2.ProxyService.ID));
            // Null and empty are treated as different values here.
            if (!(x1.X509Certificate == null ? x2.X509Certificate == null : x1.X509Certificate.Equals(x2.X509Certificate))) diff.Add(propertyNamePath + "X509Certificate", new PropertyValues<string>(x1.X509Certificate, x2.X509Certificate));
            return diff;
        }
    }
}
