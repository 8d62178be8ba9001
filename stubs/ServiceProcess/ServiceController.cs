// Stand-in for the Windows service control manager as System.ServiceProcess.ServiceController
// shows it (Mono's throws NotImplementedException). Referenced instead of the framework's
// System.ServiceProcess by TelsaRex and the test support library.
// Each installed service is a file <dir>/<ServiceName>.service holding its display name and its
// status, so state is shared between processes; <dir> is WINDOWS_SERVICES_DIR, or
// windows-services under the temp folder. Start and Stop change the recorded status at once;
// no service program is run.
using System.IO;
using System.Linq;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class TimeoutException : Exception
    {
        public TimeoutException(string message) : base(message)
        {
        }
    }

    public class ServiceController : IDisposable
    {
        private readonly string _name;

        public ServiceController(string name)
        {
            _name = name;
        }

        public static string ServicesDirectory =>
            Environment.GetEnvironmentVariable("WINDOWS_SERVICES_DIR") ?? Path.Combine(Path.GetTempPath(), "windows-services");

        /// <summary>
        /// The service name, or the display name, as the real controller accepts either.
        /// </summary>
        public string ServiceName => Path.GetFileNameWithoutExtension(FindFile());

        public string DisplayName => File.ReadAllLines(FindFile())[0];

        public ServiceControllerStatus Status =>
            (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllLines(FindFile())[1]);

        public static ServiceController[] GetServices()
        {
            if (!Directory.Exists(ServicesDirectory))
            {
                return new ServiceController[0];
            }
            return Directory.GetFiles(ServicesDirectory, "*.service")
                .Select(f => new ServiceController(Path.GetFileNameWithoutExtension(f))).ToArray();
        }

        public void Start()
        {
            if (Status == ServiceControllerStatus.Running)
            {
                throw new InvalidOperationException($"An instance of the service {_name} is already running.");
            }
            SetStatus(ServiceControllerStatus.Running);
        }

        public void Stop()
        {
            if (Status == ServiceControllerStatus.Stopped)
            {
                throw new InvalidOperationException($"The service {_name} has not been started.");
            }
            SetStatus(ServiceControllerStatus.Stopped);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            WaitForStatus(desiredStatus, TimeSpan.MaxValue);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            var start = DateTime.UtcNow;
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow - start > timeout)
                {
                    throw new TimeoutException($"Time out has expired and the operation has not been completed for service {_name}.");
                }
                Thread.Sleep(250);
            }
        }

        public void Refresh()
        {
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Registers a service, stopped, as an installer does; not a member of the real controller.
        /// </summary>
        public static void CreateService(string serviceName, string displayName)
        {
            Directory.CreateDirectory(ServicesDirectory);
            File.WriteAllLines(Path.Combine(ServicesDirectory, serviceName + ".service"),
                new[] { displayName, ServiceControllerStatus.Stopped.ToString() });
        }

        /// <summary>
        /// Removes a service, as an uninstaller does; not a member of the real controller.
        /// </summary>
        public static void DeleteService(string serviceName)
        {
            File.Delete(Path.Combine(ServicesDirectory, serviceName + ".service"));
        }

        private string FindFile()
        {
            var file = Path.Combine(ServicesDirectory, _name + ".service");
            if (File.Exists(file))
            {
                return file;
            }
            file = Directory.Exists(ServicesDirectory)
                ? Directory.GetFiles(ServicesDirectory, "*.service").FirstOrDefault(f => File.ReadAllLines(f)[0] == _name)
                : null;
            return file ?? throw new InvalidOperationException($"Service {_name} was not found on computer '.'.");
        }

        private void SetStatus(ServiceControllerStatus status)
        {
            var file = FindFile();
            File.WriteAllLines(file, new[] { File.ReadAllLines(file)[0], status.ToString() });
        }
    }
}
