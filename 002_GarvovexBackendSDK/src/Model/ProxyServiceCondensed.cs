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
	/// Description for ComputeProxyServiceCondensed.
	/// </summary>
	[DataContract]
    public class ProxyServiceCondensed : AbstractCondensedRepositoryRootObject
    {


        #region Properties

        /// <summary>
        /// This is the unique identifier for the ProxyService
        /// </summary>
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }


        #endregion


        #region Constructor

        /// <summary>
        /// Constructor ProxyServiceCondensed
        /// </summary>
        public ProxyServiceCondensed() : base()
        {
            // The all-zero Guid is the starting ID.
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
            // Null input or a different type yields false.
            var x = obj as ProxyServiceCondensed;

            // All equality is left to the base; this class adds no fields to compare.
            return x != null && base.Equals(x);
        }
        #endregion

        #region GetHashCode
        /// <summary>
        /// Serves as a hash function for computing a hash code
        /// </summary>
        public override int GetHashCode()
        {
            // Matches Equals by using the base hash alone.
            return base.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Returns a diff with all differences on the specified types.
        /// </summary>
        /// <param name="x1">First parameter</param>
        /// <param name="x2">Second parameter</param>
        public static ModelObjectDiff GetDiff(ProxyServiceCondensed x1, ProxyServiceCondensed x2)
        {
            // An empty prefix makes the entry appear as "ID".
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Returns a diff with all differences on the specified types.
        /// </summary>
        /// <param name="diff">The diff to return.</param>
        /// <param name="propertyNamePath">The property name path. This can be used as a specified prefix path before the property names.</param>
        /// <param name="x1">First parameter</param>
        /// <param name="x2">Second parameter</param>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ProxyServiceCondensed x1, ProxyServiceCondensed x2)
        {
            // Neither argument is null-checked, and only the ID is compared.
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            return diff;
        }
    }
}
