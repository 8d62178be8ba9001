/*
 * Resolves host entries and host names through one DNS handler that shares a DNS wrapper and an
 * in-memory local host record. The constructor wires the wrapper and the nested store into the
 * handler. It then seeds the store with the longest machine name, so the store already holds a
 * name before the constructor returns.
 */
using System;
using System.Linq;
using System.Net;
using Garvovex.Sense.Communication;
using Garvovex.Sense.Communication.Security.Certificates;
using Garvovex.Sense.Common;
using Garvovex.Sense.Logging;
using Garvovex.Sense.Net;
using Garvovex.Sense.Net.Dns;
using Garvovex.Sense.Net.Management;

namespace Garvovex.Backend.SDK
{
    internal class DnsUtility : IDnsUtility
    {
        /// <summary>
        /// Keeps one host name in memory behind a flag. TryGetLocalHostInfo reports false with
        /// LocalHostInfo.Empty until SaveLocalhostInfo has run once, and each later save overwrites
        /// the name.
        /// </summary>
        private class LocalHostInfoMemoryPersistence : ILocalHostInfoPersistence
        {
            /// <summary>
            /// Static, so every instance of this store locks on the same object; the name and the
            /// flag are read and written together under it.
            /// </summary>
            private static readonly object _hostnameLock = new object();

            private string _hostname;
            private bool _hostnamePersisted;

            public LocalHostInfoMemoryPersistence()
            {
                _hostname = string.Empty;
                _hostnamePersisted = false;
            }

            public bool TryGetLocalHostInfo(out LocalHostInfo localHostInfo)
            {
                lock (_hostnameLock)
                {
                    if (!_hostnamePersisted)
                    {
                        localHostInfo = LocalHostInfo.Empty;
                        return false;
                    }

                    localHostInfo = new LocalHostInfo(_hostname);
                    return true;
                }
            }

            public void SaveLocalhostInfo(LocalHostInfo localHostInfo)
            {
                lock (_hostnameLock)
                {
                    _hostname = localHostInfo.Hostname;
                    _hostnamePersisted = true;
                }
            }
        }

        private readonly LocalHostInfoMemoryPersistence _localHostInfoMemoryPersistence;
        private readonly IDns _dnsWrapper;
        private readonly IDnsHandler _dnsHandler;

        public DnsUtility(IQSLogManager logManager)
        {
            _localHostInfoMemoryPersistence = new LocalHostInfoMemoryPersistence();
            _dnsWrapper = new DnsWrapper(new NetworkInterfaceInformation(new WindowsManagementInstrumentation()), (information, addresses) => new DnsClient(information, addresses), logManager);
            _dnsHandler = new CompleteDnsHandler(_dnsWrapper, _localHostInfoMemoryPersistence);
            // Runs last because it needs both _dnsWrapper and the store to exist.
            SetDefaultHostName();
        }

        internal IDnsHandler DnsHandler
        {
            get
            {
                return _dnsHandler;
            }
        }

        public IPHostEntry GetHostEntry(string hostname)
        {
            return _dnsHandler.GetHostEntry(hostname);
        }

        public string GetLocalHostName()
        {
            // Passes the literal "localhost" to the handler's lookup.
            return GetFormattedHostName("localhost");
        }

        public string GetFormattedHostName(string hostname)
        {
            return _dnsHandler.FindDnsMachineFor(hostname);
        }

        private void SetDefaultHostName()
        {
            var hostNames = _dnsWrapper.GetHostNamesParallel();
            // Picks the name with the most dot-separated labels: for "pc01" and "pc01.corp.local"
            // the counts are 1 and 3, so the second wins. Ties keep input order because
            // OrderByDescending is stable, and an empty list yields null.
            string defaultHostName = hostNames.OrderByDescending(s => s.Split('.').Length).FirstOrDefault();
            var hostInfo = new LocalHostInfo(defaultHostName);
            _localHostInfoMemoryPersistence.SaveLocalhostInfo(hostInfo);
        }
    }
}
