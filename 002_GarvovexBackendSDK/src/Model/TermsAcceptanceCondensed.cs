/*
 * Condensed form of TermsAcceptance that carries ID, UserName and AcceptTime, serialized under
 * "id", "userName" and "acceptTime". Equality and hashing rest on the base class alone, and
 * GetDiff compares only ID, so UserName and AcceptTime never affect either one.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework;
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class TermsAcceptanceCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "userName")]
        public string UserName { get; set; }

        [DataMember(Name = "acceptTime")]
        public DateTime AcceptTime { get; set; }

        /// <summary>
        /// UserName starts empty and AcceptTime starts at DateTimeUtilities.SQLMinValue, rather
        /// than null and default(DateTime).
        /// </summary>
        public TermsAcceptanceCondensed()
        {
            ID = default(Guid);
            UserName = "";
            AcceptTime = DateTimeUtilities.SQLMinValue;
        }

        public override bool Equals(object obj)
        {
            // A null or differently typed argument makes the cast yield null, so the method
            // returns false before the base comparison runs.
            var otherTermsAcceptanceCondensed = obj as TermsAcceptanceCondensed;
            if (otherTermsAcceptanceCondensed == null) return false;
            if (!base.Equals(otherTermsAcceptanceCondensed)) return false;
            return true;
        }

        public override int GetHashCode()
        {
            int result = base.GetHashCode();
            return result;
        }

        public static ModelObjectDiff GetDiff(TermsAcceptanceCondensed x1, TermsAcceptanceCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Records at most an "ID" entry under propertyNamePath. Both x1 and x2 must be non-null,
        /// because their IDs are read without checks.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, TermsAcceptanceCondensed x1, TermsAcceptanceCondensed x2)
        {
            if (!(x1.ID.Equals(x2.ID))) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            return diff;
        }
    }
}
