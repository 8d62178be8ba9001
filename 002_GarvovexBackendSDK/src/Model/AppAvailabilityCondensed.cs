/*
 * Carries the condensed, ID-only form of an availability record for serialization, with equality,
 * hashing and diffing reduced to that one field plus the base class.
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
    public class AppAvailabilityCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }


        public AppAvailabilityCondensed() 
        {
            // default(Guid) is the same value that the full type's new Guid() produces.
            this.ID = default(Guid);
        }
                
        public override bool Equals(object obj)
        {
            var castObj = obj as AppAvailabilityCondensed;
            // No field of its own is compared; the result rests on the type check and the
            // inherited Equals alone, and GetHashCode returns the inherited hash unchanged.
            return castObj != null
                && base.Equals(castObj)
            ;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();                
                return hashCode;
            }
        }

        public static ModelObjectDiff GetDiff(AppAvailabilityCondensed x1, AppAvailabilityCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AppAvailabilityCondensed x1,
            AppAvailabilityCondensed x2)
        {
            // ID is the only field diffed, so an empty diff means the two IDs are equal.
            if (!x1.ID.Equals(x2.ID))
                diff.Add($"{propertyNamePath}ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            
            return diff;
        }
    }
}
