/*
 * Models a connection record as a data contract: host, port, certificate file path and two
 * timeouts, on top of the identity, audit fields, user name and custom-property list of a
 * repository root object. Equals and GetHashCode combine the base type's equality with these
 * fields, and treat custom properties as an unordered set keyed by ID. GetDiff compares two
 * instances field by field in a fixed order. It writes each mismatch into a ModelObjectDiff under
 * a dotted path name, and hands matched custom properties to CustomPropertyValue.GetDiff so their
 * changes land in the same diff.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    ///     Analytic Connection 
    /// </summary>
    [DataContract]
    public class AnalyticConnection : AbstractRepositoryRootObject
    {
        /// <summary>
        ///     AnalyticConnection Constructor
        /// </summary>
        public AnalyticConnection()
        {
            // Strings and the list start empty rather than null, so two freshly built instances
            // never reach the null branches of Equals, GetHashCode or GetDiff. Port is not set and
            // stays 0.
            ID = Guid.Empty;
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            CustomProperties = new List<CustomPropertyValue>();
            Name = "";
            Host = "";
            CertificateFilePath = "";
            ReconnectTimeout = 20;
            RequestTimeout = 0;
        }

        /// <summary>
        /// ID, Name, Host and Port are the members marked InCondensed, and they are exactly the
        /// members AnalyticConnectionCondensed declares.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        [DataMember(Name = "customProperties")]
        public List<CustomPropertyValue> CustomProperties { get; set; }

        [InCondensed]
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [InCondensed]
        [DataMember(Name = "host")]
        public string Host { get; set; }

        [InCondensed]
        [DataMember(Name = "port")]
        public int Port { get; set; }

        [DataMember(Name = "certificateFilePath")]
        public string CertificateFilePath { get; set; }

        [DataMember(Name = "reconnectTimeout")]
        public int ReconnectTimeout { get; set; }

        [DataMember(Name = "requestTimeout")]
        public int RequestTimeout { get; set; }

        /// <summary>
        /// Custom properties are equal only when both lists have the same count and a full outer
        /// join on ID pairs every entry with an equal one, so list order is ignored. For example,
        /// IDs {A, B} against {A, C} pass the count check (2 = 2), but B has no Right and C has no
        /// Left, so the result is false. Strings compare with string.Equals, which is ordinal and
        /// case-sensitive.
        /// </summary>
        public override bool Equals(object obj)
        {
            AnalyticConnection test;
            return (test = obj as AnalyticConnection) != null && base.Equals(test) &&
                   (CustomProperties == null
                       ? test.CustomProperties == null
                       : test.CustomProperties != null && CustomProperties.Count == test.CustomProperties.Count &&
                         CustomProperties.FullOuterJoin(test.CustomProperties, y => y.ID)
                             .All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right))) &&
                   (Name == null ? test.Name == null : Name.Equals(test.Name)) &&
                   (Host == null ? test.Host == null : Host.Equals(test.Host)) &&
                   Port.Equals(test.Port) &&
                   (CertificateFilePath == null
                       ? test.CertificateFilePath == null
                       : CertificateFilePath.Equals(test.CertificateFilePath)) &&
                   ReconnectTimeout.Equals(test.ReconnectTimeout) &&
                   RequestTimeout.Equals(test.RequestTimeout);
        }

        /// <summary>
        /// Multiplication binds tighter than ^, so each custom property contributes its hash times
        /// 397. The XOR fold does not depend on list order, which keeps it in line with Equals. A
        /// null list and an empty list both contribute 0.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                   (CustomProperties != null
                       ? CustomProperties.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397)
                       : 0) ^
                   ((Name != null ? Name.GetHashCode() : 0) * 397) ^
                   ((Host != null ? Host.GetHashCode() : 0) * 397) ^
                   (Port.GetHashCode() * 397) ^
                   ((CertificateFilePath != null ? CertificateFilePath.GetHashCode() : 0) * 397) ^
                   (ReconnectTimeout.GetHashCode() * 397) ^
                   (RequestTimeout.GetHashCode() * 397);
        }

        /// <summary>
        ///     Gets the difference.
        /// </summary>
        /// <param name="x1">The x1.</param>
        /// <param name="x2">The x2.</param>
        /// <returns></returns>
        public static ModelObjectDiff GetDiff(AnalyticConnection x1, AnalyticConnection x2)
        {
            // Starts from an empty diff and an empty prefix, so keys come out bare, such as "Host"
            // or "CustomProperties[<ID>]." followed by the nested name.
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
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AnalyticConnection x1,
            AnalyticConnection x2)
        {
            // Both x1 and x2 are dereferenced without a check, so neither may be null. Each key is
            // propertyNamePath followed by the member name, so a nesting caller passes a prefix
            // that ends in a dot.
            if (!x1.ID.Equals(x2.ID))
            {
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            }
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
            {
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            }
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
            {
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            }
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
            {
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            }
            // Fires only when exactly one list is null, and records which side it is. The
            // per-entry comparison below is then skipped, so no DiffCount is added. When both
            // lists are null, nothing is recorded.
            if ((x1.CustomProperties == null && x2.CustomProperties != null) || (x1.CustomProperties != null && x2.CustomProperties == null))
            {
                diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
            }
            if (x1.CustomProperties != null && x2.CustomProperties != null)
            {
                // GroupBy splits the joined pairs into at most two groups: true for IDs present on
                // both sides, false for IDs present on one side only.
                foreach (var group in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => x.Left != null && x.Right != null))
                {
                    if (group.Key)
                    {
                        group.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right));
                    }
                    else
                    {
                        // A single entry summarises every unmatched item as (x1 entries without a
                        // partner, x2 entries without a partner). For example, x1 IDs {A, B} and
                        // x2 IDs {A, C, D} give a nested diff for A and a DiffCount of (1, 2).
                        diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(group.Count(m => m.Left != null), group.Count(m => m.Right != null)));
                    }
                }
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
            if (!(x1.CertificateFilePath == null ? x2.CertificateFilePath == null : x1.CertificateFilePath.Equals(x2.CertificateFilePath)))
            {
                diff.Add(propertyNamePath + "CertificateFilePath", new PropertyValues<string>(x1.CertificateFilePath, x2.CertificateFilePath));
            }
            if (!x1.ReconnectTimeout.Equals(x2.ReconnectTimeout))
            {
                diff.Add(propertyNamePath + "ReconnectTimeout", new PropertyValues<int>(x1.ReconnectTimeout, x2.ReconnectTimeout));
            }
            if (!x1.RequestTimeout.Equals(x2.RequestTimeout))
            {
                diff.Add(propertyNamePath + "RequestTimeout", new PropertyValues<int>(x1.RequestTimeout, x2.RequestTimeout));
            }
            // Returns the same instance that was passed in, so a nesting caller keeps accumulating
            // into one diff.
            return diff;
        }

    }
}
