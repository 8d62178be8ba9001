using System;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using System.Runtime.Serialization;
using ELG = Garvovex.Sense.ExtendedFramework.Logging;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// Description for ComputeProxyServiceCertificateCondensed.
	/// </summary>
	[DataContract]
    public class ProxyServiceCertificateCondensed : AbstractCondensedRepositoryRootObject
    {


        #region Properties

        /// <summary>
        /// This is the unique identifier for the ProxyServiceCertificate
        /// </summary>
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }


        #endregion


        #region Constructor

        /// <summary>
        /// Constructor ProxyServiceCertificateCondensed
        /// </summary>
        public ProxyServiceCertificateCondensed() : base()
        {
            // The all-zero Guid stands in until a real ID is assigned.
            ID = new Guid();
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
            // This cast makes null and foreign types compare as unequal.
            var x = obj as ProxyServiceCertificateCondensed;

            // Equality is decided by the base only.
            return x != null && base.Equals(x);
        }
        #endregion

        #region GetHashCode
        /// <summary>
        /// Serves as a hash function for computing a hash code
        /// </summary>
        public override int GetHashCode()
        {
            // Kept identical to the base hash so that it agrees with Equals.
            return base.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Returns a diff with all differences on the specified types.
        /// </summary>
        /// <param name="x1">First parameter</param>
        /// <param name="x2">Second parameter</param>
        public static ModelObjectDiff GetDiff(ProxyServiceCertificateCondensed x1, ProxyServiceCertificateCondensed x2)
        {
            // The top-level diff uses an empty prefix.
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Returns a diff with all differences on the specified types.
        /// </summary>
        /// <param name="diff">The diff to return.</param>
        /// <param name="propertyNamePath">The property name path. This can be used as a specified prefix path before the property names.</param>
        /// <param name="x1">First parameter</param>
        /// <param name="x2">Second parameter</param>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ProxyServiceCertificateCondensed x1, ProxyServiceCertificateCondensed x2)
        {
            // Only the ID is diffed, and both arguments must be non-null.
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            return diff;
        }
    }
}
