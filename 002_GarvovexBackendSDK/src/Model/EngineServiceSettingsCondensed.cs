/*
 * Carries only the Guid identifier of an engine service settings record, serialized as "id", and
 * supports equality and diffing on it. Equals and GetHashCode defer to the base class after a type
 * check, while GetDiff compares ID alone.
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
    public class EngineServiceSettingsCondensed : AbstractCondensedRepositoryObject
    {
        [DataMember(Name="id")]
        public override Guid ID { get; set; }

        public EngineServiceSettingsCondensed()
        {
            this.ID = default(Guid);
        }
        
        public override bool Equals(object obj)
        {
            var other = obj as EngineServiceSettingsCondensed;
            return other != null && base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        
        /// <summary>
        /// Public entry point: it starts a new diff with an empty path, so a mismatch is recorded
        /// under the plain key "ID".
        /// </summary>
        public static ModelObjectDiff GetDiff(EngineServiceSettingsCondensed x1, EngineServiceSettingsCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineServiceSettingsCondensed x1,
                                                     EngineServiceSettingsCondensed x2)
        {
            // Both arguments are dereferenced, so neither may be null.
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            return diff;
        }
    }
}
