/*
 * Holds only the Guid identifier of a printing service settings record, serialized as "id", as the
 * condensed form of PrintingServiceSettings. Equals and GetHashCode defer to the base class after
 * a type check, and GetDiff compares ID alone.
 */
using Garvovex.Backend.SDK.Model.Common;
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class PrintingServiceSettingsCondensed : AbstractCondensedRepositoryObject
    {
        [DataMember(Name="id")]
        public override Guid ID { get; set; }

        public PrintingServiceSettingsCondensed()
        {
            this.ID = default(Guid);
        }
        
        public override bool Equals(object obj)
        {
            var other = obj as PrintingServiceSettingsCondensed;
            return other != null && base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        
        /// <summary>
        /// Uses an empty path, so a differing ID is keyed as plain "ID"; the internal overload
        /// prefixes that key for nested use.
        /// </summary>
        public static ModelObjectDiff GetDiff(PrintingServiceSettingsCondensed x1, PrintingServiceSettingsCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, PrintingServiceSettingsCondensed x1,
                                                     PrintingServiceSettingsCondensed x2)
        {
            // Both arguments are dereferenced, so neither may be null.
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            return diff;
        }
    }
}
