/*
 * Holds the reduced form of a connection record, with ID, name, host and port, the same four
 * members AnalyticConnection marks InCondensed. Equals and GetHashCode give value semantics over
 * the base type's equality plus these fields. GetDiff records each differing field into a
 * ModelObjectDiff under a path-prefixed name, and the public overload supplies a new diff and an
 * empty prefix.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    ///     Analytic Connection condensed
    /// </summary>
    [DataContract]
    public class AnalyticConnectionCondensed : AbstractCondensedRepositoryRootObject
    {

        /// <summary>
        ///     AnalyticConnectionCondensed Constructor
        /// </summary>
        public AnalyticConnectionCondensed()
        {
            // Port is left at 0. Strings start empty, so the null branches below matter only when
            // a caller assigns null.
            ID = Guid.Empty;
            Name = "";
            Host = "";
        }

        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "host")]
        public string Host { get; set; }

        [DataMember(Name = "port")]
        public int Port { get; set; }

        /// <summary>
        /// Name and Host compare with string.Equals, which is ordinal and case-sensitive. Any
        /// object that is not an AnalyticConnectionCondensed, including a full AnalyticConnection,
        /// yields false because the as cast gives null.
        /// </summary>
        public override bool Equals(object obj)
        {
            AnalyticConnectionCondensed test;
            return (test = obj as AnalyticConnectionCondensed) != null
                   && base.Equals(test)
                   && (Name == null ? test.Name == null : Name.Equals(test.Name))
                && (Host == null ? test.Host == null : Host.Equals(test.Host))
                && Port.Equals(test.Port);
        }

        /// <summary>
        /// Name, Host and Port each contribute their hash times 397, XORed with the base hash.
        /// Every input here is also compared in Equals, so equal objects get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
               ((Name != null ? Name.GetHashCode() : 0) * 397) ^
               ((Host != null ? Host.GetHashCode() : 0) * 397) ^
               (Port.GetHashCode() * 397);
        }

        /// <summary>
        ///     Gets the difference.
        /// </summary>
        /// <param name="x1">The x1.</param>
        /// <param name="x2">The x2.</param>
        /// <returns></returns>
        public static ModelObjectDiff GetDiff(AnalyticConnectionCondensed x1, AnalyticConnectionCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        ///     Gets the difference.
        /// </summary>
        /// <param name="diff">The difference.</param>
        /// <param name="propertyNamePath">The property name path.</param>
        /// <param name="x1">The x1.</param>
        /// <param name="x2">The x2.</param>
        /// <returns></returns>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AnalyticConnectionCondensed x1,
            AnalyticConnectionCondensed x2)
        {
            // Neither argument may be null. Only four fields are compared, so no audit or
            // custom-property entries appear. With an empty prefix, a host change from "a" to "b"
            // is stored under "Host" with the values (a, b).
            if (!x1.ID.Equals(x2.ID))
            {
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            }
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
            {
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            }
            if (!(x1.Host == null ? x2.Host == null : x1.Host.Equals(x2.Host)))
            {
                diff.Add(propertyNamePath + "Host", new PropertyValues<string>(x1.Host, x2.Host));
            }
            if (!x1.Port.Equals(x2.Port))
            {
                diff.Add(propertyNamePath + "Port", new PropertyValues<int>(x1.Port, x2.Port));
            }
            return diff;
        }

    }
}
