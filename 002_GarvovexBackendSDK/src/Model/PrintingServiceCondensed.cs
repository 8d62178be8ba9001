/*
 * Holds only the Guid identifier of a printing service, serialized as "id", as the condensed
 * counterpart of PrintingService. Equality and hashing defer to the base class after a type check,
 * and GetDiff reports nothing but an ID change.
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
    public class PrintingServiceCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name="id")]
        public override Guid ID { get; set; }

        public PrintingServiceCondensed()
        {
            this.ID = default(Guid);
        }
        
        public override bool Equals(object obj)
        {
            var other = obj as PrintingServiceCondensed;
            return other != null && base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        
        /// <summary>
        /// Starts a new diff with an empty path. The internal overload takes a prefix so that a
        /// containing object can add into its own diff.
        /// </summary>
        public static ModelObjectDiff GetDiff(PrintingServiceCondensed x1, PrintingServiceCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, PrintingServiceCondensed x1,
                                                     PrintingServiceCondensed x2)
        {
            // Neither argument may be null, because both are dereferenced.
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            return diff;
        }
    }
}
