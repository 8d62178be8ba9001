using System;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using System.Runtime.Serialization;
using ELG = Garvovex.Sense.ExtendedFramework.Logging;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
    /// Description for ComputePrintingServiceSettingsLogVerbosityCondensed.
    /// </summary>
    [DataContract]
    public class PrintingServiceSettingsLogVerbosityCondensed : AbstractCondensedRepositoryObject
    {


        #region Properties

        /// <summary>
        /// This is the unique identifier for the PrintingServiceSettings
        /// </summary>
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }


        #endregion


        #region Constructor

        /// <summary>
        /// Constructor PrintingServiceSettingsLogVerbosityCondensed
        /// </summary>
        public PrintingServiceSettingsLogVerbosityCondensed() : base()
        {
            // new Guid() is the all-zero Guid, not a fresh one, so every new instance starts with
            // the same empty identifier until a real ID is assigned.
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
            // The "as" cast yields null for null input and for any other type, so Equals returns
            // false for both instead of throwing.
            var x = obj as PrintingServiceSettingsLogVerbosityCondensed;

            // No field beyond the base is compared here; equality rests entirely on the base class
            // and must stay consistent with GetHashCode below.
            return x != null && base.Equals(x);
        }
        #endregion

        #region GetHashCode
        /// <summary>
        /// Serves as a hash function for computing a hash code
        /// </summary>
        public override int GetHashCode()
        {
            // Delegates to the base so that objects equal under Equals above always hash alike.
            return base.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Returns a diff with all differences on the specified types.
        /// </summary>
        /// <param name="x1">First parameter</param>
        /// <param name="x2">Second parameter</param>
        public static ModelObjectDiff GetDiff(PrintingServiceSettingsLogVerbosityCondensed x1, PrintingServiceSettingsLogVerbosityCondensed x2)
        {
            // Starts a fresh diff with an empty prefix, so reported property names appear bare,
            // such as "ID".
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Returns a diff with all differences on the specified types.
        /// </summary>
        /// <param name="diff">The diff to return.</param>
        /// <param name="propertyNamePath">The property name path. This can be used as a specified prefix path before the property names.</param>
        /// <param name="x1">First parameter</param>
        /// <param name="x2">Second parameter</param>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, PrintingServiceSettingsLogVerbosityCondensed x1, PrintingServiceSettingsLogVerbosityCondensed x2)
        {
            // Both arguments are dereferenced without a null check, so callers must pass two
            // non-null objects. The prefix is joined directly, so a nested caller passes something
            // like "Settings." to get "Settings.ID".
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            return diff;
        }
    }
}
