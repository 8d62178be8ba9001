/*
 * Holds the configuration of one server node as a serializable data contract, with member names
 * set by DataMember and some members flagged InCondensed. The constructor gives every member a
 * non-null default except ServiceCluster. Equals and GetHashCode treat the three lists as
 * unordered and keyed by ID, and compare the cluster by its ID. GetDiff walks the members in
 * declaration order and records each difference in a ModelObjectDiff under a dotted key path. It
 * recurses into matched custom properties and roles through their own GetDiff.
 */
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class ServerNodeConfiguration : AbstractRepositoryRootObject
    {
        [DataMember(Name = "id")]
        [InCondensed]
        public override Guid ID { get; set; }
        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }
        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }
        [DataMember(Name = "customProperties")]
        public List<CustomPropertyValue> CustomProperties { get; set; }
        [DataMember(Name = "name")]
        [InCondensed]
        public string Name { get; set; }
        [DataMember(Name = "hostName")]
        [InCondensed]
        public string HostName { get; set; }
        [DataMember(Name = "isCentral")]
        public bool IsCentral { get; set; }
        [DataMember(Name = "nodePurpose")]
        public NodePurposeEnum NodePurpose { get; set; }
        [DataMember(Name = "engineEnabled")]
        public bool EngineEnabled { get; set; }
        [DataMember(Name = "proxyEnabled")]
        public bool ProxyEnabled { get; set; }
        [DataMember(Name = "printingEnabled")]
        public bool PrintingEnabled { get; set; }
        [DataMember(Name = "schedulerEnabled")]
        public bool SchedulerEnabled { get; set; }
        [DataMember(Name = "tags")]
        public List<Tag> Tags { get; set; }
        [DataMember(Name = "temporaryfilepath")]
        [InCondensed]
        public string Temporaryfilepath { get; set; }
        [DataMember(Name = "roles")]
        public List<ServerNodeConfigurationRole> Roles { get; set; }
        [DataMember(Name = "serviceCluster")]
        [InCondensed]
        public ServiceCluster ServiceCluster { get; set; }
        [DataMember(Name = "failoverCandidate")]
        public bool FailoverCandidate { get; set; }


        public ServerNodeConfiguration()
        {
            ID = default(System.Guid);
            // Both dates start at DateTimeUtilities.SQLMinValue rather than DateTime.MinValue.
            // ServiceCluster is the only member left null here, so every comparison below has to
            // handle a null cluster.
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            CustomProperties = new List<CustomPropertyValue>();
            Name = "";
            HostName = "";
            IsCentral = false;
            NodePurpose = NodePurposeEnum.Production;
            EngineEnabled = false;
            ProxyEnabled = false;
            PrintingEnabled = false;
            SchedulerEnabled = false;
            Tags = new List<Tag>();
            Temporaryfilepath = "";
            Roles = new List<ServerNodeConfigurationRole>();
            FailoverCandidate = false;
        }

        public override bool Equals(object obj)
        {
			ServerNodeConfiguration i = obj as ServerNodeConfiguration;
			// Lists are matched by ID through FullOuterJoin. The count check rejects lists of
			// different sizes before joining, and then every joined pair must have both sides
			// present, so element order does not matter. Custom properties and roles must also be
			// equal element by element, while tags only need the same set of IDs. The cluster is
			// compared by ID alone. The dates and ModifiedByUserName are not part of this
			// expression, beyond whatever base.Equals checks.
			return i != null && base.Equals(i) && (CustomProperties == null ? i.CustomProperties == null : i.CustomProperties != null && CustomProperties.Count == i.CustomProperties.Count && CustomProperties.FullOuterJoin(i.CustomProperties, y =>  y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right))) && (Name == null ? i.Name == null : Name.Equals(i.Name)) && (HostName == null ? i.HostName == null : HostName.Equals(i.HostName)) && IsCentral.Equals(i.IsCentral) && NodePurpose.Equals(i.NodePurpose) && EngineEnabled.Equals(i.EngineEnabled) && ProxyEnabled.Equals(i.ProxyEnabled) && PrintingEnabled.Equals(i.PrintingEnabled) && SchedulerEnabled.Equals(i.SchedulerEnabled) && (Tags == null ? i.Tags == null : i.Tags != null && Tags.Count == i.Tags.Count && Tags.FullOuterJoin(i.Tags, y =>  y.ID).All(y => y.Left != null && y.Right != null)) && (Temporaryfilepath == null ? i.Temporaryfilepath == null : Temporaryfilepath.Equals(i.Temporaryfilepath)) && (Roles == null ? i.Roles == null : i.Roles != null && Roles.Count == i.Roles.Count && Roles.FullOuterJoin(i.Roles, y =>  y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right))) && (ServiceCluster == null ? i.ServiceCluster == null : i.ServiceCluster != null && this.ServiceCluster.ID.Equals(i.ServiceCluster.ID)) && FailoverCandidate.Equals(i.FailoverCandidate);
		}

        public override int GetHashCode()
        {
            // Each list contributes the XOR of its element hashes times 397, so reordering a list
            // leaves the hash unchanged: [a, b] and [b, a] both give (h(a)*397) ^ (h(b)*397). Tags
            // hash by ID only and the cluster by its ID, in line with what Equals compares. Null
            // lists and null strings contribute 0.
            return base.GetHashCode() ^ (CustomProperties != null ? CustomProperties.Aggregate(0, (y, z) => y ^ (z.GetHashCode() * 397)) : 0) ^ 
((Name != null ? Name.GetHashCode() : 0) * 397) ^ 
((HostName != null ? HostName.GetHashCode() : 0) * 397) ^ 
(IsCentral.GetHashCode() * 397) ^ 
(NodePurpose.GetHashCode() * 397) ^ 
(EngineEnabled.GetHashCode() * 397) ^ 
(ProxyEnabled.GetHashCode() * 397) ^ 
(PrintingEnabled.GetHashCode() * 397) ^ 
(SchedulerEnabled.GetHashCode() * 397) ^ (Tags != null ? Tags.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode() * 397)) : 0) ^ 
((Temporaryfilepath != null ? Temporaryfilepath.GetHashCode() : 0) * 397) ^ (Roles != null ? Roles.Aggregate(0, (y, z) => y ^ (z.GetHashCode() * 397)) : 0) ^ 
((this.ServiceCluster != null ? this.ServiceCluster.ID.GetHashCode() : 0) * 397) ^ 
(FailoverCandidate.GetHashCode() * 397);
        }
		
		        /// <summary>
		        /// Top-level entry that starts an empty diff with no key prefix, so keys are bare
		        /// member names such as "HostName".
		        /// </summary>
		        public static ModelObjectDiff GetDiff(ServerNodeConfiguration x1, ServerNodeConfiguration x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Appends each difference to diff under propertyNamePath plus the member name and returns
        /// that same diff, so several objects can feed one result. Both x1 and x2 must be non-null,
        /// because their members are read without a check. Each PropertyValues pair holds x1's
        /// value first, then x2's.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ServerNodeConfiguration x1, ServerNodeConfiguration x2)
        {
			if (!x1.ID.Equals(x2.ID))
                diff.Add($"{propertyNamePath}ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add($"{propertyNamePath}CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add($"{propertyNamePath}ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add($"{propertyNamePath}ModifiedByUserName", new PropertyValues<System.String>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			// A null on only one side is recorded as a single IsNull entry, and the list is not
			// compared further. For example, x1 null and x2 empty gives CustomProperties.IsNull
			// with (true, false). Two null lists produce no entry.
			if (x1.CustomProperties == null && x2.CustomProperties != null || x1.CustomProperties != null && x2.CustomProperties == null)
				diff.Add($"{propertyNamePath}CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
			if (x1.CustomProperties != null && x2.CustomProperties != null)
			{
			    // Joins the two lists on ID and splits the pairs into matched ones (key true) and
			    // one-sided ones (key false). Example: x1 IDs {A, B} and x2 IDs {B, C}. B is
			    // matched and recurses with the prefix CustomProperties[B]. A and C are one-sided
			    // and add one DiffCount entry of (1, 1): the count of items only in x1, then the
			    // count of items only in x2.
			    var custompropertiesDiffs = x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => x.Left != null && x.Right != null);
				foreach (var customPropertyGroup in custompropertiesDiffs)
				{
					if (customPropertyGroup.Key)
						customPropertyGroup.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, $"{propertyNamePath}CustomProperties[{match.Left.ID}].", match.Left, match.Right));
					else
						diff.Add($"{propertyNamePath}CustomProperties.DiffCount", new PropertyValues<int>(customPropertyGroup.Count(m => m.Left != null), customPropertyGroup.Count(m => m.Right != null)));
				}
			}
			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add($"{propertyNamePath}Name", new PropertyValues<System.String>(x1.Name, x2.Name));
			if (!(x1.HostName == null ? x2.HostName == null : x1.HostName.Equals(x2.HostName)))
                diff.Add($"{propertyNamePath}HostName", new PropertyValues<System.String>(x1.HostName, x2.HostName));
			if (!x1.IsCentral.Equals(x2.IsCentral))
                diff.Add($"{propertyNamePath}IsCentral", new PropertyValues<System.Boolean>(x1.IsCentral, x2.IsCentral));
			if (!x1.NodePurpose.Equals(x2.NodePurpose))
                diff.Add($"{propertyNamePath}NodePurpose", new PropertyValues<NodePurposeEnum>(x1.NodePurpose, x2.NodePurpose));
			if (!x1.EngineEnabled.Equals(x2.EngineEnabled))
                diff.Add($"{propertyNamePath}EngineEnabled", new PropertyValues<System.Boolean>(x1.EngineEnabled, x2.EngineEnabled));
			if (!x1.ProxyEnabled.Equals(x2.ProxyEnabled))
                diff.Add($"{propertyNamePath}ProxyEnabled", new PropertyValues<System.Boolean>(x1.ProxyEnabled, x2.ProxyEnabled));
			if (!x1.PrintingEnabled.Equals(x2.PrintingEnabled))
                diff.Add($"{propertyNamePath}PrintingEnabled", new PropertyValues<System.Boolean>(x1.PrintingEnabled, x2.PrintingEnabled));
			if (!x1.SchedulerEnabled.Equals(x2.SchedulerEnabled))
                diff.Add($"{propertyNamePath}SchedulerEnabled", new PropertyValues<System.Boolean>(x1.SchedulerEnabled, x2.SchedulerEnabled));
			if (x1.Tags == null && x2.Tags != null || x1.Tags != null && x2.Tags == null)
				diff.Add($"{propertyNamePath}Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
			if (x1.Tags != null && x2.Tags != null)
			{
			    // Tags are compared only by which IDs are present, never by content. A DiffCount
			    // entry appears only when some ID is on one side alone, and it is counted as in
			    // the custom property case.
			    var TagsDiffs = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
				if (TagsDiffs.Count > 0)
					diff.Add($"{propertyNamePath}Tags.DiffCount", new PropertyValues<int>(TagsDiffs.Count(m => m.Left != null), TagsDiffs.Count(m => m.Right != null)));
			}
			if (!(x1.Temporaryfilepath == null ? x2.Temporaryfilepath == null : x1.Temporaryfilepath.Equals(x2.Temporaryfilepath)))
                diff.Add($"{propertyNamePath}Temporaryfilepath", new PropertyValues<System.String>(x1.Temporaryfilepath, x2.Temporaryfilepath));
			if (x1.Roles == null && x2.Roles != null || x1.Roles != null && x2.Roles == null)
				diff.Add($"{propertyNamePath}Roles.IsNull", new PropertyValues<bool>(x1.Roles == null, x2.Roles == null));
			if (x1.Roles != null && x2.Roles != null)
			{
			    // Roles follow the same join, recursion and DiffCount scheme as custom properties,
			    // with keys prefixed Roles[id].
			    var rolesDiffs = x1.Roles.FullOuterJoin(x2.Roles, x => x.ID).GroupBy(x => x.Left != null && x.Right != null);
				foreach (var roleGroup in rolesDiffs)
				{
					if (roleGroup.Key)
						roleGroup.ToList().ForEach(match => ServerNodeConfigurationRole.GetDiff(diff, $"{propertyNamePath}Roles[{match.Left.ID}].", match.Left, match.Right));
					else
						diff.Add($"{propertyNamePath}Roles.DiffCount", new PropertyValues<int>(roleGroup.Count(m => m.Left != null), roleGroup.Count(m => m.Right != null)));
				}
			}
			// As in Equals, the cluster is compared only by ID. A one-sided null gives
			// ServiceCluster.IsNull; otherwise differing IDs give ServiceCluster.ID. Changes to
			// other members of the cluster are not reported.
			if (x1.ServiceCluster == null && x2.ServiceCluster != null || x1.ServiceCluster != null && x2.ServiceCluster == null)
				diff.Add($"{propertyNamePath}ServiceCluster.IsNull", new PropertyValues<bool>(x1.ServiceCluster == null, x2.ServiceCluster == null));
			else if (x1.ServiceCluster != null && x2.ServiceCluster != null && !x1.ServiceCluster.ID.Equals(x2.ServiceCluster.ID))
				diff.Add($"{propertyNamePath}ServiceCluster.ID", new PropertyValues<Guid>(x1.ServiceCluster.ID, x2.ServiceCluster.ID));
			if (!x1.FailoverCandidate.Equals(x2.FailoverCandidate))
                diff.Add($"{propertyNamePath}FailoverCandidate", new PropertyValues<System.Boolean>(x1.FailoverCandidate, x2.FailoverCandidate));

			// Returns the diff that was passed in, now extended. If nothing was added, every
			// compared member matched.
			return diff;
		}
    }
}
