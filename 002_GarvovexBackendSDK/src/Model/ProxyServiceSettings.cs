/*
 * Holds the proxy service's configuration as a serializable data contract and compares two
 * instances in two ways. Equals and GetHashCode treat the settings as a value: the base object's
 * check plus every own field, with the virtual proxy list matched by ID only. GetDiff walks the
 * same fields in order and records each differing one under a path-prefixed key. It descends into
 * the log verbosity object and reduces the virtual proxy list to counts of unmatched IDs. The
 * constructor fills every field, so a fresh instance has no null strings or lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class ProxyServiceSettings : AbstractRepositoryObject
    {
		/// <summary>
		/// ID is the only member here marked InCondensed, and it is the sole member that
		/// ProxyServiceSettingsCondensed carries.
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
		[DataMember(Name = "listenPort")]
		public int ListenPort { get; set; }
		[DataMember(Name = "allowHttp")]
		public bool AllowHttp { get; set; }
		[DataMember(Name = "unencryptedListenPort")]
		public int UnencryptedListenPort { get; set; }
		[DataMember(Name = "authenticationListenPort")]
		public int AuthenticationListenPort { get; set; }
		[DataMember(Name = "kerberosAuthentication")]
		public bool KerberosAuthentication { get; set; }
		[DataMember(Name = "unencryptedAuthenticationListenPort")]
		public int UnencryptedAuthenticationListenPort { get; set; }
		[DataMember(Name = "sslBrowserCertificateThumbprint")]
		public string SslBrowserCertificateThumbprint { get; set; }
		[DataMember(Name = "keepAliveTimeoutSeconds")]
		public int KeepAliveTimeoutSeconds { get; set; }
		[DataMember(Name = "maxHeaderSizeBytes")]
		public int MaxHeaderSizeBytes { get; set; }
		[DataMember(Name = "maxHeaderLines")]
		public int MaxHeaderLines { get; set; }
		[DataMember(Name = "logVerbosity")]
		public ProxyServiceSettingsLogVerbosity LogVerbosity { get; set; }
		[DataMember(Name = "useWsTrace")]
		public bool UseWsTrace { get; set; }
		[DataMember(Name = "performanceLoggingInterval")]
		public int PerformanceLoggingInterval { get; set; }
		[DataMember(Name = "restListenPort")]
		public int RestListenPort { get; set; }
		[DataMember(Name = "virtualProxies")]
		public List<VirtualProxyConfig> VirtualProxies { get; set; }
		[DataMember(Name = "formAuthenticationPageTemplate")]
		public string FormAuthenticationPageTemplate { get; set; }
		[DataMember(Name = "errorPageTemplate")]
		public string ErrorPageTemplate { get; set; }

		/// <summary>
		/// Sets a default for every field, so a new instance compares and diffs through the
		/// non-null branches: strings start empty rather than null, and LogVerbosity and
		/// VirtualProxies start as fresh empty objects.
		/// </summary>
		public ProxyServiceSettings()
        {
			ID = default(Guid);
			CreatedDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			ModifiedDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			ListenPort = 443;
			AllowHttp = false;
			UnencryptedListenPort = 80;
			AuthenticationListenPort = 4244;
			KerberosAuthentication = false;
			UnencryptedAuthenticationListenPort = 4248;
			SslBrowserCertificateThumbprint = "";
			KeepAliveTimeoutSeconds = 10;
			MaxHeaderSizeBytes = 16384;
			MaxHeaderLines = 100;
			LogVerbosity = new ProxyServiceSettingsLogVerbosity();
			UseWsTrace = false;
			PerformanceLoggingInterval = 5;
			RestListenPort = 4243;
			VirtualProxies = new List<VirtualProxyConfig>();
			FormAuthenticationPageTemplate = "";
			ErrorPageTemplate = "";
		}

		/// <summary>
		/// Leaves the inherited fields to base.Equals, then compares each own field; a
		/// reference-type field matches when both sides are null or when Equals on the left value
		/// holds. The &amp;&amp; chain stops at the first mismatch, and a null obj, or one that is
		/// not a ProxyServiceSettings, fails the as-cast and returns false.
		/// </summary>
		public override bool Equals(object obj)
        {
            var p = obj as ProxyServiceSettings;
            // VirtualProxies match when both are null, or when both are present with equal counts
            // and every ID pairs up in the ID-keyed outer join. Only IDs are compared, so entries
            // with the same ID but different contents still count as equal, and order does not
            // matter: IDs {A,B} against {B,A} are equal, while {A,B} against {A,C} leave B and C
            // unpaired and return false.
            return p != null
                && base.Equals(p)

                && ListenPort.Equals(p.ListenPort)
                && AllowHttp.Equals(p.AllowHttp)
                && UnencryptedListenPort.Equals(p.UnencryptedListenPort)
                && AuthenticationListenPort.Equals(p.AuthenticationListenPort)
                && KerberosAuthentication.Equals(p.KerberosAuthentication)
                && UnencryptedAuthenticationListenPort.Equals(p.UnencryptedAuthenticationListenPort)
                && (SslBrowserCertificateThumbprint == null ? p.SslBrowserCertificateThumbprint == null : SslBrowserCertificateThumbprint.Equals(p.SslBrowserCertificateThumbprint))
                && KeepAliveTimeoutSeconds.Equals(p.KeepAliveTimeoutSeconds)
                && MaxHeaderSizeBytes.Equals(p.MaxHeaderSizeBytes)
                && MaxHeaderLines.Equals(p.MaxHeaderLines)
                && (LogVerbosity == null ? p.LogVerbosity == null : LogVerbosity.Equals(p.LogVerbosity))
                && UseWsTrace.Equals(p.UseWsTrace)
                && PerformanceLoggingInterval.Equals(p.PerformanceLoggingInterval)
                && RestListenPort.Equals(p.RestListenPort)
                && (VirtualProxies == null ? p.VirtualProxies == null : p.VirtualProxies != null && VirtualProxies.Count == p.VirtualProxies.Count && VirtualProxies.FullOuterJoin(p.VirtualProxies, y => y.ID).All(y => y.Left != null && y.Right != null))
                && (FormAuthenticationPageTemplate == null ? p.FormAuthenticationPageTemplate == null : FormAuthenticationPageTemplate.Equals(p.FormAuthenticationPageTemplate))
                && (ErrorPageTemplate == null ? p.ErrorPageTemplate == null : ErrorPageTemplate.Equals(p.ErrorPageTemplate));
        }

        /// <summary>
        /// Multiplication binds tighter than ^, so each field's hash is multiplied by 397 and then
        /// XORed in; for ListenPort 443 the term is 443 * 397 = 175871. Null strings and a null
        /// LogVerbosity contribute 0.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the products wrap on overflow instead of throwing when the build
            // checks arithmetic.
            unchecked
            {
                // The virtual proxy term XORs each entry's ID hash times 397, which ignores list
                // order just as Equals does, so equal objects get equal hashes.
                return base.GetHashCode()
                    ^ ListenPort.GetHashCode() * 397 ^ AllowHttp.GetHashCode() * 397 ^ UnencryptedListenPort.GetHashCode() * 397 ^ AuthenticationListenPort.GetHashCode() * 397 ^ KerberosAuthentication.GetHashCode() * 397 ^ UnencryptedAuthenticationListenPort.GetHashCode() * 397 ^ ( SslBrowserCertificateThumbprint != null ? SslBrowserCertificateThumbprint.GetHashCode() : 0) * 397 ^ KeepAliveTimeoutSeconds.GetHashCode() * 397 ^ MaxHeaderSizeBytes.GetHashCode() * 397 ^ MaxHeaderLines.GetHashCode() * 397 ^ ( LogVerbosity != null ? LogVerbosity.GetHashCode() : 0) * 397 ^ UseWsTrace.GetHashCode() * 397 ^ PerformanceLoggingInterval.GetHashCode() * 397 ^ RestListenPort.GetHashCode() * 397 ^ (VirtualProxies != null ? VirtualProxies.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397 ) : 0) ^ ( FormAuthenticationPageTemplate != null ? FormAuthenticationPageTemplate.GetHashCode() : 0) * 397 ^ ( ErrorPageTemplate != null ? ErrorPageTemplate.GetHashCode() : 0) * 397;
            }
        }

        /// <summary>
        /// Starts a fresh diff with an empty path, so keys come out as bare names such as
        /// "ListenPort" or "LogVerbosity.IsNull".
        /// </summary>
        public static ModelObjectDiff GetDiff(ProxyServiceSettings x1, ProxyServiceSettings x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Appends to the given diff and returns that same instance, prefixing every key with
        /// propertyNamePath so a parent object can nest these entries. Both x1 and x2 must be
        /// non-null, since their fields are read without a check. The ID, dates and user name,
        /// which Equals leaves to the base class, are compared here field by field.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ProxyServiceSettings x1, ProxyServiceSettings x2)
        {
			        if (!x1.ID.Equals(x2.ID)) diff.Add($@"{propertyNamePath}ID", new PropertyValues<Guid>(x1.ID, x2.ID));
           if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add($@"{propertyNamePath}CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
           if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add($@"{propertyNamePath}ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
           // String fields use a null-safe comparison: two nulls are equal, and a null on only one
           // side counts as a difference.
           if (!( x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add($@"{propertyNamePath}ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			if (!x1.ListenPort.Equals(x2.ListenPort)) diff.Add($@"{propertyNamePath}ListenPort", new PropertyValues<int>(x1.ListenPort, x2.ListenPort));
			if (!x1.AllowHttp.Equals(x2.AllowHttp)) diff.Add($@"{propertyNamePath}AllowHttp", new PropertyValues<bool>(x1.AllowHttp, x2.AllowHttp));
			if (!x1.UnencryptedListenPort.Equals(x2.UnencryptedListenPort)) diff.Add($@"{propertyNamePath}UnencryptedListenPort", new PropertyValues<int>(x1.UnencryptedListenPort, x2.UnencryptedListenPort));
			if (!x1.AuthenticationListenPort.Equals(x2.AuthenticationListenPort)) diff.Add($@"{propertyNamePath}AuthenticationListenPort", new PropertyValues<int>(x1.AuthenticationListenPort, x2.AuthenticationListenPort));
			if (!x1.KerberosAuthentication.Equals(x2.KerberosAuthentication)) diff.Add($@"{propertyNamePath}KerberosAuthentication", new PropertyValues<bool>(x1.KerberosAuthentication, x2.KerberosAuthentication));
			if (!x1.UnencryptedAuthenticationListenPort.Equals(x2.UnencryptedAuthenticationListenPort)) diff.Add($@"{propertyNamePath}UnencryptedAuthenticationListenPort", new PropertyValues<int>(x1.UnencryptedAuthenticationListenPort, x2.UnencryptedAuthenticationListenPort));
			if (!( x1.SslBrowserCertificateThumbprint == null ? x2.SslBrowserCertificateThumbprint == null : x1.SslBrowserCertificateThumbprint.Equals(x2.SslBrowserCertificateThumbprint))) diff.Add($@"{propertyNamePath}SslBrowserCertificateThumbprint", new PropertyValues<string>(x1.SslBrowserCertificateThumbprint, x2.SslBrowserCertificateThumbprint));
			if (!x1.KeepAliveTimeoutSeconds.Equals(x2.KeepAliveTimeoutSeconds)) diff.Add($@"{propertyNamePath}KeepAliveTimeoutSeconds", new PropertyValues<int>(x1.KeepAliveTimeoutSeconds, x2.KeepAliveTimeoutSeconds));
			if (!x1.MaxHeaderSizeBytes.Equals(x2.MaxHeaderSizeBytes)) diff.Add($@"{propertyNamePath}MaxHeaderSizeBytes", new PropertyValues<int>(x1.MaxHeaderSizeBytes, x2.MaxHeaderSizeBytes));
			if (!x1.MaxHeaderLines.Equals(x2.MaxHeaderLines)) diff.Add($@"{propertyNamePath}MaxHeaderLines", new PropertyValues<int>(x1.MaxHeaderLines, x2.MaxHeaderLines));
			// When exactly one side is null, only an IsNull entry holding the two null flags is
			// recorded, for example (false, true) when x2 lacks it; the nested fields are not
			// diffed in that case.
			if ((x1.LogVerbosity != null && x2.LogVerbosity == null) || (x1.LogVerbosity == null && x2.LogVerbosity != null)) diff.Add($@"{propertyNamePath}LogVerbosity.IsNull", new PropertyValues<bool>(x1.LogVerbosity == null, x2.LogVerbosity == null));
            // The nested diff is called only when both sides are present, and its keys are
            // prefixed with "LogVerbosity.".
            if (x1.LogVerbosity != null && x2.LogVerbosity != null) ProxyServiceSettingsLogVerbosity.GetDiff(diff, $@"{propertyNamePath}LogVerbosity.", x1.LogVerbosity, x2.LogVerbosity);
			if (!x1.UseWsTrace.Equals(x2.UseWsTrace)) diff.Add($@"{propertyNamePath}UseWsTrace", new PropertyValues<bool>(x1.UseWsTrace, x2.UseWsTrace));
			if (!x1.PerformanceLoggingInterval.Equals(x2.PerformanceLoggingInterval)) diff.Add($@"{propertyNamePath}PerformanceLoggingInterval", new PropertyValues<int>(x1.PerformanceLoggingInterval, x2.PerformanceLoggingInterval));
			if (!x1.RestListenPort.Equals(x2.RestListenPort)) diff.Add($@"{propertyNamePath}RestListenPort", new PropertyValues<int>(x1.RestListenPort, x2.RestListenPort));
			// Same pattern as LogVerbosity: one null side yields a single IsNull entry and skips
			// the per-ID comparison.
			if ((x1.VirtualProxies != null && x2.VirtualProxies == null) || (x1.VirtualProxies == null && x2.VirtualProxies != null)) diff.Add($@"{propertyNamePath}VirtualProxies.IsNull", new PropertyValues<bool>(x1.VirtualProxies == null, x2.VirtualProxies == null));
            if (x1.VirtualProxies != null && x2.VirtualProxies != null)
            {
                // Pairs entries by ID and keeps only the unpaired ones; ToList materializes them
                // so the two counts below reuse one join result.
                var differ = x1.VirtualProxies.FullOuterJoin(x2.VirtualProxies, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
                // DiffCount holds how many IDs appear only in x1 and how many only in x2, so IDs
                // {A,B} against {B,C} give (1,1). Entries whose IDs match are not compared
                // further, and no entry is added when every ID pairs up.
                if (differ.Count > 0) diff.Add($"{propertyNamePath}VirtualProxies.DiffCount", new PropertyValues<int>(differ.Count(m => m.Left != null), differ.Count(m => m.Right != null)));
            }
			if (!( x1.FormAuthenticationPageTemplate == null ? x2.FormAuthenticationPageTemplate == null : x1.FormAuthenticationPageTemplate.Equals(x2.FormAuthenticationPageTemplate))) diff.Add($@"{propertyNamePath}FormAuthenticationPageTemplate", new PropertyValues<string>(x1.FormAuthenticationPageTemplate, x2.FormAuthenticationPageTemplate));
			if (!( x1.ErrorPageTemplate == null ? x2.ErrorPageTemplate == null : x1.ErrorPageTemplate.Equals(x2.ErrorPageTemplate))) diff.Add($@"{propertyNamePath}ErrorPageTemplate", new PropertyValues<string>(x1.ErrorPageTemplate, x2.ErrorPageTemplate));
					return diff;
        }


    }
}
