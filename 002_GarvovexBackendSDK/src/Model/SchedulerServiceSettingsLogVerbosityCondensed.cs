/*
 * Condensed form of the scheduler log verbosity settings that carries only the ID. Its equality,
 * hash and diff all reduce to the base class's results or to that one ID.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Only the ID is serialized, under the name "id", which matches the key used by the full
    /// settings object.
    /// </summary>
    [DataContract]
    public class SchedulerServiceSettingsLogVerbosityCondensed : AbstractCondensedRepositoryObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        /// <summary>
        /// A new instance has the empty Guid as its ID until one is assigned.
        /// </summary>
        public SchedulerServiceSettingsLogVerbosityCondensed()
        {
            this.ID = default(Guid);
        }

        public override bool Equals(object obj)
        {
            SchedulerServiceSettingsLogVerbosityCondensed objA;
            // Returns false for null or other types. Otherwise the result depends entirely on
            // base.Equals, because this class declares no other fields.
            return (objA = obj as SchedulerServiceSettingsLogVerbosityCondensed) != null && base.Equals(objA);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static ModelObjectDiff GetDiff(SchedulerServiceSettingsLogVerbosityCondensed x1, SchedulerServiceSettingsLogVerbosityCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Records at most one entry, keyed by the prefix joined to "ID". When the IDs match, the
        /// diff comes back unchanged.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, SchedulerServiceSettingsLogVerbosityCondensed x1, SchedulerServiceSettingsLogVerbosityCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            return diff;
        }
    }
}
