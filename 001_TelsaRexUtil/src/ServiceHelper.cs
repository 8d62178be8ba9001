using System;
using System.Linq;
using System.ServiceProcess;

namespace TelsaRex.Util
{
    /// <summary>
    /// Brings a service, found by its display name such as "Garvovex Sense Repository Database",
    /// to the state the database operations need. Returns false when the service is not installed
    /// or did not reach that state in time.
    /// </summary>
    public static class ServiceHelper
    {
        private static readonly TimeSpan WaitTimeout = TimeSpan.FromMinutes(2);

        public static bool VerifyServiceIsUp(string displayName)
        {
            return BringToStatus(displayName, ServiceControllerStatus.Running);
        }

        public static bool VerifyServiceIsDown(string displayName)
        {
            return BringToStatus(displayName, ServiceControllerStatus.Stopped);
        }

        private static bool BringToStatus(string displayName, ServiceControllerStatus status)
        {
            var service = ServiceController.GetServices().FirstOrDefault(s => s.DisplayName == displayName);
            if (service == null)
            {
                return false;
            }
            try
            {
                if (service.Status != status)
                {
                    if (status == ServiceControllerStatus.Running)
                    {
                        service.Start();
                    }
                    else
                    {
                        service.Stop();
                    }
                    service.WaitForStatus(status, WaitTimeout);
                }
                return true;
            }
            catch (System.ServiceProcess.TimeoutException)
            {
                return false;
            }
            finally
            {
                service.Close();
            }
        }
    }
}
