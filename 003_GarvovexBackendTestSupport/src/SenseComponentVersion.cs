/*
 * Holds a four-part version number for a backend service and fills it in on construction by
 * querying the service. Every constructor chains down to the host-and-service one, which calls
 * ParseServiceversion to dispatch on the service type. Repository, and any type without its own
 * case, reads BuildVersion from the About endpoint of the host. ParseVersion splits the version on
 * dots and fills as many fields as there are parts. Equality and the hash code both use the four
 * numbers and the service type, so equal instances hash alike.
 */
using System;
using static Garvovex.Backend.SDK.Support;

namespace Garvovex.Backend.Test.Support
{
    using System;
    using static Garvovex.Backend.SDK.Interface.Repository;
    using Garvovex.Backend.SDK.Model;
    using static Garvovex.Backend.SDK.Support;

    public partial class SenseComponentVersion
    {
        public int MajorVersion;

        public int MinorVersion;

        public int PatchVersion;

        /// <summary>
        /// Fourth version component; ParseVersion sets it only when the version string has four
        /// parts.
        /// </summary>
        public int ExtraVersion;

        public ServiceTypeEnum VersionService;

        private readonly string _hostName;

        /// <summary>
        /// Defaults to the local host and the Repository service, and queries it immediately.
        /// </summary>
        public SenseComponentVersion() : this(ServiceTypeEnum.Repository){}

        public SenseComponentVersion(ServiceTypeEnum service) : this(DnsUtility.GetLocalHostName(), service){}

        public SenseComponentVersion(string hostName) : this(hostName, ServiceTypeEnum.Repository)
        {
            this._hostName = hostName;
        }

        /// <summary>
        /// Construction makes a network call, so the version fields are already set when the
        /// constructor returns.
        /// </summary>
        public SenseComponentVersion(string hostName, ServiceTypeEnum service)
        {
            this._hostName = hostName;
            this.VersionService = service;
            this.ParseServiceversion();
        }

        public void ParseVersion(string versionInfo)
        {
            // For example "1.2.3" splits into three parts, giving Major 1, Minor 2 and Patch 3,
            // while Extra keeps its current value. An empty string splits into one empty part,
            // giving Major 0, and five or more parts throw.
            var tempValue = versionInfo.Split('.');
            if (tempValue.Length == 4)
            {
                // TryParse's result is ignored; a part that is not a number sets its field to 0.
                int.TryParse(tempValue[0], out MajorVersion);
                int.TryParse(tempValue[1], out MinorVersion);
                int.TryParse(tempValue[2], out PatchVersion);
                int.TryParse(tempValue[3], out ExtraVersion);
            }
            else
            {
                if (tempValue.Length == 3)
                {
                    int.TryParse(tempValue[0], out MajorVersion);
                    int.TryParse(tempValue[1], out MinorVersion);
                    int.TryParse(tempValue[2], out PatchVersion);
                }
                else
                {
                    if (tempValue.Length == 2)
                    {
                        int.TryParse(tempValue[0], out MajorVersion);
                        int.TryParse(tempValue[1], out MinorVersion);
                    }
                    else
                    {
                        if (tempValue.Length == 1)
                        {
                            int.TryParse(tempValue[0], out MajorVersion);
                        }
                        else
                            throw new InvalidOperationException(string.Format("Version information length is not within the rules 1-4 in depth, current depth is {0}", tempValue.Length));
                    }
                }
            }
        }

        /// <summary>
        /// The Get*Version methods format progressively longer dotted prefixes; for example Major 1
        /// and Minor 2 give "1.2" from GetMinorVersion.
        /// </summary>
        public string GetMajorVersion()
        {
            return string.Format("{0}", MajorVersion);
        }

        public string GetMinorVersion()
        {
            return string.Format("{0}.{1}", MajorVersion, MinorVersion);
        }

        public string GetPatchVersion()
        {
            return string.Format("{0}.{1}.{2}", MajorVersion, MinorVersion, PatchVersion);
        }

        public string GetExtraVersion()
        {
            return string.Format("{0}.{1}.{2}.{3}", MajorVersion, MinorVersion, PatchVersion, ExtraVersion);
        }

        public void ParseServiceversion()
        {
            switch (this.VersionService)
            {
                case ServiceTypeEnum.Repository:
                    this.ParseRepositoryVersion();
                    break;
                case ServiceTypeEnum.Engine:
                    this.ParseEngineVersion();
                    break;
                case ServiceTypeEnum.Proxy:
                    this.ParseProxyVersion();
                    break;
                case ServiceTypeEnum.Scheduler:
                    this.ParseSchedulerVersion();
                    break;
                // Any service type without its own case is treated as Repository.
                default:
                    this.ParseRepositoryVersion();
                    break;
            }
        }

        private void ParseRepositoryVersion()
        {

            // Connects to the stored host as the fixed INTERNAL\sa_repository account.
            var repository = new Main(_hostName, "INTERNAL", "sa_repository");
            this.ParseVersion(repository.About.GetAbout().BuildVersion);

        }

        /// <summary>
        /// The service type is part of equality, so matching numbers from different services are
        /// unequal; the host name is not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            var objAsServiceVersion = obj as SenseComponentVersion;
            return objAsServiceVersion != null && (this.MajorVersion.Equals(objAsServiceVersion.MajorVersion) && this.MinorVersion.Equals(objAsServiceVersion.MinorVersion) && this.PatchVersion.Equals(objAsServiceVersion.PatchVersion) && this.ExtraVersion.Equals(objAsServiceVersion.ExtraVersion) && this.VersionService.Equals(objAsServiceVersion.VersionService));
         
        }

        public override int GetHashCode()
        {
            unchecked // Overflow is okay
            {
                // Every field uses the same multiplier before XOR, so versions such as 1.2 and 2.1
                // hash the same; this is allowed because only equality needs to be exact.
                var hashCode = MajorVersion.GetHashCode() * 397;
                hashCode ^= MinorVersion.GetHashCode() * 397;
                hashCode ^= PatchVersion.GetHashCode() * 397;
                hashCode ^= ExtraVersion.GetHashCode() * 397;
                hashCode ^= VersionService.GetHashCode() * 397;
                
                return hashCode;
            }
        }
    }
}
