/*
 * Condensed form of the proxy service settings that carries only the ID, with equality, hashing
 * and diffing reduced to that one field.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class ProxyServiceSettingsCondensed : AbstractCondensedRepositoryObject
    {
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }

		public ProxyServiceSettingsCondensed()
        {
			ID = default(Guid);
		}

		/// <summary>
		/// Adds no own fields to the check, so equality rests entirely on base.Equals.
		/// </summary>
		public override bool Equals(object obj)
        {
            var p = obj as ProxyServiceSettingsCondensed;
            return p != null
                && base.Equals(p);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return base.GetHashCode();
            }
        }

        public static ModelObjectDiff GetDiff(ProxyServiceSettingsCondensed x1, ProxyServiceSettingsCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Needs non-null x1 and x2 and records at most one entry, keyed by the path plus "ID".
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ProxyServiceSettingsCondensed x1, ProxyServiceSettingsCondensed x2)
        {
			        if (!x1.ID.Equals(x2.ID)) diff.Add($@"{propertyNamePath}ID", new PropertyValues<Guid>(x1.ID, x2.ID));
					return diff;
        }


    }
}
