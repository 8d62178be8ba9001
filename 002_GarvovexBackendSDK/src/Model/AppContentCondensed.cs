/*
 * Carries the condensed form of an app content record, namely its ID plus the maximum file size
 * and remaining library space, serialized under the DataMember names.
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
    public class AppContentCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "maxFileSize")]
        public long MaxFileSize { get; set; }

        [DataMember(Name = "remainingLibrarySpace")]
        public long RemainingLibrarySpace { get; set; }


        public AppContentCondensed() 
        {
            // Only ID is set here; both sizes stay 0 until they are assigned.
            this.ID = default(Guid);
        }
                
        public override bool Equals(object obj)
        {
            var castObj = obj as AppContentCondensed;
            // Neither size is compared here. The result rests on the type check and the inherited
            // Equals alone, and GetHashCode returns the inherited hash unchanged.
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

        public static ModelObjectDiff GetDiff(AppContentCondensed x1, AppContentCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AppContentCondensed x1,
            AppContentCondensed x2)
        {
            // GetDiff looks at ID only, so a change in either size never produces an entry.
            if (!x1.ID.Equals(x2.ID))
                diff.Add($"{propertyNamePath}ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            
            return diff;
        }
    }
}
