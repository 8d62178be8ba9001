/*
 * Holds the settings of one virtual proxy and gives it value equality, a matching hash code and a
 * property-by-property change report. The constructor gives every property a non-null default, and
 * each DataMember name sets the camelCase name the property is serialized under. Equals and
 * GetHashCode match child lists by ID, or the origin list by its sorted strings, so list order
 * never matters. GetDiff walks the same properties and the audit fields, adding each difference to
 * a ModelObjectDiff under a path key. Child lists whose items have their own GetDiff are compared
 * item by item; the others report only how many entries on each side lack a partner.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Extends AbstractRepositoryRootObject and overrides its ID and audit properties. Only
    /// properties marked DataMember take part in data-contract serialization.
    /// </summary>
    [DataContract]

    public class VirtualProxyConfig : AbstractRepositoryRootObject
    {
        #region  Common

        /// <summary>
        /// ID is the only Common member marked InCondensed; the audit fields and CustomProperties
        /// are not.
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
        /// <summary>
        /// Items are matched to the other object's items by their ID in Equals and GetDiff. Matched
        /// pairs are then compared with the item's own Equals or GetDiff.
        /// </summary>
        [DataMember(Name = "customProperties")]
        public List<CustomPropertyValue> CustomProperties { get; set; }

        #endregion

        #region   Properties
        [InCondensed]
        [DataMember(Name = "prefix")]
        public string Prefix { get; set; }
        [InCondensed]
        [DataMember(Name = "description")]
        public string Description { get; set; }
        [InCondensed]
        [DataMember(Name = "authenticationModuleRedirectUri")]
        public string AuthenticationModuleRedirectUri { get; set; }
        [InCondensed]
        [DataMember(Name = "sessionModuleBaseUri")]
        public string SessionModuleBaseUri { get; set; }
        [InCondensed]
        [DataMember(Name = "loadBalancingModuleBaseUri")]
        public string LoadBalancingModuleBaseUri { get; set; }
        /// <summary>
        /// Equals, GetHashCode and GetDiff look only at node IDs. A node whose other settings
        /// changed but whose ID stayed the same is not seen as a change.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "loadBalancingServerNodes")]
        public List<ServerNodeConfiguration> LoadBalancingServerNodes { get; set; }
        [InCondensed]
        [DataMember(Name = "authenticationMethod")]
        public AuthenticationMethodEnum AuthenticationMethod { get; set; }
        [InCondensed]
        [DataMember(Name = "headerAuthenticationMode")]
        public HeaderAuthenticationModeEnum HeaderAuthenticationMode { get; set; }
        [InCondensed]
        [DataMember(Name = "headerAuthenticationHeaderName")]
        public string HeaderAuthenticationHeaderName { get; set; }
        [InCondensed]
        [DataMember(Name = "headerAuthenticationStaticUserDirectory")]
        public string HeaderAuthenticationStaticUserDirectory { get; set; }
        [InCondensed]
        [DataMember(Name = "headerAuthenticationDynamicUserDirectory")]
        public string HeaderAuthenticationDynamicUserDirectory { get; set; }
        [InCondensed]
        [DataMember(Name = "anonymousAccessMode")]
        public AnonymousAccessModeEnum AnonymousAccessMode { get; set; }
        [InCondensed]
        [DataMember(Name = "windowsAuthenticationEnabledDevicePattern")]
        public string WindowsAuthenticationEnabledDevicePattern { get; set; }
        [InCondensed]
        [DataMember(Name = "sessionCookieHeaderName")]
        public string SessionCookieHeaderName { get; set; }
        [InCondensed]
        [DataMember(Name = "sessionCookieDomain")]
        public string SessionCookieDomain { get; set; }
        [InCondensed]
        [DataMember(Name = "additionalResponseHeaders")]
        public string AdditionalResponseHeaders { get; set; }
        /// <summary>
        /// Plain int with no range check here; the constructor sets it to 30.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "sessionInactivityTimeout")]
        public int SessionInactivityTimeout { get; set; }
        [InCondensed]
        [DataMember(Name = "extendedSecurityEnvironment")]
        public bool ExtendedSecurityEnvironment { get; set; }
        /// <summary>
        /// Compared without regard to order: Equals sorts both arrays before comparing them, and
        /// the hash XORs the element hashes together.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "websocketCrossOriginWhiteList")]
        public string[] WebsocketCrossOriginWhiteList { get; set; }
        [InCondensed]
        [DataMember(Name = "defaultVirtualProxy")]
        public bool DefaultVirtualProxy { get; set; }
        /// <summary>
        /// As with the server nodes, only tag IDs are compared, hashed and diffed.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "tags")]
        public List<Tag> Tags { get; set; }
        [InCondensed]
        [DataMember(Name = "samlMetadataIdP")]
        public string SamlMetadataIdP { get; set; }
        [InCondensed]
        [DataMember(Name = "samlHostUri")]
        public string SamlHostUri { get; set; }
        [InCondensed]
        [DataMember(Name = "samlEntityId")]
        public string SamlEntityId { get; set; }
        [InCondensed]
        [DataMember(Name = "samlAttributeUserId")]
        public string SamlAttributeUserId { get; set; }
        [InCondensed]
        [DataMember(Name = "samlAttributeUserDirectory")]
        public string SamlAttributeUserDirectory { get; set; }
        [InCondensed]
        [DataMember(Name = "samlAttributeSigningAlgorithm")]
        public SamlAttributeSigningAlgorithmEnum SamlAttributeSigningAlgorithm { get; set; }
        /// <summary>
        /// Matched by item ID, then compared item by item through
        /// VirtualProxyConfigSamlAttributeMapItem's Equals and GetDiff.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "samlAttributeMap")]
        public List<VirtualProxyConfigSamlAttributeMapItem> SamlAttributeMap { get; set; }
        [InCondensed]
        [DataMember(Name = "jwtAttributeUserId")]
        public string JwtAttributeUserId { get; set; }
        [InCondensed]
        [DataMember(Name = "jwtAttributeUserDirectory")]
        public string JwtAttributeUserDirectory { get; set; }
        [InCondensed]
        [DataMember(Name = "jwtPublicKeyCertificate")]
        public string JwtPublicKeyCertificate { get; set; }
        /// <summary>
        /// Handled the same way as SamlAttributeMap, using VirtualProxyConfigJwtAttributeMapItem's
        /// Equals and GetDiff.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "jwtAttributeMap")]
        public List<VirtualProxyConfigJwtAttributeMapItem> JwtAttributeMap { get; set; }
        [InCondensed]
        [DataMember(Name = "magicLinkHostUri")]
        public string MagicLinkHostUri { get; set; }
        [InCondensed]
        [DataMember(Name = "magicLinkFriendlyName")]
        public string MagicLinkFriendlyName { get; set; }
        #endregion

        /// <summary>
        /// Gives every property a non-null starting value: strings become "", lists and the array
        /// become empty, and enums get a named member. A freshly built instance therefore never
        /// reaches the null branches of Equals, GetHashCode or GetDiff. Those branches are still
        /// needed because every property has a public setter and can be set to null later.
        /// </summary>
        public VirtualProxyConfig() : base()
        {
            // default(Guid) is kept until a real ID is assigned. Two new instances therefore share
            // the same ID value.
            ID = default(Guid);
            // Both dates start at DateTimeUtilities.SQLMinValue rather than at DateTime.MinValue.
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            CustomProperties = new List<CustomPropertyValue>();
            Prefix = "";
            Description = "";
            AuthenticationModuleRedirectUri = "";
            SessionModuleBaseUri = "";
            LoadBalancingModuleBaseUri = "";
            LoadBalancingServerNodes = new List<ServerNodeConfiguration>();
            // Ticket authentication, header authentication set to NotAllowed and no anonymous user
            // are the starting modes. Equals and GetDiff compare these enums by value.
            AuthenticationMethod = AuthenticationMethodEnum.Ticket;
            HeaderAuthenticationMode = HeaderAuthenticationModeEnum.NotAllowed;
            HeaderAuthenticationHeaderName = "";
            HeaderAuthenticationStaticUserDirectory = "";
            HeaderAuthenticationDynamicUserDirectory = "";
            AnonymousAccessMode = AnonymousAccessModeEnum.NoAnonymousUser;
            // The only string properties with non-empty defaults are this one and
            // SessionCookieHeaderName. A config compared against a blank one always shows these
            // two as changed unless they are cleared.
            WindowsAuthenticationEnabledDevicePattern = "Windows";
            SessionCookieHeaderName = "X-Garvovex-Session";
            SessionCookieDomain = "";
            AdditionalResponseHeaders = "";
            // The starting value of 30 has its unit set by whatever reads this config; this class
            // only stores and compares it.
            SessionInactivityTimeout = 30;
            ExtendedSecurityEnvironment = false;
            // Starts as an empty array rather than null, so Length and OrderBy in Equals work on a
            // new instance. An empty array and a null array are still not equal.
            WebsocketCrossOriginWhiteList = new string[] { };
            DefaultVirtualProxy = false;
            Tags = new List<Tag>();
            SamlMetadataIdP = "";
            SamlHostUri = "";
            SamlEntityId = "";
            SamlAttributeUserId = "";
            SamlAttributeUserDirectory = "";
            // SHA1 is the starting signing algorithm. Like every enum here, a change shows up in
            // GetDiff with its old and new value.
            SamlAttributeSigningAlgorithm = SamlAttributeSigningAlgorithmEnum.SHA1;
            SamlAttributeMap = new List<VirtualProxyConfigSamlAttributeMapItem>();
            JwtAttributeUserId = "";
            JwtAttributeUserDirectory = "";
            JwtPublicKeyCertificate = "";
            JwtAttributeMap = new List<VirtualProxyConfigJwtAttributeMapItem>();
            MagicLinkHostUri = "";
            MagicLinkFriendlyName = "";
        }

        /// <summary>
        /// Value equality. It is true only when obj is a VirtualProxyConfig, base.Equals agrees and
        /// every property listed below matches. ID, CreatedDate, ModifiedDate and
        /// ModifiedByUserName are not compared here, so any part they play comes from base.Equals.
        /// GetDiff, by contrast, does report those four.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The "as" cast gives null for any other type and for null input, and the item != null
            // check then returns false.
            VirtualProxyConfig item = obj as VirtualProxyConfig;

            // Strings use string.Equals, which is ordinal and case-sensitive, and a null string
            // equals only another null, so "" and null differ. Each list must be null on both
            // sides, or non-null with the same count, and every entry must pair up by ID in the
            // full outer join. A Left or Right left null means an unpaired ID. CustomProperties
            // and both attribute maps also need Left.Equals(Right), but server nodes and tags only
            // need matching IDs. The origin array is sorted on both sides and compared in
            // sequence, so ["b","a"] equals ["a","b"]. The count check makes lists of different
            // lengths fail before any join is built.
            return (item != null) && 
                   base.Equals(item) && 
                   ((CustomProperties == null && item.CustomProperties == null) ||
                        (CustomProperties != null && item.CustomProperties != null
                      && CustomProperties.Count == item.CustomProperties.Count
                      && CustomProperties.FullOuterJoin(item.CustomProperties, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right))
                   )) &&
                   (Prefix == null ? item.Prefix == null : Prefix.Equals(item.Prefix)) &&
                   (Description == null ? item.Description == null : Description.Equals(item.Description)) &&
                   (AuthenticationModuleRedirectUri == null ? item.AuthenticationModuleRedirectUri == null : AuthenticationModuleRedirectUri.Equals(item.AuthenticationModuleRedirectUri)) &&
                   (SessionModuleBaseUri == null ? item.SessionModuleBaseUri == null : SessionModuleBaseUri.Equals(item.SessionModuleBaseUri)) &&
                   (LoadBalancingModuleBaseUri == null ? item.LoadBalancingModuleBaseUri == null : LoadBalancingModuleBaseUri.Equals(item.LoadBalancingModuleBaseUri)) &&
                   ((LoadBalancingServerNodes == null && item.LoadBalancingServerNodes == null) ||
                        (LoadBalancingServerNodes != null && item.LoadBalancingServerNodes != null
                      && LoadBalancingServerNodes.Count == item.LoadBalancingServerNodes.Count
                      && LoadBalancingServerNodes.FullOuterJoin(item.LoadBalancingServerNodes, y => y.ID).All(y => y.Left != null && y.Right != null)
                   )) &&
                   AuthenticationMethod.Equals(item.AuthenticationMethod) &&
                   HeaderAuthenticationMode.Equals(item.HeaderAuthenticationMode) &&
                   (HeaderAuthenticationHeaderName == null ? item.HeaderAuthenticationHeaderName == null : HeaderAuthenticationHeaderName.Equals(item.HeaderAuthenticationHeaderName)) &&
                   (HeaderAuthenticationStaticUserDirectory == null ? item.HeaderAuthenticationStaticUserDirectory == null : HeaderAuthenticationStaticUserDirectory.Equals(item.HeaderAuthenticationStaticUserDirectory)) &&
                   (HeaderAuthenticationDynamicUserDirectory == null ? item.HeaderAuthenticationDynamicUserDirectory == null : HeaderAuthenticationDynamicUserDirectory.Equals(item.HeaderAuthenticationDynamicUserDirectory)) &&
                   AnonymousAccessMode.Equals(item.AnonymousAccessMode) &&
                   (WindowsAuthenticationEnabledDevicePattern == null ? item.WindowsAuthenticationEnabledDevicePattern == null : WindowsAuthenticationEnabledDevicePattern.Equals(item.WindowsAuthenticationEnabledDevicePattern)) &&
                   (SessionCookieHeaderName == null ? item.SessionCookieHeaderName == null : SessionCookieHeaderName.Equals(item.SessionCookieHeaderName)) &&
                   (SessionCookieDomain == null ? item.SessionCookieDomain == null : SessionCookieDomain.Equals(item.SessionCookieDomain)) &&
                   (AdditionalResponseHeaders == null ? item.AdditionalResponseHeaders == null : AdditionalResponseHeaders.Equals(item.AdditionalResponseHeaders)) &&
                   SessionInactivityTimeout.Equals(item.SessionInactivityTimeout) &&
                   ExtendedSecurityEnvironment.Equals(item.ExtendedSecurityEnvironment) &&
                   ((WebsocketCrossOriginWhiteList == null && item.WebsocketCrossOriginWhiteList == null) ||
                        (WebsocketCrossOriginWhiteList != null && item.WebsocketCrossOriginWhiteList != null
                      && WebsocketCrossOriginWhiteList.Length == item.WebsocketCrossOriginWhiteList.Length
                      && WebsocketCrossOriginWhiteList.OrderBy(y => y).SequenceEqual(item.WebsocketCrossOriginWhiteList.OrderBy(y => y))
                   )) &&
                   DefaultVirtualProxy.Equals(item.DefaultVirtualProxy) &&
                   ((Tags == null && item.Tags == null) ||
                        (Tags != null && item.Tags != null
                      && Tags.Count == item.Tags.Count
                      && Tags.FullOuterJoin(item.Tags, y => y.ID).All(y => y.Left != null && y.Right != null)
                   )) &&
                   (SamlMetadataIdP == null ? item.SamlMetadataIdP == null : SamlMetadataIdP.Equals(item.SamlMetadataIdP)) &&
                   (SamlHostUri == null ? item.SamlHostUri == null : SamlHostUri.Equals(item.SamlHostUri)) &&
                   (SamlEntityId == null ? item.SamlEntityId == null : SamlEntityId.Equals(item.SamlEntityId)) &&
                   (SamlAttributeUserId == null ? item.SamlAttributeUserId == null : SamlAttributeUserId.Equals(item.SamlAttributeUserId)) &&
                   (SamlAttributeUserDirectory == null ? item.SamlAttributeUserDirectory == null : SamlAttributeUserDirectory.Equals(item.SamlAttributeUserDirectory)) &&
                   SamlAttributeSigningAlgorithm.Equals(item.SamlAttributeSigningAlgorithm) &&
                   ((SamlAttributeMap == null && item.SamlAttributeMap == null) ||
                        (SamlAttributeMap != null && item.SamlAttributeMap != null
                      && SamlAttributeMap.Count == item.SamlAttributeMap.Count
                      && SamlAttributeMap.FullOuterJoin(item.SamlAttributeMap, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right))
                   )) &&
                   (JwtAttributeUserId == null ? item.JwtAttributeUserId == null : JwtAttributeUserId.Equals(item.JwtAttributeUserId)) &&
                   (JwtAttributeUserDirectory == null ? item.JwtAttributeUserDirectory == null : JwtAttributeUserDirectory.Equals(item.JwtAttributeUserDirectory)) &&
                   (JwtPublicKeyCertificate == null ? item.JwtPublicKeyCertificate == null : JwtPublicKeyCertificate.Equals(item.JwtPublicKeyCertificate)) &&
                   ((JwtAttributeMap == null && item.JwtAttributeMap == null) ||
                        (JwtAttributeMap != null && item.JwtAttributeMap != null
                      && JwtAttributeMap.Count == item.JwtAttributeMap.Count
                      && JwtAttributeMap.FullOuterJoin(item.JwtAttributeMap, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right))
                   )) &&
                   (MagicLinkHostUri == null ? item.MagicLinkHostUri == null : MagicLinkHostUri.Equals(item.MagicLinkHostUri)) &&
                   (MagicLinkFriendlyName == null ? item.MagicLinkFriendlyName == null : MagicLinkFriendlyName.Equals(item.MagicLinkFriendlyName));
        }

        /// <summary>
        /// Combines base.GetHashCode with one term per property using XOR, and gives 0 for a null
        /// string or list. Lists are folded with XOR, which does not depend on order, so reordered
        /// lists hash the same, just as Equals ignores order. Server nodes and tags hash only their
        /// IDs, matching Equals, which checks only their IDs. Because the result changes when any
        /// property changes, an instance should not be changed while it is a key in a hash-based
        /// collection.
        /// </summary>
        public override int GetHashCode()
        {
            // The * operator binds tighter than ^, so every scalar term is (hash * 397) before it
            // is XORed in. In the list folds, y ^ z.GetHashCode() * 397 means y ^ (hash * 397).
            // For example, a list with item hashes 1 and 2 folds to 0 ^ 397 ^ 794. Swapping the
            // two items gives the same value.
            return 
                base.GetHashCode() ^
                (CustomProperties != null ? CustomProperties.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0) ^
                (Prefix != null ? Prefix.GetHashCode() : 0) * 397 ^
                (Description != null ? Description.GetHashCode() : 0) * 397 ^
                (AuthenticationModuleRedirectUri != null ? AuthenticationModuleRedirectUri.GetHashCode() : 0) * 397 ^
                (SessionModuleBaseUri != null ? SessionModuleBaseUri.GetHashCode() : 0) * 397 ^
                (LoadBalancingModuleBaseUri != null ? LoadBalancingModuleBaseUri.GetHashCode() : 0) * 397 ^
                (LoadBalancingServerNodes != null ? LoadBalancingServerNodes.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0) ^
                AuthenticationMethod.GetHashCode() * 397 ^
                HeaderAuthenticationMode.GetHashCode() * 397 ^
                (HeaderAuthenticationHeaderName != null ? HeaderAuthenticationHeaderName.GetHashCode() : 0) * 397 ^
                (HeaderAuthenticationStaticUserDirectory != null ? HeaderAuthenticationStaticUserDirectory.GetHashCode() : 0) * 397 ^
                (HeaderAuthenticationDynamicUserDirectory != null ? HeaderAuthenticationDynamicUserDirectory.GetHashCode() : 0) * 397 ^
                AnonymousAccessMode.GetHashCode() * 397 ^
                (WindowsAuthenticationEnabledDevicePattern != null ? WindowsAuthenticationEnabledDevicePattern.GetHashCode() : 0) * 397 ^
                (SessionCookieHeaderName != null ? SessionCookieHeaderName.GetHashCode() : 0) * 397 ^
                (SessionCookieDomain != null ? SessionCookieDomain.GetHashCode() : 0) * 397 ^
                (AdditionalResponseHeaders != null ? AdditionalResponseHeaders.GetHashCode() : 0) * 397 ^
                SessionInactivityTimeout.GetHashCode() * 397 ^
                ExtendedSecurityEnvironment.GetHashCode() * 397 ^
                (WebsocketCrossOriginWhiteList != null ? WebsocketCrossOriginWhiteList.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0) ^
                DefaultVirtualProxy.GetHashCode() * 397 ^
                (Tags != null ? Tags.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0) ^
                (SamlMetadataIdP != null ? SamlMetadataIdP.GetHashCode() : 0) * 397 ^
                (SamlHostUri != null ? SamlHostUri.GetHashCode() : 0) * 397 ^
                (SamlEntityId != null ? SamlEntityId.GetHashCode() : 0) * 397 ^
                (SamlAttributeUserId != null ? SamlAttributeUserId.GetHashCode() : 0) * 397 ^
                (SamlAttributeUserDirectory != null ? SamlAttributeUserDirectory.GetHashCode() : 0) * 397 ^
                SamlAttributeSigningAlgorithm.GetHashCode() * 397 ^
                (SamlAttributeMap != null ? SamlAttributeMap.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0) ^
                (JwtAttributeUserId != null ? JwtAttributeUserId.GetHashCode() : 0) * 397 ^
                (JwtAttributeUserDirectory != null ? JwtAttributeUserDirectory.GetHashCode() : 0) * 397 ^
                (JwtPublicKeyCertificate != null ? JwtPublicKeyCertificate.GetHashCode() : 0) * 397 ^
                (JwtAttributeMap != null ? JwtAttributeMap.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0) ^
                (MagicLinkHostUri != null ? MagicLinkHostUri.GetHashCode() : 0) * 397 ^
                (MagicLinkFriendlyName != null ? MagicLinkFriendlyName.GetHashCode() : 0) * 397;
        }

        #region /* DIFF */

        /// <summary>
        /// Public entry point. It starts an empty ModelObjectDiff with no path prefix, so keys come
        /// out as bare names such as "Prefix" or "Tags.DiffCount". Both arguments must be non-null,
        /// because x1.ID and x2.ID are read straight away.
        /// </summary>
        public static ModelObjectDiff GetDiff(VirtualProxyConfig x1, VirtualProxyConfig x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
        /// <summary>
        /// Adds entries to the diff passed in instead of building a new one. propertyNamePath is
        /// put in front of each key exactly as given, so a caller passing "Proxies[5]." gets keys
        /// like "Proxies[5].Prefix". Each entry is a PropertyValues pair that holds x1's value
        /// first and x2's second. Properties that are equal add nothing.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, VirtualProxyConfig x1, VirtualProxyConfig x2)
        {
            // Unlike Equals, the diff compares ID and the three audit fields directly.
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            // Null-safe string check, the same one Equals uses and the one repeated for every
            // string below: a difference is recorded when exactly one side is null or the strings
            // differ ordinally.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<String>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // When only one side's list is null, a single "CustomProperties.IsNull" entry records
            // the two null flags, for example (true, false) when only x1 lacks the list. No
            // item-level entries follow, because the next block needs both lists.
            if ((x1.CustomProperties == null && x2.CustomProperties != null) || (x1.CustomProperties != null && x2.CustomProperties == null)) diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
            if (x1.CustomProperties != null && x2.CustomProperties != null) {
                // Pairs items by ID, then splits the pairs into at most two groups: matched (Key
                // true) and unmatched (Key false). For example, x1 IDs {A, B} and x2 IDs {B, C}
                // give one matched pair B and one unmatched group holding A (left only) and C
                // (right only).
                foreach (var m in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => x.Left != null && x.Right != null))
                {
                    // Each matched pair is diffed by CustomPropertyValue.GetDiff under
                    // "CustomProperties[<id>].". The unmatched group adds one DiffCount entry
                    // counting left-only and right-only items, which is (1, 1) in the A/B/C
                    // example. Unmatched items are counted, not described.
                    if (m.Key) m.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right));
                     else diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(m.Count(y => y.Left != null), m.Count(y => y.Right != null)));
                }
            }
            if (!(x1.Prefix == null ? x2.Prefix == null : x1.Prefix.Equals(x2.Prefix))) diff.Add(propertyNamePath + "Prefix", new PropertyValues<String>(x1.Prefix, x2.Prefix));
            if (!(x1.Description == null ? x2.Description == null : x1.Description.Equals(x2.Description))) diff.Add(propertyNamePath + "Description", new PropertyValues<String>(x1.Description, x2.Description));
            if (!(x1.AuthenticationModuleRedirectUri == null ? x2.AuthenticationModuleRedirectUri == null : x1.AuthenticationModuleRedirectUri.Equals(x2.AuthenticationModuleRedirectUri))) diff.Add(propertyNamePath + "AuthenticationModuleRedirectUri", new PropertyValues<String>(x1.AuthenticationModuleRedirectUri, x2.AuthenticationModuleRedirectUri));
            if (!(x1.SessionModuleBaseUri == null ? x2.SessionModuleBaseUri == null : x1.SessionModuleBaseUri.Equals(x2.SessionModuleBaseUri))) diff.Add(propertyNamePath + "SessionModuleBaseUri", new PropertyValues<String>(x1.SessionModuleBaseUri, x2.SessionModuleBaseUri));
            if (!(x1.LoadBalancingModuleBaseUri == null ? x2.LoadBalancingModuleBaseUri == null : x1.LoadBalancingModuleBaseUri.Equals(x2.LoadBalancingModuleBaseUri))) diff.Add(propertyNamePath + "LoadBalancingModuleBaseUri", new PropertyValues<String>(x1.LoadBalancingModuleBaseUri, x2.LoadBalancingModuleBaseUri));
            // Same one-sided-null rule as for CustomProperties, giving a
            // "LoadBalancingServerNodes.IsNull" entry.
            if ((x1.LoadBalancingServerNodes == null && x2.LoadBalancingServerNodes != null) || (x1.LoadBalancingServerNodes != null && x2.LoadBalancingServerNodes == null)) diff.Add(propertyNamePath + "LoadBalancingServerNodes.IsNull", new PropertyValues<bool>(x1.LoadBalancingServerNodes == null, x2.LoadBalancingServerNodes == null));
            if (x1.LoadBalancingServerNodes != null && x2.LoadBalancingServerNodes != null) {
                // Holds the join pairs that lack a partner on either side. It is assigned inside
                // the condition below so the list is built only once.
                List<JoinPair<ServerNodeConfiguration, ServerNodeConfiguration>> unmatchedServerNodes;
                // Server nodes have no item-level diff. Only IDs missing on one side are counted,
                // and a DiffCount entry is added only when at least one exists. For example, x1
                // IDs {1, 2} and x2 IDs {2, 3, 4} record (1, 2). Changed settings on node 2 are
                // not reported.
                if ((unmatchedServerNodes = x1.LoadBalancingServerNodes.FullOuterJoin(x2.LoadBalancingServerNodes, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList()).Count > 0) diff.Add(propertyNamePath + "LoadBalancingServerNodes.DiffCount", new PropertyValues<int>(unmatchedServerNodes.Count(m => m.Left != null), unmatchedServerNodes.Count(m => m.Right != null)));
            }
            if (!x1.AuthenticationMethod.Equals(x2.AuthenticationMethod)) diff.Add(propertyNamePath + "AuthenticationMethod", new PropertyValues<AuthenticationMethodEnum>(x1.AuthenticationMethod, x2.AuthenticationMethod));
            if (!x1.HeaderAuthenticationMode.Equals(x2.HeaderAuthenticationMode)) diff.Add(propertyNamePath + "HeaderAuthenticationMode", new PropertyValues<HeaderAuthenticationModeEnum>(x1.HeaderAuthenticationMode, x2.HeaderAuthenticationMode));
            if (!(x1.HeaderAuthenticationHeaderName == null ? x2.HeaderAuthenticationHeaderName == null : x1.HeaderAuthenticationHeaderName.Equals(x2.HeaderAuthenticationHeaderName))) diff.Add(propertyNamePath + "HeaderAuthenticationHeaderName", new PropertyValues<String>(x1.HeaderAuthenticationHeaderName, x2.HeaderAuthenticationHeaderName));
            if (!(x1.HeaderAuthenticationStaticUserDirectory == null ? x2.HeaderAuthenticationStaticUserDirectory == null : x1.HeaderAuthenticationStaticUserDirectory.Equals(x2.HeaderAuthenticationStaticUserDirectory))) diff.Add(propertyNamePath + "HeaderAuthenticationStaticUserDirectory", new PropertyValues<String>(x1.HeaderAuthenticationStaticUserDirectory, x2.HeaderAuthenticationStaticUserDirectory));
            if (!(x1.HeaderAuthenticationDynamicUserDirectory == null ? x2.HeaderAuthenticationDynamicUserDirectory == null : x1.HeaderAuthenticationDynamicUserDirectory.Equals(x2.HeaderAuthenticationDynamicUserDirectory))) diff.Add(propertyNamePath + "HeaderAuthenticationDynamicUserDirectory", new PropertyValues<String>(x1.HeaderAuthenticationDynamicUserDirectory, x2.HeaderAuthenticationDynamicUserDirectory));
            if (!x1.AnonymousAccessMode.Equals(x2.AnonymousAccessMode)) diff.Add(propertyNamePath + "AnonymousAccessMode", new PropertyValues<AnonymousAccessModeEnum>(x1.AnonymousAccessMode, x2.AnonymousAccessMode));
            if (!(x1.WindowsAuthenticationEnabledDevicePattern == null ? x2.WindowsAuthenticationEnabledDevicePattern == null : x1.WindowsAuthenticationEnabledDevicePattern.Equals(x2.WindowsAuthenticationEnabledDevicePattern))) diff.Add(propertyNamePath + "WindowsAuthenticationEnabledDevicePattern", new PropertyValues<String>(x1.WindowsAuthenticationEnabledDevicePattern, x2.WindowsAuthenticationEnabledDevicePattern));
            if (!(x1.SessionCookieHeaderName == null ? x2.SessionCookieHeaderName == null : x1.SessionCookieHeaderName.Equals(x2.SessionCookieHeaderName))) diff.Add(propertyNamePath + "SessionCookieHeaderName", new PropertyValues<String>(x1.SessionCookieHeaderName, x2.SessionCookieHeaderName));
            if (!(x1.SessionCookieDomain == null ? x2.SessionCookieDomain == null : x1.SessionCookieDomain.Equals(x2.SessionCookieDomain))) diff.Add(propertyNamePath + "SessionCookieDomain", new PropertyValues<String>(x1.SessionCookieDomain, x2.SessionCookieDomain));
            if (!(x1.AdditionalResponseHeaders == null ? x2.AdditionalResponseHeaders == null : x1.AdditionalResponseHeaders.Equals(x2.AdditionalResponseHeaders))) diff.Add(propertyNamePath + "AdditionalResponseHeaders", new PropertyValues<String>(x1.AdditionalResponseHeaders, x2.AdditionalResponseHeaders));
            if (!x1.SessionInactivityTimeout.Equals(x2.SessionInactivityTimeout)) diff.Add(propertyNamePath + "SessionInactivityTimeout", new PropertyValues<int>(x1.SessionInactivityTimeout, x2.SessionInactivityTimeout));
            if (!x1.ExtendedSecurityEnvironment.Equals(x2.ExtendedSecurityEnvironment)) diff.Add(propertyNamePath + "ExtendedSecurityEnvironment", new PropertyValues<bool>(x1.ExtendedSecurityEnvironment, x2.ExtendedSecurityEnvironment));
            // A null array and an empty array count as different here, so null against [] records
            // (true, false).
            if ((x1.WebsocketCrossOriginWhiteList == null && x2.WebsocketCrossOriginWhiteList != null) || (x1.WebsocketCrossOriginWhiteList != null && x2.WebsocketCrossOriginWhiteList == null)) diff.Add(propertyNamePath + "WebsocketCrossOriginWhiteList.IsNull", new PropertyValues<bool>(x1.WebsocketCrossOriginWhiteList == null, x2.WebsocketCrossOriginWhiteList == null));
            if (x1.WebsocketCrossOriginWhiteList != null && x2.WebsocketCrossOriginWhiteList != null) {
                List<JoinPair<String, String>> unmatchedOrigins;
                // Origins are joined on the string itself, so a changed origin shows up as one
                // left-only and one right-only entry. For example, ["a","b"] against ["b","c","d"]
                // records (1, 2). The strings themselves are not written into the diff.
                if ((unmatchedOrigins = x1.WebsocketCrossOriginWhiteList.FullOuterJoin(x2.WebsocketCrossOriginWhiteList, x => x).Where(x => x.Left == null || x.Right == null).ToList()).Count > 0) diff.Add(propertyNamePath + "WebsocketCrossOriginWhiteList.DiffCount", new PropertyValues<int>(unmatchedOrigins.Count(m => m.Left != null), unmatchedOrigins.Count(m => m.Right != null)));
            }
            if (!x1.DefaultVirtualProxy.Equals(x2.DefaultVirtualProxy)) diff.Add(propertyNamePath + "DefaultVirtualProxy", new PropertyValues<bool>(x1.DefaultVirtualProxy, x2.DefaultVirtualProxy));
            // Same one-sided-null rule, giving a "Tags.IsNull" entry.
            if ((x1.Tags == null && x2.Tags != null) || (x1.Tags != null && x2.Tags == null)) diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
            if (x1.Tags != null && x2.Tags != null) {
                List<JoinPair<Tag, Tag>> unmatchedTags;
                // Tags, like server nodes, get only a count of IDs present on one side, and only
                // when that count is above zero.
                if ((unmatchedTags = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList()).Count > 0) diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(unmatchedTags.Count(m => m.Left != null), unmatchedTags.Count(m => m.Right != null)));
            }
            if (!(x1.SamlMetadataIdP == null ? x2.SamlMetadataIdP == null : x1.SamlMetadataIdP.Equals(x2.SamlMetadataIdP))) diff.Add(propertyNamePath + "SamlMetadataIdP", new PropertyValues<String>(x1.SamlMetadataIdP, x2.SamlMetadataIdP));
            if (!(x1.SamlHostUri == null ? x2.SamlHostUri == null : x1.SamlHostUri.Equals(x2.SamlHostUri))) diff.Add(propertyNamePath + "SamlHostUri", new PropertyValues<String>(x1.SamlHostUri, x2.SamlHostUri));
            if (!(x1.SamlEntityId == null ? x2.SamlEntityId == null : x1.SamlEntityId.Equals(x2.SamlEntityId))) diff.Add(propertyNamePath + "SamlEntityId", new PropertyValues<String>(x1.SamlEntityId, x2.SamlEntityId));
            if (!(x1.SamlAttributeUserId == null ? x2.SamlAttributeUserId == null : x1.SamlAttributeUserId.Equals(x2.SamlAttributeUserId))) diff.Add(propertyNamePath + "SamlAttributeUserId", new PropertyValues<String>(x1.SamlAttributeUserId, x2.SamlAttributeUserId));
            if (!(x1.SamlAttributeUserDirectory == null ? x2.SamlAttributeUserDirectory == null : x1.SamlAttributeUserDirectory.Equals(x2.SamlAttributeUserDirectory))) diff.Add(propertyNamePath + "SamlAttributeUserDirectory", new PropertyValues<String>(x1.SamlAttributeUserDirectory, x2.SamlAttributeUserDirectory));
            if (!x1.SamlAttributeSigningAlgorithm.Equals(x2.SamlAttributeSigningAlgorithm)) diff.Add(propertyNamePath + "SamlAttributeSigningAlgorithm", new PropertyValues<SamlAttributeSigningAlgorithmEnum>(x1.SamlAttributeSigningAlgorithm, x2.SamlAttributeSigningAlgorithm));
            // Same one-sided-null rule, giving a "SamlAttributeMap.IsNull" entry.
            if ((x1.SamlAttributeMap == null && x2.SamlAttributeMap != null) || (x1.SamlAttributeMap != null && x2.SamlAttributeMap == null)) diff.Add(propertyNamePath + "SamlAttributeMap.IsNull", new PropertyValues<bool>(x1.SamlAttributeMap == null, x2.SamlAttributeMap == null));
            if (x1.SamlAttributeMap != null && x2.SamlAttributeMap != null) {
                // Same grouping as CustomProperties: matched items recurse into
                // VirtualProxyConfigSamlAttributeMapItem.GetDiff under "SamlAttributeMap[<id>].",
                // and unmatched items add one DiffCount entry.
                foreach (var m in x1.SamlAttributeMap.FullOuterJoin(x2.SamlAttributeMap, x => x.ID).GroupBy(x => x.Left != null && x.Right != null))
                {
                    if (m.Key) m.ToList().ForEach(match => VirtualProxyConfigSamlAttributeMapItem.GetDiff(diff, propertyNamePath + "SamlAttributeMap[" + match.Left.ID + "].", match.Left, match.Right));
                     else diff.Add(propertyNamePath + "SamlAttributeMap.DiffCount", new PropertyValues<int>(m.Count(y => y.Left != null), m.Count(y => y.Right != null)));
                }
            }
            if (!(x1.JwtAttributeUserId == null ? x2.JwtAttributeUserId == null : x1.JwtAttributeUserId.Equals(x2.JwtAttributeUserId))) diff.Add(propertyNamePath + "JwtAttributeUserId", new PropertyValues<String>(x1.JwtAttributeUserId, x2.JwtAttributeUserId));
            if (!(x1.JwtAttributeUserDirectory == null ? x2.JwtAttributeUserDirectory == null : x1.JwtAttributeUserDirectory.Equals(x2.JwtAttributeUserDirectory))) diff.Add(propertyNamePath + "JwtAttributeUserDirectory", new PropertyValues<String>(x1.JwtAttributeUserDirectory, x2.JwtAttributeUserDirectory));
            if (!(x1.JwtPublicKeyCertificate == null ? x2.JwtPublicKeyCertificate == null : x1.JwtPublicKeyCertificate.Equals(x2.JwtPublicKeyCertificate))) diff.Add(propertyNamePath + "JwtPublicKeyCertificate", new PropertyValues<String>(x1.JwtPublicKeyCertificate, x2.JwtPublicKeyCertificate));
            // Same one-sided-null rule, giving a "JwtAttributeMap.IsNull" entry.
            if ((x1.JwtAttributeMap == null && x2.JwtAttributeMap != null) || (x1.JwtAttributeMap != null && x2.JwtAttributeMap == null)) diff.Add(propertyNamePath + "JwtAttributeMap.IsNull", new PropertyValues<bool>(x1.JwtAttributeMap == null, x2.JwtAttributeMap == null));
            if (x1.JwtAttributeMap != null && x2.JwtAttributeMap != null) {
                // Same grouping again, recursing into
                // VirtualProxyConfigJwtAttributeMapItem.GetDiff under "JwtAttributeMap[<id>]." for
                // items found on both sides.
                foreach (var m in x1.JwtAttributeMap.FullOuterJoin(x2.JwtAttributeMap, x => x.ID).GroupBy(x => x.Left != null && x.Right != null))
                {
                    if (m.Key) m.ToList().ForEach(match => VirtualProxyConfigJwtAttributeMapItem.GetDiff(diff, propertyNamePath + "JwtAttributeMap[" + match.Left.ID + "].", match.Left, match.Right));
                     else diff.Add(propertyNamePath + "JwtAttributeMap.DiffCount", new PropertyValues<int>(m.Count(y => y.Left != null), m.Count(y => y.Right != null)));
                }
            }
            if (!(x1.MagicLinkHostUri == null ? x2.MagicLinkHostUri == null : x1.MagicLinkHostUri.Equals(x2.MagicLinkHostUri))) diff.Add(propertyNamePath + "MagicLinkHostUri", new PropertyValues<String>(x1.MagicLinkHostUri, x2.MagicLinkHostUri));
            if (!(x1.MagicLinkFriendlyName == null ? x2.MagicLinkFriendlyName == null : x1.MagicLinkFriendlyName.Equals(x2.MagicLinkFriendlyName))) diff.Add(propertyNamePath + "MagicLinkFriendlyName", new PropertyValues<String>(x1.MagicLinkFriendlyName, x2.MagicLinkFriendlyName));
            // Returns the same ModelObjectDiff that was passed in, so a caller can chain several
            // object diffs into one report. If nothing differs, no entries are added.
            return diff;
        }
        #endregion

    }
}
