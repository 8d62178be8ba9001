/*
 * Holds the settings of a virtual proxy as a data contract, with each member serialized under the
 * camelCase key in its DataMember attribute, and gives the type value equality, a matching hash
 * and a member-by-member diff. The constructor fills string members with empty or fixed text and
 * every collection with an empty one, so a fresh object has no null members. Equals and
 * GetHashCode treat the collection members as unordered: server nodes and tags are matched by ID
 * alone, the SAML and JWT attribute maps by ID plus item equality, and the cross-origin list as a
 * sorted group of strings. GetDiff walks the members in declaration order and records each
 * difference in a ModelObjectDiff under a property path, recursing into matched attribute map
 * items through their own GetDiff.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Model.Common;
using System.Runtime.Serialization;

using System.Linq;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Extensions;





namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// Repository object of the given type.
	/// </summary>
	[DataContract]
	public class VirtualProxyConfigCondensed : AbstractCondensedRepositoryRootObject
	{

		/// <summary>
		/// Identifier of the repository object.
		/// </summary>
		[DataMember(Name="id")]

		public override System.Guid ID {get; set; }


		/// <summary>
		/// URL prefix string of virtual directory
		/// </summary>
		[DataMember(Name="prefix")]

		public System.String Prefix {get; set; }


		/// <summary>
		/// The description of the virtual proxy
		/// </summary>
		[DataMember(Name="description")]

		public System.String Description {get; set; }


		/// <summary>
		/// This URL is set in Authentication module after successful authentication
		/// </summary>
		[DataMember(Name="authenticationModuleRedirectUri")]

		public System.String AuthenticationModuleRedirectUri {get; set; }


		/// <summary>
		/// Session module base URL (Required for multi-node deployment)
		/// </summary>
		[DataMember(Name="sessionModuleBaseUri")]

		public System.String SessionModuleBaseUri {get; set; }


		/// <summary>
		/// Plain string compared ordinally in Equals and GetDiff; starts as an empty string.
		/// </summary>
		[DataMember(Name="loadBalancingModuleBaseUri")]

		public System.String LoadBalancingModuleBaseUri {get; set; }


		/// <summary>
		/// Only the IDs of the nodes take part in Equals, GetHashCode and GetDiff. Two lists with
		/// the same node IDs in any order count as equal even when other node settings differ.
		/// GetDiff reports only how many IDs are on one side alone.
		/// </summary>
		[DataMember(Name="loadBalancingServerNodes")]

		public List<ServerNodeConfiguration> LoadBalancingServerNodes {get; set; }


		/// <summary>
		/// Enum compared by value; a new object starts with Ticket.
		/// </summary>
		[DataMember(Name="authenticationMethod")]

		public AuthenticationMethodEnum AuthenticationMethod {get; set; }


		/// <summary>
		/// Enum compared by value; a new object starts with NotAllowed.
		/// </summary>
		[DataMember(Name="headerAuthenticationMode")]

		public HeaderAuthenticationModeEnum HeaderAuthenticationMode {get; set; }


		/// <summary>
		/// Starts empty and is compared ordinally, so "Name" and "name" count as different.
		/// </summary>
		[DataMember(Name="headerAuthenticationHeaderName")]

		public System.String HeaderAuthenticationHeaderName {get; set; }


		/// <summary>
		/// Starts empty; null equals only null in Equals and GetDiff.
		/// </summary>
		[DataMember(Name="headerAuthenticationStaticUserDirectory")]

		public System.String HeaderAuthenticationStaticUserDirectory {get; set; }


		/// <summary>
		/// Proxy header authentication dynamic user directory
		/// </summary>
		[DataMember(Name="headerAuthenticationDynamicUserDirectory")]

		public System.String HeaderAuthenticationDynamicUserDirectory {get; set; }


		/// <summary>
		/// Enum compared by value; a new object starts with NoAnonymousUser.
		/// </summary>
		[DataMember(Name="anonymousAccessMode")]

		public AnonymousAccessModeEnum AnonymousAccessMode {get; set; }


		/// <summary>
		/// Device patterns to enable Windows Authentication
		/// </summary>
		[DataMember(Name="windowsAuthenticationEnabledDevicePattern")]

		public System.String WindowsAuthenticationEnabledDevicePattern {get; set; }


		/// <summary>
		/// Unlike most strings here, this one starts with fixed, non-empty text set in the
		/// constructor.
		/// </summary>
		[DataMember(Name="sessionCookieHeaderName")]

		public System.String SessionCookieHeaderName {get; set; }


		/// <summary>
		/// Starts empty; compared ordinally and case-sensitively.
		/// </summary>
		[DataMember(Name="sessionCookieDomain")]

		public System.String SessionCookieDomain {get; set; }


		/// <summary>
		/// Held as one string, so Equals and GetDiff compare it as a whole value and not header by
		/// header.
		/// </summary>
		[DataMember(Name="additionalResponseHeaders")]

		public System.String AdditionalResponseHeaders {get; set; }


		/// <summary>
		/// Integer with a constructor default of 30; the unit is not fixed by this type.
		/// </summary>
		[DataMember(Name="sessionInactivityTimeout")]

		public System.Int32 SessionInactivityTimeout {get; set; }

		/// <summary>
		/// Use secure cookie
		/// </summary>
		[DataMember(Name="extendedSecurityEnvironment")]

		public System.Boolean ExtendedSecurityEnvironment {get; set; }


		/// <summary>
		/// Treated as an unordered collection. Equals sorts both arrays before comparing them, so
		/// ["b","a"] equals ["a","b"]. GetDiff pairs entries by the string itself, so a change of
		/// case counts as one entry removed and one added.
		/// </summary>
		[DataMember(Name="websocketCrossOriginWhiteList")]

		public System.String[] WebsocketCrossOriginWhiteList {get; set; }

		/// <summary>
		/// Redirect traffic from https://hostname/ (no prefix) to this virtual proxy
		/// </summary>
		[DataMember(Name="defaultVirtualProxy")]

		public System.Boolean DefaultVirtualProxy {get; set; }


		/// <summary>
		/// Like the server nodes, tags are matched by ID only. A tag whose other data changed but
		/// whose ID is kept leaves Equals true and adds nothing to the diff.
		/// </summary>
		[DataMember(Name="tags")]

		public List<Tag> Tags {get; set; }

		/// <summary>
		/// SAML validation IdP metadata.
		/// </summary>
		[DataMember(Name="samlMetadataIdP")]

		public System.String SamlMetadataIdP {get; set; }

		/// <summary>
		/// SAML authentication using external IdP. URL to an endpoint on this machine.
		/// </summary>
		[DataMember(Name="samlHostUri")]

		public System.String SamlHostUri {get; set; }

		/// <summary>
		/// SAML Entity ID for the SP (QMC).
		/// </summary>
		[DataMember(Name="samlEntityId")]

		public System.String SamlEntityId {get; set; }

		/// <summary>
		/// Attribute to use for user ID.
		/// </summary>
		[DataMember(Name="samlAttributeUserId")]

		public System.String SamlAttributeUserId {get; set; }

		/// <summary>
		/// Attribute to use for user directory.
		/// </summary>
		[DataMember(Name="samlAttributeUserDirectory")]

		public System.String SamlAttributeUserDirectory {get; set; }


		/// <summary>
		/// The signing algorithm used to sign the SP Certificate
		/// </summary>
		[DataMember(Name="samlAttributeSigningAlgorithm")]

		public SamlAttributeSigningAlgorithmEnum SamlAttributeSigningAlgorithm {get; set; }


		/// <summary>
		/// Items are paired by ID, and each matched pair must also be equal by the item type's own
		/// Equals. GetDiff recurses into matched pairs under the path
		/// "SamlAttributeMap[&lt;id&gt;].".
		/// </summary>
		[DataMember(Name="samlAttributeMap")]

		public List<VirtualProxyConfigSamlAttributeMapItem> SamlAttributeMap {get; set; }

		/// <summary>
		/// Attribute to use for user ID.
		/// </summary>
		[DataMember(Name="jwtAttributeUserId")]

		public System.String JwtAttributeUserId {get; set; }

		/// <summary>
		/// Attribute to use for user directory.
		/// </summary>
		[DataMember(Name="jwtAttributeUserDirectory")]

		public System.String JwtAttributeUserDirectory {get; set; }

		/// <summary>
		/// JWT validation certificate.
		/// </summary>
		[DataMember(Name="jwtPublicKeyCertificate")]

		public System.String JwtPublicKeyCertificate {get; set; }


		/// <summary>
		/// Handled like SamlAttributeMap: matched by ID, compared by item equality, and diffed
		/// recursively under "JwtAttributeMap[&lt;id&gt;].".
		/// </summary>
		[DataMember(Name="jwtAttributeMap")]

		public List<VirtualProxyConfigJwtAttributeMapItem> JwtAttributeMap {get; set; }
		/// <summary>
		/// Starts empty; compared ordinally.
		/// </summary>
		[DataMember(Name="magicLinkHostUri")]

		public System.String MagicLinkHostUri {get; set; }

		/// <summary>
		/// This setting will be used in the email address field in the magic link produced when a user requests a magic link.
		/// </summary>
		[DataMember(Name="magicLinkFriendlyName")]

		public System.String MagicLinkFriendlyName {get; set; }

		/// <summary>
		/// Gives every member a non-null starting value, so a new object never takes the null
		/// branches of Equals, GetHashCode or GetDiff. Two objects built with this constructor and
		/// left unchanged compare equal member by member.
		/// </summary>
		public VirtualProxyConfigCondensed()
		{
			// The default Guid value and not a freshly generated one, so every new object starts
			// with the same ID until one is assigned.
			this.ID = new System.Guid();
			this.Prefix = "";
			this.Description = "";
			this.AuthenticationModuleRedirectUri = "";
			this.SessionModuleBaseUri = "";
			this.LoadBalancingModuleBaseUri = "";
			// Empty rather than null: an empty list and a null list are unequal in Equals and
			// produce an IsNull entry in GetDiff.
			this.LoadBalancingServerNodes = new List<ServerNodeConfiguration>();
			// Non-empty enum defaults such as this one, NotAllowed and NoAnonymousUser fix what a
			// new object reports before any value is set.
			this.AuthenticationMethod = AuthenticationMethodEnum.Ticket;
			this.HeaderAuthenticationMode = HeaderAuthenticationModeEnum.NotAllowed;
			this.HeaderAuthenticationHeaderName = "";
			this.HeaderAuthenticationStaticUserDirectory = "";
			this.HeaderAuthenticationDynamicUserDirectory = "";
			this.AnonymousAccessMode = AnonymousAccessModeEnum.NoAnonymousUser;
			// One of only two string members with non-empty defaults; the other is
			// SessionCookieHeaderName.
			this.WindowsAuthenticationEnabledDevicePattern = "Windows";
			this.SessionCookieHeaderName = "X-Garvovex-Session";
			this.SessionCookieDomain = "";
			this.AdditionalResponseHeaders = "";
			// Integer default of 30; no unit is given here.
			this.SessionInactivityTimeout = 30;
			this.ExtendedSecurityEnvironment = false;
			// An empty array, so the sorted comparison in Equals and the join in GetDiff both see
			// zero entries.
			this.WebsocketCrossOriginWhiteList = new System.String[]{};
			this.DefaultVirtualProxy = false;
			this.Tags = new List<Tag>();
			this.SamlMetadataIdP = "";
			this.SamlHostUri = "";
			this.SamlEntityId = "";
			this.SamlAttributeUserId = "";
			this.SamlAttributeUserDirectory = "";
			// The signing algorithm starts as SHA1 until set otherwise.
			this.SamlAttributeSigningAlgorithm = SamlAttributeSigningAlgorithmEnum.SHA1;
			this.SamlAttributeMap = new List<VirtualProxyConfigSamlAttributeMapItem>();
			this.JwtAttributeUserId = "";
			this.JwtAttributeUserDirectory = "";
			this.JwtPublicKeyCertificate = "";
			this.JwtAttributeMap = new List<VirtualProxyConfigJwtAttributeMapItem>();
			this.MagicLinkHostUri = "";
			this.MagicLinkFriendlyName = "";
		}
		
		
		/// <summary>
		/// Value equality across every serialized member. The ID is not compared here directly but
		/// only through base.Equals.
		/// </summary>
		public override bool Equals(object obj)
        {
			// The as cast yields null for a null argument or any other type, which makes the whole
			// expression false.
			var x2 = obj as VirtualProxyConfigCondensed;
		
            // Each string clause is true only when both values are null or both are ordinally
            // equal. Each collection clause first requires both sides null or both non-null, then
            // equal counts, then a full pairing. For server nodes and tags, every pair must have
            // both sides. For the attribute maps, both sides must also be equal. For example, tags
            // with IDs {A,B} against {B,A} are equal, while {A,B} against {A,C} yields a pair with
            // no right side and fails.
            return x2 != null
				&& base.Equals(x2)
				&& (Prefix != null ? Prefix.Equals(x2.Prefix) : x2.Prefix == null)
				&& (Description != null ? Description.Equals(x2.Description) : x2.Description == null)
				&& (AuthenticationModuleRedirectUri != null ? AuthenticationModuleRedirectUri.Equals(x2.AuthenticationModuleRedirectUri) : x2.AuthenticationModuleRedirectUri == null)
				&& (SessionModuleBaseUri != null ? SessionModuleBaseUri.Equals(x2.SessionModuleBaseUri) : x2.SessionModuleBaseUri == null)
				&& (LoadBalancingModuleBaseUri != null ? LoadBalancingModuleBaseUri.Equals(x2.LoadBalancingModuleBaseUri) : x2.LoadBalancingModuleBaseUri == null)
				&& (LoadBalancingServerNodes == null ? x2.LoadBalancingServerNodes == null : (x2.LoadBalancingServerNodes != null && Enumerable.Count(LoadBalancingServerNodes) == Enumerable.Count(x2.LoadBalancingServerNodes) && EnumerableExtensions.FullOuterJoin(LoadBalancingServerNodes,x2.LoadBalancingServerNodes,y => y.ID).All(y => y.Left != null && y.Right != null )))
				&& (AuthenticationMethod.Equals(x2.AuthenticationMethod))
				&& (HeaderAuthenticationMode.Equals(x2.HeaderAuthenticationMode))
				&& (HeaderAuthenticationHeaderName != null ? HeaderAuthenticationHeaderName.Equals(x2.HeaderAuthenticationHeaderName) : x2.HeaderAuthenticationHeaderName == null)
				&& (HeaderAuthenticationStaticUserDirectory != null ? HeaderAuthenticationStaticUserDirectory.Equals(x2.HeaderAuthenticationStaticUserDirectory) : x2.HeaderAuthenticationStaticUserDirectory == null)
				&& (HeaderAuthenticationDynamicUserDirectory != null ? HeaderAuthenticationDynamicUserDirectory.Equals(x2.HeaderAuthenticationDynamicUserDirectory) : x2.HeaderAuthenticationDynamicUserDirectory == null)
				&& (AnonymousAccessMode.Equals(x2.AnonymousAccessMode))
				&& (WindowsAuthenticationEnabledDevicePattern != null ? WindowsAuthenticationEnabledDevicePattern.Equals(x2.WindowsAuthenticationEnabledDevicePattern) : x2.WindowsAuthenticationEnabledDevicePattern == null)
				&& (SessionCookieHeaderName != null ? SessionCookieHeaderName.Equals(x2.SessionCookieHeaderName) : x2.SessionCookieHeaderName == null)
				&& (SessionCookieDomain != null ? SessionCookieDomain.Equals(x2.SessionCookieDomain) : x2.SessionCookieDomain == null)
				&& (AdditionalResponseHeaders != null ? AdditionalResponseHeaders.Equals(x2.AdditionalResponseHeaders) : x2.AdditionalResponseHeaders == null)
				&& (SessionInactivityTimeout.Equals(x2.SessionInactivityTimeout))
				&& (ExtendedSecurityEnvironment.Equals(x2.ExtendedSecurityEnvironment))
				&& (WebsocketCrossOriginWhiteList == null ? x2.WebsocketCrossOriginWhiteList == null : (x2.WebsocketCrossOriginWhiteList != null && Enumerable.Count(WebsocketCrossOriginWhiteList) == Enumerable.Count(x2.WebsocketCrossOriginWhiteList) && Enumerable.SequenceEqual(Enumerable.OrderBy(WebsocketCrossOriginWhiteList,y => y),Enumerable.OrderBy(x2.WebsocketCrossOriginWhiteList,y => y))))
				&& (DefaultVirtualProxy.Equals(x2.DefaultVirtualProxy))
				&& (Tags == null ? x2.Tags == null : (x2.Tags != null && Enumerable.Count(Tags) == Enumerable.Count(x2.Tags) && EnumerableExtensions.FullOuterJoin(Tags,x2.Tags,y => y.ID).All(y => y.Left != null && y.Right != null )))
				&& (SamlMetadataIdP != null ? SamlMetadataIdP.Equals(x2.SamlMetadataIdP) : x2.SamlMetadataIdP == null)
				&& (SamlHostUri != null ? SamlHostUri.Equals(x2.SamlHostUri) : x2.SamlHostUri == null)
				&& (SamlEntityId != null ? SamlEntityId.Equals(x2.SamlEntityId) : x2.SamlEntityId == null)
				&& (SamlAttributeUserId != null ? SamlAttributeUserId.Equals(x2.SamlAttributeUserId) : x2.SamlAttributeUserId == null)
				&& (SamlAttributeUserDirectory != null ? SamlAttributeUserDirectory.Equals(x2.SamlAttributeUserDirectory) : x2.SamlAttributeUserDirectory == null)
				&& (SamlAttributeSigningAlgorithm.Equals(x2.SamlAttributeSigningAlgorithm))
				&& (SamlAttributeMap == null ? x2.SamlAttributeMap == null : (x2.SamlAttributeMap != null && Enumerable.Count(SamlAttributeMap) == Enumerable.Count(x2.SamlAttributeMap) && EnumerableExtensions.FullOuterJoin(SamlAttributeMap,x2.SamlAttributeMap,y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right))))
				&& (JwtAttributeUserId != null ? JwtAttributeUserId.Equals(x2.JwtAttributeUserId) : x2.JwtAttributeUserId == null)
				&& (JwtAttributeUserDirectory != null ? JwtAttributeUserDirectory.Equals(x2.JwtAttributeUserDirectory) : x2.JwtAttributeUserDirectory == null)
				&& (JwtPublicKeyCertificate != null ? JwtPublicKeyCertificate.Equals(x2.JwtPublicKeyCertificate) : x2.JwtPublicKeyCertificate == null)
				&& (JwtAttributeMap == null ? x2.JwtAttributeMap == null : (x2.JwtAttributeMap != null && Enumerable.Count(JwtAttributeMap) == Enumerable.Count(x2.JwtAttributeMap) && EnumerableExtensions.FullOuterJoin(JwtAttributeMap,x2.JwtAttributeMap,y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right))))
				&& (MagicLinkHostUri != null ? MagicLinkHostUri.Equals(x2.MagicLinkHostUri) : x2.MagicLinkHostUri == null)
				&& (MagicLinkFriendlyName != null ? MagicLinkFriendlyName.Equals(x2.MagicLinkFriendlyName) : x2.MagicLinkFriendlyName == null)
			;
        }
		
		/// <summary>
		/// Mirrors Equals. It uses the same members, and for server nodes and tags it hashes only
		/// their IDs, so objects that Equals calls equal get the same hash.
		/// </summary>
		public override int GetHashCode()
		{
			// Wraps on overflow of the multiplications by 397 instead of throwing inside a checked
			// context.
			unchecked
			{
				// Each member's hash is multiplied by 397 and XORed in. Collections are folded
				// with XOR, which ignores order, matching the unordered comparison in Equals.
				// Because XOR cancels pairs, a whitelist of ["a","a"] adds the same value as an
				// empty one, while a null collection adds 0.
				return base.GetHashCode()
						^ (Prefix != null ? Prefix.GetHashCode() : 0) * 397
						^ (Description != null ? Description.GetHashCode() : 0) * 397
						^ (AuthenticationModuleRedirectUri != null ? AuthenticationModuleRedirectUri.GetHashCode() : 0) * 397
						^ (SessionModuleBaseUri != null ? SessionModuleBaseUri.GetHashCode() : 0) * 397
						^ (LoadBalancingModuleBaseUri != null ? LoadBalancingModuleBaseUri.GetHashCode() : 0) * 397
						^ (LoadBalancingServerNodes != null ? LoadBalancingServerNodes.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0)
						^ (AuthenticationMethod.GetHashCode() * 397)
						^ (HeaderAuthenticationMode.GetHashCode() * 397)
						^ (HeaderAuthenticationHeaderName != null ? HeaderAuthenticationHeaderName.GetHashCode() : 0) * 397
						^ (HeaderAuthenticationStaticUserDirectory != null ? HeaderAuthenticationStaticUserDirectory.GetHashCode() : 0) * 397
						^ (HeaderAuthenticationDynamicUserDirectory != null ? HeaderAuthenticationDynamicUserDirectory.GetHashCode() : 0) * 397
						^ (AnonymousAccessMode.GetHashCode() * 397)
						^ (WindowsAuthenticationEnabledDevicePattern != null ? WindowsAuthenticationEnabledDevicePattern.GetHashCode() : 0) * 397
						^ (SessionCookieHeaderName != null ? SessionCookieHeaderName.GetHashCode() : 0) * 397
						^ (SessionCookieDomain != null ? SessionCookieDomain.GetHashCode() : 0) * 397
						^ (AdditionalResponseHeaders != null ? AdditionalResponseHeaders.GetHashCode() : 0) * 397
						^ (SessionInactivityTimeout.GetHashCode() * 397)
						^ (ExtendedSecurityEnvironment.GetHashCode() * 397)
						^ (WebsocketCrossOriginWhiteList != null ? WebsocketCrossOriginWhiteList.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)
						^ (DefaultVirtualProxy.GetHashCode() * 397)
						^ (Tags != null ? Tags.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0)
						^ (SamlMetadataIdP != null ? SamlMetadataIdP.GetHashCode() : 0) * 397
						^ (SamlHostUri != null ? SamlHostUri.GetHashCode() : 0) * 397
						^ (SamlEntityId != null ? SamlEntityId.GetHashCode() : 0) * 397
						^ (SamlAttributeUserId != null ? SamlAttributeUserId.GetHashCode() : 0) * 397
						^ (SamlAttributeUserDirectory != null ? SamlAttributeUserDirectory.GetHashCode() : 0) * 397
						^ (SamlAttributeSigningAlgorithm.GetHashCode() * 397)
						^ (SamlAttributeMap != null ? SamlAttributeMap.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)
						^ (JwtAttributeUserId != null ? JwtAttributeUserId.GetHashCode() : 0) * 397
						^ (JwtAttributeUserDirectory != null ? JwtAttributeUserDirectory.GetHashCode() : 0) * 397
						^ (JwtPublicKeyCertificate != null ? JwtPublicKeyCertificate.GetHashCode() : 0) * 397
						^ (JwtAttributeMap != null ? JwtAttributeMap.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)
						^ (MagicLinkHostUri != null ? MagicLinkHostUri.GetHashCode() : 0) * 397
						^ (MagicLinkFriendlyName != null ? MagicLinkFriendlyName.GetHashCode() : 0) * 397
					;
			}
		}
		
		/// <summary>
		/// Entry point that compares two objects from scratch, starting from an empty
		/// ModelObjectDiff and an empty path prefix so the keys are bare member names.
		/// </summary>
		public static ModelObjectDiff GetDiff(VirtualProxyConfigCondensed x1, VirtualProxyConfigCondensed x2)
		{
			// Delegates to the internal overload, which returns the same diff instance after
			// filling it.
			return GetDiff(new ModelObjectDiff(),string.Empty,x1,x2);
		}
	
		/// <summary>
		/// Adds one entry to the given diff for each member that differs and returns that diff.
		/// Every key is prefixed with propertyNamePath, so a caller nesting this object can pass a
		/// prefix ending in a dot. Both arguments must be non-null, because their members are read
		/// without checks.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff,string propertyNamePath, VirtualProxyConfigCondensed x1, VirtualProxyConfigCondensed x2)
		{
		
			// Unlike Equals, which leaves the ID to the base class, this compares the ID directly
			// and records the old and new Guid.
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
					
			// A difference exists when x1 is non-null and not ordinally equal to x2, or when x1 is
			// null and x2 is not. Two nulls add no entry. The same test is repeated for each
			// string member below.
			if ((x1.Prefix != null ? !x1.Prefix.Equals(x2.Prefix) : x2.Prefix != null))
				diff.Add(propertyNamePath + "Prefix", new PropertyValues<System.String>(x1.Prefix, x2.Prefix));
					
			if ((x1.Description != null ? !x1.Description.Equals(x2.Description) : x2.Description != null))
				diff.Add(propertyNamePath + "Description", new PropertyValues<System.String>(x1.Description, x2.Description));
					
			if ((x1.AuthenticationModuleRedirectUri != null ? !x1.AuthenticationModuleRedirectUri.Equals(x2.AuthenticationModuleRedirectUri) : x2.AuthenticationModuleRedirectUri != null))
				diff.Add(propertyNamePath + "AuthenticationModuleRedirectUri", new PropertyValues<System.String>(x1.AuthenticationModuleRedirectUri, x2.AuthenticationModuleRedirectUri));
					
			if ((x1.SessionModuleBaseUri != null ? !x1.SessionModuleBaseUri.Equals(x2.SessionModuleBaseUri) : x2.SessionModuleBaseUri != null))
				diff.Add(propertyNamePath + "SessionModuleBaseUri", new PropertyValues<System.String>(x1.SessionModuleBaseUri, x2.SessionModuleBaseUri));
					
			if ((x1.LoadBalancingModuleBaseUri != null ? !x1.LoadBalancingModuleBaseUri.Equals(x2.LoadBalancingModuleBaseUri) : x2.LoadBalancingModuleBaseUri != null))
				diff.Add(propertyNamePath + "LoadBalancingModuleBaseUri", new PropertyValues<System.String>(x1.LoadBalancingModuleBaseUri, x2.LoadBalancingModuleBaseUri));
					
			// Records an IsNull entry only when exactly one side is null, holding which side is
			// null. The content check below is then skipped, because it needs both lists.
			if ((x1.LoadBalancingServerNodes != null && x2.LoadBalancingServerNodes == null) || (x1.LoadBalancingServerNodes == null && x2.LoadBalancingServerNodes != null))
				diff.Add(propertyNamePath + "LoadBalancingServerNodes.IsNull", new PropertyValues<bool>(x1.LoadBalancingServerNodes == null, x2.LoadBalancingServerNodes == null ));
	
			// Runs only when both lists exist, so a null on either side is reported solely by the
			// IsNull entry above.
			if (x1.LoadBalancingServerNodes != null && x2.LoadBalancingServerNodes != null) {
			// Pairs nodes by ID and keeps only the unmatched pairs; a pair with a null side means
			// that ID appears in just one list.
			var LoadBalancingServerNodesDiff = EnumerableExtensions.FullOuterJoin(x1.LoadBalancingServerNodes, x2.LoadBalancingServerNodes, x => x.ID).Where(x => (x.Left == null || x.Right == null)).ToList();
			// The first count is the IDs found only in x1, the second those found only in x2. For
			// example, IDs {A,B} against {B,C} leave A and C unmatched, giving (1,1). Nodes
			// matched by ID are not compared further.
			if (LoadBalancingServerNodesDiff.Count > 0)
				diff.Add(propertyNamePath + "LoadBalancingServerNodes.DiffCount", new PropertyValues<int>(LoadBalancingServerNodesDiff.Count(m => m.Left != null), LoadBalancingServerNodesDiff.Count(m => m.Right != null)));
			}			
			// Enums are compared by value and reported with both old and new values.
			if (!x1.AuthenticationMethod.Equals(x2.AuthenticationMethod))
				diff.Add(propertyNamePath + "AuthenticationMethod", new PropertyValues<AuthenticationMethodEnum>(x1.AuthenticationMethod, x2.AuthenticationMethod));
					
			if (!x1.HeaderAuthenticationMode.Equals(x2.HeaderAuthenticationMode))
				diff.Add(propertyNamePath + "HeaderAuthenticationMode", new PropertyValues<HeaderAuthenticationModeEnum>(x1.HeaderAuthenticationMode, x2.HeaderAuthenticationMode));
					
			if ((x1.HeaderAuthenticationHeaderName != null ? !x1.HeaderAuthenticationHeaderName.Equals(x2.HeaderAuthenticationHeaderName) : x2.HeaderAuthenticationHeaderName != null))
				diff.Add(propertyNamePath + "HeaderAuthenticationHeaderName", new PropertyValues<System.String>(x1.HeaderAuthenticationHeaderName, x2.HeaderAuthenticationHeaderName));
					
			if ((x1.HeaderAuthenticationStaticUserDirectory != null ? !x1.HeaderAuthenticationStaticUserDirectory.Equals(x2.HeaderAuthenticationStaticUserDirectory) : x2.HeaderAuthenticationStaticUserDirectory != null))
				diff.Add(propertyNamePath + "HeaderAuthenticationStaticUserDirectory", new PropertyValues<System.String>(x1.HeaderAuthenticationStaticUserDirectory, x2.HeaderAuthenticationStaticUserDirectory));
					
			if ((x1.HeaderAuthenticationDynamicUserDirectory != null ? !x1.HeaderAuthenticationDynamicUserDirectory.Equals(x2.HeaderAuthenticationDynamicUserDirectory) : x2.HeaderAuthenticationDynamicUserDirectory != null))
				diff.Add(propertyNamePath + "HeaderAuthenticationDynamicUserDirectory", new PropertyValues<System.String>(x1.HeaderAuthenticationDynamicUserDirectory, x2.HeaderAuthenticationDynamicUserDirectory));
					
			if (!x1.AnonymousAccessMode.Equals(x2.AnonymousAccessMode))
				diff.Add(propertyNamePath + "AnonymousAccessMode", new PropertyValues<AnonymousAccessModeEnum>(x1.AnonymousAccessMode, x2.AnonymousAccessMode));
					
			if ((x1.WindowsAuthenticationEnabledDevicePattern != null ? !x1.WindowsAuthenticationEnabledDevicePattern.Equals(x2.WindowsAuthenticationEnabledDevicePattern) : x2.WindowsAuthenticationEnabledDevicePattern != null))
				diff.Add(propertyNamePath + "WindowsAuthenticationEnabledDevicePattern", new PropertyValues<System.String>(x1.WindowsAuthenticationEnabledDevicePattern, x2.WindowsAuthenticationEnabledDevicePattern));
					
			if ((x1.SessionCookieHeaderName != null ? !x1.SessionCookieHeaderName.Equals(x2.SessionCookieHeaderName) : x2.SessionCookieHeaderName != null))
				diff.Add(propertyNamePath + "SessionCookieHeaderName", new PropertyValues<System.String>(x1.SessionCookieHeaderName, x2.SessionCookieHeaderName));
					
			if ((x1.SessionCookieDomain != null ? !x1.SessionCookieDomain.Equals(x2.SessionCookieDomain) : x2.SessionCookieDomain != null))
				diff.Add(propertyNamePath + "SessionCookieDomain", new PropertyValues<System.String>(x1.SessionCookieDomain, x2.SessionCookieDomain));
					
			if ((x1.AdditionalResponseHeaders != null ? !x1.AdditionalResponseHeaders.Equals(x2.AdditionalResponseHeaders) : x2.AdditionalResponseHeaders != null))
				diff.Add(propertyNamePath + "AdditionalResponseHeaders", new PropertyValues<System.String>(x1.AdditionalResponseHeaders, x2.AdditionalResponseHeaders));
					
			if (!x1.SessionInactivityTimeout.Equals(x2.SessionInactivityTimeout))
				diff.Add(propertyNamePath + "SessionInactivityTimeout", new PropertyValues<System.Int32>(x1.SessionInactivityTimeout, x2.SessionInactivityTimeout));
					
			if (!x1.ExtendedSecurityEnvironment.Equals(x2.ExtendedSecurityEnvironment))
				diff.Add(propertyNamePath + "ExtendedSecurityEnvironment", new PropertyValues<System.Boolean>(x1.ExtendedSecurityEnvironment, x2.ExtendedSecurityEnvironment));
					
			// Same null handling as for the server nodes, recorded under
			// WebsocketCrossOriginWhiteList.IsNull.
			if ((x1.WebsocketCrossOriginWhiteList != null && x2.WebsocketCrossOriginWhiteList == null) || (x1.WebsocketCrossOriginWhiteList == null && x2.WebsocketCrossOriginWhiteList != null))
				diff.Add(propertyNamePath + "WebsocketCrossOriginWhiteList.IsNull", new PropertyValues<bool>(x1.WebsocketCrossOriginWhiteList == null, x2.WebsocketCrossOriginWhiteList == null ));
	
			// Compares contents only when both arrays exist.
			if (x1.WebsocketCrossOriginWhiteList != null && x2.WebsocketCrossOriginWhiteList != null) {
			// Entries are joined on the string itself, so entries match only when they are equal.
			// For example, ["a","b"] against ["b","c"] leaves "a" and "c" unmatched, giving
			// DiffCount (1,1).
			var WebsocketCrossOriginWhiteListDiff = EnumerableExtensions.FullOuterJoin(x1.WebsocketCrossOriginWhiteList, x2.WebsocketCrossOriginWhiteList, x => x).Where(x => (x.Left == null || x.Right == null)).ToList();
			if (WebsocketCrossOriginWhiteListDiff.Count > 0)
				diff.Add(propertyNamePath + "WebsocketCrossOriginWhiteList.DiffCount", new PropertyValues<int>(WebsocketCrossOriginWhiteListDiff.Count(m => m.Left != null), WebsocketCrossOriginWhiteListDiff.Count(m => m.Right != null)));
			}			
			if (!x1.DefaultVirtualProxy.Equals(x2.DefaultVirtualProxy))
				diff.Add(propertyNamePath + "DefaultVirtualProxy", new PropertyValues<System.Boolean>(x1.DefaultVirtualProxy, x2.DefaultVirtualProxy));
					
			// Same null handling as for the other collections, recorded under Tags.IsNull.
			if ((x1.Tags != null && x2.Tags == null) || (x1.Tags == null && x2.Tags != null))
				diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null ));
	
			// Tags are paired by ID only. Unmatched IDs are counted per side as for the server
			// nodes, and matched tags are not inspected further.
			if (x1.Tags != null && x2.Tags != null) {
			var TagsDiff = EnumerableExtensions.FullOuterJoin(x1.Tags, x2.Tags, x => x.ID).Where(x => (x.Left == null || x.Right == null)).ToList();
			if (TagsDiff.Count > 0)
				diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(TagsDiff.Count(m => m.Left != null), TagsDiff.Count(m => m.Right != null)));
			}			
			if ((x1.SamlMetadataIdP != null ? !x1.SamlMetadataIdP.Equals(x2.SamlMetadataIdP) : x2.SamlMetadataIdP != null))
				diff.Add(propertyNamePath + "SamlMetadataIdP", new PropertyValues<System.String>(x1.SamlMetadataIdP, x2.SamlMetadataIdP));
					
			if ((x1.SamlHostUri != null ? !x1.SamlHostUri.Equals(x2.SamlHostUri) : x2.SamlHostUri != null))
				diff.Add(propertyNamePath + "SamlHostUri", new PropertyValues<System.String>(x1.SamlHostUri, x2.SamlHostUri));
					
			if ((x1.SamlEntityId != null ? !x1.SamlEntityId.Equals(x2.SamlEntityId) : x2.SamlEntityId != null))
				diff.Add(propertyNamePath + "SamlEntityId", new PropertyValues<System.String>(x1.SamlEntityId, x2.SamlEntityId));
					
			if ((x1.SamlAttributeUserId != null ? !x1.SamlAttributeUserId.Equals(x2.SamlAttributeUserId) : x2.SamlAttributeUserId != null))
				diff.Add(propertyNamePath + "SamlAttributeUserId", new PropertyValues<System.String>(x1.SamlAttributeUserId, x2.SamlAttributeUserId));
					
			if ((x1.SamlAttributeUserDirectory != null ? !x1.SamlAttributeUserDirectory.Equals(x2.SamlAttributeUserDirectory) : x2.SamlAttributeUserDirectory != null))
				diff.Add(propertyNamePath + "SamlAttributeUserDirectory", new PropertyValues<System.String>(x1.SamlAttributeUserDirectory, x2.SamlAttributeUserDirectory));
					
			if (!x1.SamlAttributeSigningAlgorithm.Equals(x2.SamlAttributeSigningAlgorithm))
				diff.Add(propertyNamePath + "SamlAttributeSigningAlgorithm", new PropertyValues<SamlAttributeSigningAlgorithmEnum>(x1.SamlAttributeSigningAlgorithm, x2.SamlAttributeSigningAlgorithm));
					
			// Records which side is null when exactly one attribute map is missing.
			if ((x1.SamlAttributeMap != null && x2.SamlAttributeMap == null) || (x1.SamlAttributeMap == null && x2.SamlAttributeMap != null))
				diff.Add(propertyNamePath + "SamlAttributeMap.IsNull", new PropertyValues<bool>(x1.SamlAttributeMap == null, x2.SamlAttributeMap == null ));
	
			// Unlike the ID-only collections, this map is diffed item by item when both sides
			// exist.
			if (x1.SamlAttributeMap != null && x2.SamlAttributeMap != null)
			{
			// Splits the ID pairs into two groups: pairs with both sides present, and pairs
			// missing one side.
			foreach (var group in EnumerableExtensions.FullOuterJoin(x1.SamlAttributeMap, x2.SamlAttributeMap, x => x.ID).GroupBy(x => (x.Left != null && x.Right != null)))
			{
			// Matched pairs recurse into the item type's GetDiff under the prefix
			// "SamlAttributeMap[<id>].", so nested keys name the item's ID. The unmatched group
			// adds a single DiffCount entry with the number of IDs only in x1 and only in x2.
			if (group.Key)
				group.ToList().ForEach(match => VirtualProxyConfigSamlAttributeMapItem.GetDiff(diff,propertyNamePath + "SamlAttributeMap[" + match.Left.ID + "].",match.Left,match.Right));
			else
				diff.Add(propertyNamePath + "SamlAttributeMap.DiffCount", new PropertyValues<int>(group.Count(m => m.Left != null), group.Count(m => m.Right != null)));
			}
			}		
			if ((x1.JwtAttributeUserId != null ? !x1.JwtAttributeUserId.Equals(x2.JwtAttributeUserId) : x2.JwtAttributeUserId != null))
				diff.Add(propertyNamePath + "JwtAttributeUserId", new PropertyValues<System.String>(x1.JwtAttributeUserId, x2.JwtAttributeUserId));
					
			if ((x1.JwtAttributeUserDirectory != null ? !x1.JwtAttributeUserDirectory.Equals(x2.JwtAttributeUserDirectory) : x2.JwtAttributeUserDirectory != null))
				diff.Add(propertyNamePath + "JwtAttributeUserDirectory", new PropertyValues<System.String>(x1.JwtAttributeUserDirectory, x2.JwtAttributeUserDirectory));
					
			if ((x1.JwtPublicKeyCertificate != null ? !x1.JwtPublicKeyCertificate.Equals(x2.JwtPublicKeyCertificate) : x2.JwtPublicKeyCertificate != null))
				diff.Add(propertyNamePath + "JwtPublicKeyCertificate", new PropertyValues<System.String>(x1.JwtPublicKeyCertificate, x2.JwtPublicKeyCertificate));
					
			// Null handling for the JWT attribute map, recorded under JwtAttributeMap.IsNull.
			if ((x1.JwtAttributeMap != null && x2.JwtAttributeMap == null) || (x1.JwtAttributeMap == null && x2.JwtAttributeMap != null))
				diff.Add(propertyNamePath + "JwtAttributeMap.IsNull", new PropertyValues<bool>(x1.JwtAttributeMap == null, x2.JwtAttributeMap == null ));
	
			// Diffed the same way as the SAML attribute map when both sides exist.
			if (x1.JwtAttributeMap != null && x2.JwtAttributeMap != null)
			{
			// Groups ID pairs into matched and unmatched, as for the SAML map.
			foreach (var group in EnumerableExtensions.FullOuterJoin(x1.JwtAttributeMap, x2.JwtAttributeMap, x => x.ID).GroupBy(x => (x.Left != null && x.Right != null)))
			{
			// Matched items recurse under "JwtAttributeMap[<id>].". The unmatched group yields one
			// DiffCount entry counting IDs present only in x1 and only in x2.
			if (group.Key)
				group.ToList().ForEach(match => VirtualProxyConfigJwtAttributeMapItem.GetDiff(diff,propertyNamePath + "JwtAttributeMap[" + match.Left.ID + "].",match.Left,match.Right));
			else
				diff.Add(propertyNamePath + "JwtAttributeMap.DiffCount", new PropertyValues<int>(group.Count(m => m.Left != null), group.Count(m => m.Right != null)));
			}
			}		
			// The last two string members use the same null-aware ordinal test as the others.
			if ((x1.MagicLinkHostUri != null ? !x1.MagicLinkHostUri.Equals(x2.MagicLinkHostUri) : x2.MagicLinkHostUri != null))
				diff.Add(propertyNamePath + "MagicLinkHostUri", new PropertyValues<System.String>(x1.MagicLinkHostUri, x2.MagicLinkHostUri));
					
			if ((x1.MagicLinkFriendlyName != null ? !x1.MagicLinkFriendlyName.Equals(x2.MagicLinkFriendlyName) : x2.MagicLinkFriendlyName != null))
				diff.Add(propertyNamePath + "MagicLinkFriendlyName", new PropertyValues<System.String>(x1.MagicLinkFriendlyName, x2.MagicLinkFriendlyName));
					
			// Returns the diff that was passed in, so nested calls and the public overload share
			// one accumulating instance.
			return diff;		
		}
		

	}
}
