/*
 * Holds the short form of a temporary content record: ID, DataLocation, LogicalPath, ExternalPath
 * and ServeOptions, which is the same set TempContent marks InCondensed, serialized under
 * camelCase names. The constructor sets every string to "" and ServeOptions to 0. Equals combines
 * base.Equals with the four non-ID properties. GetDiff adds one path-keyed ModelObjectDiff entry
 * for each differing property, including ID.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// DataContract serializes only members that carry DataMember, and all five properties here
    /// carry one.
    /// </summary>
    [DataContract]
    public class TempContentCondensed : AbstractCondensedRepositoryRootObject, IStaticContentReferenceBaseCondensed
    {

        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "dataLocation")]
        public String DataLocation { get; set; }

        [DataMember(Name = "logicalPath")]
        public String LogicalPath { get; set; }

        [DataMember(Name = "externalPath")]
        public String ExternalPath { get; set; }

        [DataMember(Name = "serveOptions")]
        public long ServeOptions { get; set; }

        /// <summary>
        /// The body runs after base() has finished, so the ID seen after construction is the one
        /// assigned here, even though ID overrides a base property.
        /// </summary>
        public TempContentCondensed()
            : base()
        {
            this.ID = Guid.Empty;
            this.DataLocation = "";
            this.LogicalPath = "";
            this.ExternalPath = "";
            this.ServeOptions = 0;
        }

        /// <summary>
        /// A null or non-TempContentCondensed obj fails the as cast and returns false before any
        /// property of o is read. Strings match ordinally and null equals only null, so "" and null
        /// differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            TempContentCondensed o = obj as TempContentCondensed;
            return o != null &&
                base.Equals(o) &&
            (DataLocation == null ? o.DataLocation == null : DataLocation.Equals(o.DataLocation)) &&
            (LogicalPath == null ? o.LogicalPath == null : LogicalPath.Equals(o.LogicalPath)) &&
            (ExternalPath == null ? o.ExternalPath == null : ExternalPath.Equals(o.ExternalPath)) &&
            ServeOptions.Equals(o.ServeOptions) &&
                    (DataLocation == null ? o.DataLocation == null : DataLocation.Equals(o.DataLocation)) &&
            (LogicalPath == null ? o.LogicalPath == null : LogicalPath.Equals(o.LogicalPath)) &&
            (ExternalPath == null ? o.ExternalPath == null : ExternalPath.Equals(o.ExternalPath)) &&
            ServeOptions.Equals(o.ServeOptions)
            ;
        }

        /// <summary>
        /// Null strings contribute 0 to the hash, matching Equals, where null equals only null. The
        /// multiplication by 397 wraps on overflow in the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            return
                base.GetHashCode() ^
                ((DataLocation != null ? DataLocation.GetHashCode() : 0) * 397) ^
            ((LogicalPath != null ? LogicalPath.GetHashCode() : 0) * 397) ^
            ((ExternalPath != null ? ExternalPath.GetHashCode() : 0) * 397) ^
            (ServeOptions.GetHashCode() * 397) ^
                    ((DataLocation != null ? DataLocation.GetHashCode() : 0) * 397) ^
            ((LogicalPath != null ? LogicalPath.GetHashCode() : 0) * 397) ^
            ((ExternalPath != null ? ExternalPath.GetHashCode() : 0) * 397) ^
            (ServeOptions.GetHashCode() * 397)
            ;
        }

        /// <summary>
        /// Starts a new ModelObjectDiff with an empty prefix, so keys are bare names such as
        /// "LogicalPath".
        /// </summary>
        public static ModelObjectDiff GetDiff(TempContentCondensed x1, TempContentCondensed x2)
        {
            return TempContentCondensed.GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Neither argument may be null, since properties are read directly. ID is compared here
        /// even though Equals leaves it to base.Equals, so two objects that differ only in ID still
        /// get an "ID" entry.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, TempContentCondensed x1, TempContentCondensed x2)
        {


            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            // For example, DataLocation "" on x1 and null on x2 adds a "DataLocation" entry with
            // ("", null), because null equals only null.
            if (!(x1.DataLocation == null ? x2.DataLocation == null : x1.DataLocation.Equals(x2.DataLocation)))
                diff.Add(propertyNamePath + "DataLocation", new PropertyValues<String>(x1.DataLocation, x2.DataLocation));
            if (!(x1.LogicalPath == null ? x2.LogicalPath == null : x1.LogicalPath.Equals(x2.LogicalPath)))
                diff.Add(propertyNamePath + "LogicalPath", new PropertyValues<String>(x1.LogicalPath, x2.LogicalPath));
            if (!(x1.ExternalPath == null ? x2.ExternalPath == null : x1.ExternalPath.Equals(x2.ExternalPath)))
                diff.Add(propertyNamePath + "ExternalPath", new PropertyValues<String>(x1.ExternalPath, x2.ExternalPath));
            if (!x1.ServeOptions.Equals(x2.ServeOptions))
                diff.Add(propertyNamePath + "ServeOptions", new PropertyValues<long>(x1.ServeOptions, x2.ServeOptions));
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.DataLocation == null ? x2.DataLocation == null : x1.DataLocation.Equals(x2.DataLocation)))
                diff.Add(propertyNamePath + "DataLocation", new PropertyValues<String>(x1.DataLocation, x2.DataLocation));
            if (!(x1.LogicalPath == null ? x2.LogicalPath == null : x1.LogicalPath.Equals(x2.LogicalPath)))
                diff.Add(propertyNamePath + "LogicalPath", new PropertyValues<String>(x1.LogicalPath, x2.LogicalPath));
            if (!(x1.ExternalPath == null ? x2.ExternalPath == null : x1.ExternalPath.Equals(x2.ExternalPath)))
                diff.Add(propertyNamePath + "ExternalPath", new PropertyValues<String>(x1.ExternalPath, x2.ExternalPath));
            if (!x1.ServeOptions.Equals(x2.ServeOptions))
                diff.Add(propertyNamePath + "ServeOptions", new PropertyValues<long>(x1.ServeOptions, x2.ServeOptions));


            // Returns the caller's diff instance with the new entries added to whatever it already
            // held.
            return diff;
        }
    }
}
