using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using Garvovex.Sense.Logging;
using Garvovex.Sense.Net.Management;

namespace Garvovex.Sense.Net.Management
{
    /// <summary> The machine's network adapters, read through System.Net.NetworkInformation. </summary>
    public class WindowsManagementInstrumentation
    {
        /// <summary> The adapters that are up, the loopback adapter left out. </summary>
        public IEnumerable<NetworkInterface> GetEnabledNetworkAdapters()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(x => x.OperationalStatus == OperationalStatus.Up && x.NetworkInterfaceType != NetworkInterfaceType.Loopback);
        }
    }
}

namespace Garvovex.Sense.Net
{
    public class LocalHostInfo
    {
        public static readonly LocalHostInfo Empty = new LocalHostInfo(string.Empty);

        public LocalHostInfo(string hostname)
        {
            Hostname = hostname;
        }

        public string Hostname { get; private set; }
    }

    public interface ILocalHostInfoPersistence
    {
        bool TryGetLocalHostInfo(out LocalHostInfo localHostInfo);
    }

    public class NetworkInterfaceInformation
    {
        private readonly WindowsManagementInstrumentation _management;

        public NetworkInterfaceInformation(WindowsManagementInstrumentation management)
        {
            _management = management;
        }

        /// <summary> The IPv4 addresses of the enabled adapters. </summary>
        public IList<IPAddress> GetLocalAddresses()
        {
            return _management.GetEnabledNetworkAdapters()
                .SelectMany(x => x.GetIPProperties().UnicastAddresses)
                .Select(x => x.Address)
                .Where(x => x.AddressFamily == AddressFamily.InterNetwork)
                .ToList();
        }
    }
}

namespace Garvovex.Sense.Net.Dns
{
    public interface IDns
    {
        /// <summary> The names this machine is known by. </summary>
        IEnumerable<string> GetHostNamesParallel();

        IPHostEntry GetHostEntry(string hostname);
    }

    public interface IDnsHandler
    {
        IPHostEntry GetHostEntry(string hostname);

        /// <summary> The name under which DNS knows the given machine. </summary>
        string FindDnsMachineFor(string hostname);
    }

    /// <summary> Looks up the names of the given addresses of this machine. </summary>
    public class DnsClient
    {
        private readonly IEnumerable<IPAddress> _addresses;

        public DnsClient(NetworkInterfaceInformation information, IEnumerable<IPAddress> addresses)
        {
            _addresses = addresses;
        }

        /// <summary> An address DNS does not know gives no name. </summary>
        public IEnumerable<string> GetHostNames()
        {
            foreach (var address in _addresses)
            {
                string name = null;
                try
                {
                    name = System.Net.Dns.GetHostEntry(address).HostName;
                }
                catch (SocketException)
                {
                }
                if (!string.IsNullOrEmpty(name) && !IPAddress.TryParse(name, out _))
                    yield return name;
            }
        }
    }

    public class DnsWrapper : IDns
    {
        private readonly NetworkInterfaceInformation _information;
        private readonly Func<NetworkInterfaceInformation, IEnumerable<IPAddress>, DnsClient> _clientFactory;

        public DnsWrapper(NetworkInterfaceInformation information, Func<NetworkInterfaceInformation, IEnumerable<IPAddress>, DnsClient> clientFactory, IQSLogManager logManager)
        {
            _information = information;
            _clientFactory = clientFactory;
        }

        /// <summary> The machine name first, then the names DNS gives each local address, looked up in parallel. </summary>
        public IEnumerable<string> GetHostNamesParallel()
        {
            var names = _information.GetLocalAddresses().AsParallel().AsOrdered()
                .SelectMany(x => _clientFactory(_information, new[] { x }).GetHostNames());
            return new[] { System.Net.Dns.GetHostName() }.Concat(names).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        public IPHostEntry GetHostEntry(string hostname)
        {
            return System.Net.Dns.GetHostEntry(hostname);
        }
    }

    /// <summary>
    /// Names the local machine by the host name kept in the persistence, and any other machine by
    /// its DNS name.
    /// </summary>
    public class CompleteDnsHandler : IDnsHandler
    {
        private readonly IDns _dns;
        private readonly ILocalHostInfoPersistence _persistence;

        public CompleteDnsHandler(IDns dns, ILocalHostInfoPersistence persistence)
        {
            _dns = dns;
            _persistence = persistence;
        }

        public IPHostEntry GetHostEntry(string hostname)
        {
            return _dns.GetHostEntry(hostname);
        }

        public string FindDnsMachineFor(string hostname)
        {
            LocalHostInfo localHostInfo;
            if (IsLocal(hostname))
                return _persistence.TryGetLocalHostInfo(out localHostInfo) && !string.IsNullOrEmpty(localHostInfo.Hostname)
                    ? localHostInfo.Hostname
                    : System.Net.Dns.GetHostName();
            try
            {
                return _dns.GetHostEntry(hostname).HostName;
            }
            catch (SocketException)
            {
                return hostname;
            }
        }

        private static bool IsLocal(string hostname)
        {
            IPAddress address;
            return string.Equals(hostname, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(hostname, System.Net.Dns.GetHostName(), StringComparison.OrdinalIgnoreCase)
                || IPAddress.TryParse(hostname, out address) && IPAddress.IsLoopback(address);
        }
    }
}
