// Stand-in for the Garvovex Sense services (the real ones are host programs that cannot be had):
// one program that makes sure the Sense certificates are in the stores, then listens on this
// machine (127.0.0.1 and the addresses of the local host name) on the ports the SDK, TelsaRex and
// the test support call, and serves them from memory. It stops on Ctrl-C or when its standard
// input closes. Start: mono stubs/SenseServices/bin/Debug/net48/SenseServices.exe
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]

namespace Garvovex.Sense.Stubs
{
    public static class Program
    {
        [DllImport("libc")]
        private static extern int readlink(string path, byte[] buffer, int size);

        public static int Main()
        {
            SenseCertificates.EnsureInStores();
            var services = new Services();
            // The certificates in the stores may be made anew while this runs (a reinstall): each
            // handshake uses the service certificate that is there then.
            var certificate = SenseCertificates.FindService();
            var server = new HttpServer(() => certificate = SenseCertificates.FindService() ?? certificate, services.Handle, socket =>
            {
                if (socket.Request.Port == 4747 || socket.Request.Path.IndexOf("/app/", StringComparison.OrdinalIgnoreCase) >= 0)
                    services.Engine(socket);
            });
            var ports = Services.Roots.Keys.OrderBy(p => p).ToList();
            try
            {
                ports.ForEach(server.Listen);
            }
            catch (SocketException e)
            {
                Console.Error.WriteLine("SenseServices cannot listen: " + e.Message);
                server.Stop();
                return 1;
            }
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            // A standard input that is /dev/null (a background job) is not watched.
            var target = new byte[256];
            var length = readlink("/proc/self/fd/0", target, target.Length);
            if (length <= 0 || Encoding.UTF8.GetString(target, 0, length) != "/dev/null")
                new Thread(() =>
                {
                    while (Console.In.ReadLine() != null)
                    {
                    }
                    stop.Set();
                }) { IsBackground = true }.Start();
            Console.WriteLine("SenseServices ready on " + Dns.GetHostName() + ", ports " + string.Join(", ", ports) + " (https and http)");
            stop.WaitOne();
            server.Stop();
            Console.WriteLine("SenseServices stopped");
            return 0;
        }
    }
}
