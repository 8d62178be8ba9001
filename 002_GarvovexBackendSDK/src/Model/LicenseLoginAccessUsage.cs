/*
 * Models one recorded login-access usage (a User, a list of sessions, an access type, timing and
 * host values) as a data contract whose DataMember names set the serialized keys, plus a condensed
 * form that carries only the ID. Equals and GetHashCode compare User and LoginAccessType by their
 * IDs only. They treat Sessions as an unordered set matched by session ID, leaving each matched
 * pair to LicenseLoginAccessUsageSession.Equals. GetDiff walks two instances field by field and
 * appends one entry per difference into a ModelObjectDiff, recursing into sessions with a path
 * prefix so nested differences keep distinct keys. Both GetDiff overloads write into and return
 * the same diff object, so a caller can pass one in to collect results across several objects.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class LicenseLoginAccessUsage : AbstractRepositoryRootObject, ILicenseAccessUsage
    {
        /// <summary>
        /// ID is the only member marked InCondensed, and LicenseLoginAccessUsageCondensed below
        /// carries just ID.
        /// </summary>
        [Garvovex.Sense.ExtendedFramework.Attributes.InCondensed]
        [DataMember(Name = "id")]
        public override System.Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override System.DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override System.DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }
        
        /// <summary>
        /// Equals, GetHashCode and GetDiff look only at User.ID, so other differences inside the
        /// referenced User do not count.
        /// </summary>
        [DataMember(Name = "user")]
        public User User { get; set; }
        
        /// <summary>
        /// Compared as a set keyed by session ID, so list order does not affect Equals or
        /// GetHashCode.
        /// </summary>
        [DataMember(Name = "sessions")]
        public List<LicenseLoginAccessUsageSession> Sessions { get; set; }
        
        /// <summary>
        /// Like User, only LoginAccessType.ID takes part in equality, hashing and diffing.
        /// </summary>
        [DataMember(Name = "loginAccessType")]
        public LicenseLoginAccessType LoginAccessType { get; set; }
        
        [DataMember(Name = "useStartTime")]
        public System.DateTime UseStartTime { get; set; }
        
        [DataMember(Name = "latestActivity")]
        public System.DateTime LatestActivity { get; set; }
        
        [DataMember(Name = "hostName")]
        public string HostName { get; set; }
        
        [DataMember(Name = "serverNodeConfigurationId")]
        public string ServerNodeConfigurationId { get; set; }
        
        public LicenseLoginAccessUsage()
        {
            // new Guid() gives the empty Guid, not a generated one, so fresh instances all share
            // that ID until one is assigned.
            ID = new System.Guid();
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            // Strings start empty and Sessions starts as an empty list, so the null branches in
            // Equals and GetDiff only come into play once null is set later.
            ModifiedByUserName = "";
            Sessions = new List<LicenseLoginAccessUsageSession>();
            UseStartTime = DateTimeUtilities.SQLMinValue;
            LatestActivity = DateTimeUtilities.SQLMinValue;
            HostName = "";
            ServerNodeConfigurationId = "";
        }

        public override bool Equals(object obj)
        {
            // The as-cast yields null for any other type, which makes the result false before any
            // field is read.
            var x = obj as LicenseLoginAccessUsage;
            // Sessions match only when both lists have the same count and every pair from the
            // outer join on ID has both sides present and equal; IDs {a,b} against {b,a} pass,
            // while {a,b} against {a,c} fail because a and c each give a one-sided pair.
            return x != null && base.Equals(x)
              && ((User == null) ? (x.User == null) : x.User != null && User.ID.Equals(x.User.ID))
              && ((Sessions == null) ? (x.Sessions == null) : x.Sessions != null && (Sessions.Count == x.Sessions.Count) && Sessions.FullOuterJoin(x.Sessions, y => y.ID).All(y => (y.Left != null && y.Right != null && y.Left.Equals(y.Right))))
              && ((LoginAccessType == null) ? (x.LoginAccessType == null) : x.LoginAccessType != null && LoginAccessType.ID.Equals(x.LoginAccessType.ID))
              && UseStartTime.Equals(x.UseStartTime)
              && LatestActivity.Equals(x.LatestActivity)
              && ((HostName == null) ? (x.HostName == null) : HostName.Equals(x.HostName))
              && ((ServerNodeConfigurationId == null) ? (x.ServerNodeConfigurationId == null) : ServerNodeConfigurationId.Equals(x.ServerNodeConfigurationId))
              && UseStartTime.Equals(x.UseStartTime)
              && LatestActivity.Equals(x.LatestActivity)
              && ((HostName == null) ? (x.HostName == null) : HostName.Equals(x.HostName))
              && ((ServerNodeConfigurationId == null) ? (x.ServerNodeConfigurationId == null) : ServerNodeConfigurationId.Equals(x.ServerNodeConfigurationId));
        }

        /// <summary>
        /// Each term is multiplied by 397 before the XOR because * binds tighter than ^, and the
        /// products wrap in the default unchecked context. Sessions are folded with XOR, which
        /// ignores order and so matches the order-free set comparison in Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode()
            ^ ((User != null) ? User.ID.GetHashCode() : 0) * 397
            ^ ((Sessions != null) ? Sessions.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)
            ^ ((LoginAccessType != null) ? LoginAccessType.ID.GetHashCode() : 0) * 397
            ^ UseStartTime.GetHashCode() * 397
            ^ LatestActivity.GetHashCode() * 397
            ^ ((HostName != null) ? HostName.GetHashCode() : 0) * 397
            ^ ((ServerNodeConfigurationId != null) ? ServerNodeConfigurationId.GetHashCode() : 0) * 397
            ^ UseStartTime.GetHashCode() * 397
            ^ LatestActivity.GetHashCode() * 397
            ^ ((HostName != null) ? HostName.GetHashCode() : 0) * 397
            ^ ((ServerNodeConfigurationId != null) ? ServerNodeConfigurationId.GetHashCode() : 0) * 397
            ;
        }
        
        /// <summary>
        /// Starts an empty diff with no path prefix, so keys are bare property names such as
        /// "HostName"; both arguments must be non-null, since their members are read without a
        /// check.
        /// </summary>
        public static ModelObjectDiff GetDiff(LicenseLoginAccessUsage x1, LicenseLoginAccessUsage x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }
        
        /// <summary>
        /// Adds an entry for each differing field, keyed by propertyNamePath plus the property name
        /// and holding the x1 and x2 values in that order; propertyNamePath must already end with
        /// its separator, as the Sessions recursion below does with "Sessions[id].".
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseLoginAccessUsage x1, LicenseLoginAccessUsage x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid> (x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime> (x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime> (x1.ModifiedDate, x2.ModifiedDate));
            if (!((x1.ModifiedByUserName == null) ? (x2.ModifiedByUserName == null) : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<System.String> (x1.ModifiedByUserName, x2.ModifiedByUserName));
            // Exactly one null side gives a User.IsNull entry with both null flags; when both are
            // set only the IDs are compared, and when both are null nothing is recorded.
            if ((x1.User == null) ^ (x2.User == null))
                diff.Add(propertyNamePath + "User.IsNull", new PropertyValues<Boolean> (x1.User == null, x2.User == null));
            else if (x1.User != null && x2.User != null && !x1.User.ID.Equals(x2.User.ID))
                diff.Add(propertyNamePath + "User.ID", new PropertyValues<System.Guid> (x1.User.ID, x2.User.ID));
            // A one-sided null list records Sessions.IsNull and skips the per-session walk below,
            // which needs both lists.
            if ((x1.Sessions == null) ^ (x2.Sessions == null))
                diff.Add(propertyNamePath + "Sessions.IsNull", new PropertyValues<Boolean> (x1.Sessions == null, x2.Sessions == null));
            if (x1.Sessions != null && x2.Sessions != null)
            {
                // Pairs sessions by ID and splits the pairs into two groups: key true for sessions
                // present on both sides, false for those on only one side.
                foreach (var group in x1.Sessions.FullOuterJoin(x2.Sessions, x => x.ID).GroupBy(x => x.Left!=null && x.Right!=null))
                {
                    // For the unmatched group a single Sessions.DiffCount entry holds how many
                    // came from x1 and how many from x2; for IDs {a,b} against {b,c}, b is diffed
                    // field by field and the entry records (1, 1).
                    if (group.Key)
                        group.ToList().ForEach(match =>
                        {
                            // Matched sessions are diffed recursively with a prefix holding the
                            // session ID, giving keys like Sessions[<id>].LatestActivity.
                            LicenseLoginAccessUsageSession.GetDiff(diff, propertyNamePath + "Sessions[" + match.Left.ID + "].", match.Left, match.Right);
                        });
                    else
                        diff.Add(propertyNamePath + "Sessions.DiffCount", new PropertyValues<int>(group.Count(m => m.Left != null), group.Count(m => m.Right != null)));
                }
            }
            // Same null-flag and ID-only rule as User.
            if ((x1.LoginAccessType == null) ^ (x2.LoginAccessType == null))
                diff.Add(propertyNamePath + "LoginAccessType.IsNull", new PropertyValues<Boolean> (x1.LoginAccessType == null, x2.LoginAccessType == null));
            else if (x1.LoginAccessType != null && x2.LoginAccessType != null && !x1.LoginAccessType.ID.Equals(x2.LoginAccessType.ID))
                diff.Add(propertyNamePath + "LoginAccessType.ID", new PropertyValues<System.Guid> (x1.LoginAccessType.ID, x2.LoginAccessType.ID));
        
            if (!x1.UseStartTime.Equals(x2.UseStartTime))
                diff.Add(propertyNamePath + "UseStartTime", new PropertyValues<System.DateTime> (x1.UseStartTime, x2.UseStartTime));

            if (!x1.LatestActivity.Equals(x2.LatestActivity))
                diff.Add(propertyNamePath + "LatestActivity", new PropertyValues<System.DateTime> (x1.LatestActivity, x2.LatestActivity));

            if (!((x1.HostName == null) ? (x2.HostName == null) : x1.HostName.Equals(x2.HostName)))
                diff.Add(propertyNamePath + "HostName", new PropertyValues<System.String> (x1.HostName, x2.HostName));

            if (!((x1.ServerNodeConfigurationId == null) ? (x2.ServerNodeConfigurationId == null) : x1.ServerNodeConfigurationId.Equals(x2.ServerNodeConfigurationId)))
                diff.Add(propertyNamePath + "ServerNodeConfigurationId", new PropertyValues<System.String> (x1.ServerNodeConfigurationId, x2.ServerNodeConfigurationId));

            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid> (x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime> (x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime> (x1.ModifiedDate, x2.ModifiedDate));
            if (!((x1.ModifiedByUserName == null) ? (x2.ModifiedByUserName == null) : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<System.String> (x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!x1.UseStartTime.Equals(x2.UseStartTime))
                diff.Add(propertyNamePath + "UseStartTime", new PropertyValues<System.DateTime> (x1.UseStartTime, x2.UseStartTime));
            if (!x1.LatestActivity.Equals(x2.LatestActivity))
                diff.Add(propertyNamePath + "LatestActivity", new PropertyValues<System.DateTime> (x1.LatestActivity, x2.LatestActivity));
            if (!((x1.HostName == null) ? (x2.HostName == null) : x1.HostName.Equals(x2.HostName)))
                diff.Add(propertyNamePath + "HostName", new PropertyValues<System.String> (x1.HostName, x2.HostName));
            if (!((x1.ServerNodeConfigurationId == null) ? (x2.ServerNodeConfigurationId == null) : x1.ServerNodeConfigurationId.Equals(x2.ServerNodeConfigurationId)))
                diff.Add(propertyNamePath + "ServerNodeConfigurationId", new PropertyValues<System.String> (x1.ServerNodeConfigurationId, x2.ServerNodeConfigurationId));

            // Returns the diff passed in, now holding this object's entries and any from its
            // sessions.
            return diff;
        }
    }

    /// <summary>
    /// Condensed counterpart holding only the ID; equality and hashing rest on the base class, and
    /// GetDiff only ever adds an "ID" entry.
    /// </summary>
    [DataContract]
    public class LicenseLoginAccessUsageCondensed : AbstractCondensedRepositoryRootObject, ILicenseAccessUsageCondensed
    {
        [DataMember(Name = "id")]
        public override System.Guid ID { get; set; }

        public LicenseLoginAccessUsageCondensed()
        {
            ID = new System.Guid();
        }

        public override bool Equals(object obj)
        {
            var x = obj as LicenseLoginAccessUsageCondensed;
            return x != null && base.Equals(x);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        
        public static ModelObjectDiff GetDiff(LicenseLoginAccessUsageCondensed x1, LicenseLoginAccessUsageCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }
        
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseLoginAccessUsageCondensed x1, LicenseLoginAccessUsageCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid> (x1.ID, x2.ID));
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid> (x1.ID, x2.ID));

            return diff;
        }
    }
}
