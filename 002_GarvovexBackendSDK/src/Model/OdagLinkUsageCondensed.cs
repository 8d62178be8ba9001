/*
 * Holds a condensed, serializable record of one link usage: an id, a reference to a selection App,
 * that app's original name and a flag. Equals, GetHashCode and GetDiff all match the App by its ID
 * only. A null string equals only another null string. GetDiff walks the fields in a fixed order
 * and adds one entry to a ModelObjectDiff for each field that differs.
 */
using System;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    [global::System.Runtime.Serialization.DataContractAttribute()]
    public class OdagLinkUsageCondensed : AbstractCondensedRepositoryRootObject
    {
        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"id")]
        public override System.Guid ID { get; set; }
        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"selectionApp")]
        public App SelectionApp { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"selectionAppOrigName")]
        public string SelectionAppOrigName { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"originalApp")]
        public bool OriginalApp { get; set; }


        /// <summary>
        /// Strings start empty rather than null and the ID starts as the default Guid. SelectionApp
        /// is left null until it is assigned.
        /// </summary>
        public OdagLinkUsageCondensed() : base()
        {
            this.ID = default(System.Guid);
            this.SelectionAppOrigName = "";
            this.OriginalApp = false;
        }


        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Two usages can be equal while holding different App instances, as long as both apps
            // are null or both share one ID. Any other type, or null, gives false.
            var other = obj as OdagLinkUsageCondensed;
            return other != null
                && (base.Equals(other))
                && (this.SelectionApp == null ? other.SelectionApp == null : other.SelectionApp != null && this.SelectionApp.ID.Equals(other.SelectionApp.ID))
                && (this.SelectionAppOrigName == null ? other.SelectionAppOrigName == null : this.SelectionAppOrigName.Equals(other.SelectionAppOrigName))
                && (this.OriginalApp.Equals(other.OriginalApp))
            ;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Each term is multiplied by 397 before the XOR, because * binds tighter than ^. The
            // hashed fields are the ones compared in Equals, so usages that are equal here get
            // equal terms.
            return base.GetHashCode()
                ^ (this.SelectionApp == null ? 0 : this.SelectionApp.ID.GetHashCode()) * 397
                ^ (this.SelectionAppOrigName == null ? 0 : this.SelectionAppOrigName.GetHashCode()) * 397
                ^ this.OriginalApp.GetHashCode() * 397
            ;
        }

        public static ModelObjectDiff GetDiff(OdagLinkUsageCondensed x1, OdagLinkUsageCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Appends to the given diff and returns it. propertyNamePath is prepended with no
        /// separator, so a caller passing "Link." gets keys such as "Link.SelectionApp.ID". Neither
        /// x1 nor x2 may be null, since the ID of each is read at once.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, OdagLinkUsageCondensed x1, OdagLinkUsageCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<global::System.Guid>(x1.ID, x2.ID));

            // If only one side has an app, the key SelectionApp.IsNull records both null flags,
            // for example (false, true) when x2 lacks it. If both have apps with different IDs,
            // SelectionApp.ID is recorded instead. Two nulls add nothing.
            if((x1.SelectionApp != null && x2.SelectionApp == null) || (x1.SelectionApp == null && x2.SelectionApp != null)) diff.Add(propertyNamePath + "SelectionApp.IsNull", new PropertyValues<bool>(x1.SelectionApp == null, x2.SelectionApp == null));
            else if(x1.SelectionApp != null && x2.SelectionApp != null && !x1.SelectionApp.ID.Equals(x2.SelectionApp.ID))diff.Add(propertyNamePath + "SelectionApp.ID", new PropertyValues<global::System.Guid>(x1.SelectionApp.ID, x2.SelectionApp.ID));
            if (!(x1.SelectionAppOrigName == null ? x2.SelectionAppOrigName == null : x1.SelectionAppOrigName.Equals(x2.SelectionAppOrigName))) diff.Add(propertyNamePath + "SelectionAppOrigName", new PropertyValues<global::System.String>(x1.SelectionAppOrigName, x2.SelectionAppOrigName));
            if (!x1.OriginalApp.Equals(x2.OriginalApp)) diff.Add(propertyNamePath + "OriginalApp", new PropertyValues<global::System.Boolean>(x1.OriginalApp, x2.OriginalApp));
            return diff;
        }

    }
}
