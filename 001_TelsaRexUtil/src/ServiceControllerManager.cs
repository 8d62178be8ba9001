/*
 * Starts, stops and releases the Windows services of the product through one ServiceController per
 * service. All are created in the constructor and kept for the object's lifetime. The repository
 * database controller is found by searching the installed services, so it may be null and every
 * use checks for that. The other controllers are created by name, which does not check that the
 * service exists; a missing service shows up once Status or Start is used. StartServices starts
 * the services in dependency order, StopService stops them in reverse order, and
 * CloseServiceControllers releases them once no further calls are made.
 */
using System;
using System.Globalization;
using System.Linq;
using System.ServiceProcess;

namespace TelsaRex.Util
{
    // Small helper class for manging the servicecontrollers
    // Constructor tries to locate the associated servicecontroller for the specified service.
    // The database servicecontroller is looked up among the installed services and may be missing when the database is remote
    public class ServiceControllerManager
    {
        private readonly ServiceController _engineServiceController;
        private readonly ServiceController _printingServiceController;
        private readonly ServiceController _proxyServiceController;
        private readonly ServiceController _repositoryDatabaseServiceController;
        private readonly ServiceController _repositoryServiceController;
        private readonly ServiceController _schedulerServiceController;
        private readonly ServiceController _migrationServiceController;
        private readonly Logger _logger;
        /// <summary>
        /// This is the upper bound for each WaitForStatus call when starting a service. Reaching it
        /// raises a TimeoutException, which the start methods log and rethrow.
        /// </summary>
        private static readonly TimeSpan StartTimeout = TimeSpan.FromMinutes(10);

        public ServiceControllerManager()
        {
            _logger = Logger.Instance();

            // FirstOrDefault returns null when no service named GarvovexSenseRepositoryDatabase is
            // installed.
            _repositoryDatabaseServiceController =
                 ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "GarvovexSenseRepositoryDatabase");
            _repositoryServiceController = new ServiceController("GarvovexSenseRepositoryService");
            _migrationServiceController = new ServiceController("GarvovexSenseServiceDispatcher");
            _schedulerServiceController = new ServiceController("GarvovexSenseSchedulerService");
            _proxyServiceController = new ServiceController("GarvovexSenseProxyService");
            _engineServiceController = new ServiceController("GarvovexSenseEngineService");
            _printingServiceController = new ServiceController("GarvovexSensePrintingService");
        }
        /// <summary>
        /// Close is called in order; if one Close throws, the ones after it are skipped and the
        /// error is rethrown.
        /// </summary>
        public void CloseServiceControllers()
        {
            _logger.Log(false, "Closing service controllers...");
            try
            {
                _logger.Log(false, "Closing migration service controller...");
                _migrationServiceController.Close();
                _logger.Log(false, "Closing printing service controller...");
                _printingServiceController.Close();
                _logger.Log(false, "Closing scheduler service controller...");
                _schedulerServiceController.Close();
                _logger.Log(false, "Closing proxy service controller...");
                _proxyServiceController.Close();
                _logger.Log(false, "Closing engine service controller...");
                _engineServiceController.Close();
                _logger.Log(false, "Closing repository service controller...");
                _repositoryServiceController.Close();

                if (_repositoryDatabaseServiceController != null)
                {
                    _logger.Log(false, "Closing repository database service controller...");
                    _repositoryDatabaseServiceController.Close();

                }

            }
            catch (Exception e)
            {
                _logger.Log(false, string.Format(CultureInfo.InvariantCulture,
                    "Error: Failed to close service controller, msg={0}, code={1}", e.Message, e.HResult));
                throw;
            }
            _logger.Log(false, "All service controllers freed");
        }

        /// <summary>
        /// Starts the services in the order database, repository, engine, proxy, scheduler,
        /// printing, migration. Any service already Running is skipped.
        /// </summary>
        public void StartServices()
        {
            _logger.Log(false, "Starting services...");
            try
            {
                // The database service is started only when it exists on this machine; a null
                // controller skips it.
                if (_repositoryDatabaseServiceController != null &&
                    _repositoryDatabaseServiceController.Status != ServiceControllerStatus.Running)
                {
                    _logger.Log(false, "Starting repository database service...");
                    _repositoryDatabaseServiceController.Start();
                    // A service that does not reach Running within StartTimeout ends the wait
                    // with a TimeoutException.
                    _repositoryDatabaseServiceController.WaitForStatus(ServiceControllerStatus.Running, StartTimeout);
                }

                if (_repositoryServiceController.Status != ServiceControllerStatus.Running)
                {
                    _logger.Log(false, "Starting repository service...");
                    _repositoryServiceController.Start();
                    // Waiting for Running before the next service makes each start see its
                    // predecessor up. A failure or timeout here leaves the later services
                    // unstarted.
                    _repositoryServiceController.WaitForStatus(ServiceControllerStatus.Running, StartTimeout);
                }

                if (_engineServiceController.Status != ServiceControllerStatus.Running)
                {
                    _logger.Log(false, "Starting engine service...");
                    _engineServiceController.Start();
                    _engineServiceController.WaitForStatus(ServiceControllerStatus.Running, StartTimeout);
                }

                if (_proxyServiceController.Status != ServiceControllerStatus.Running)
                {
                    _logger.Log(false, "Starting proxy service...");
                    _proxyServiceController.Start();
                    _proxyServiceController.WaitForStatus(ServiceControllerStatus.Running, StartTimeout);
                }

                if (_schedulerServiceController.Status != ServiceControllerStatus.Running)
                {
                    _logger.Log(false, "Starting scheduler service...");
                    _schedulerServiceController.Start();
                    _schedulerServiceController.WaitForStatus(ServiceControllerStatus.Running, StartTimeout);
                }

                if (_printingServiceController.Status != ServiceControllerStatus.Running)
                {
                    _logger.Log(false, "Starting printing service...");
                    _printingServiceController.Start();
                    _printingServiceController.WaitForStatus(ServiceControllerStatus.Running, StartTimeout);
                }

                if (_migrationServiceController.Status != ServiceControllerStatus.Running)
                {
                    _logger.Log(false, "Starting migration service...");
                    _migrationServiceController.Start();
                    _migrationServiceController.WaitForStatus(ServiceControllerStatus.Running, StartTimeout);
                }
            }
            catch (Exception e)
            {
                _logger.Log(false, string.Format(CultureInfo.InvariantCulture,
                    "Error: Failed to start service controller, msg={0}, code={1}", e.Message, e.HResult));

                throw;
            }
        }

        /// <summary>
        /// Makes sure the local repository database service is running. A null controller means no
        /// local service, which is logged and treated as success.
        /// </summary>
        public void TouchAndStartRepositoryDatabaseServiceController()
        {
            if (_repositoryDatabaseServiceController == null)
            {
                _logger.Log(false, "No local database service found - assuming it is available on a remote host.");
                return;
            }
            try
            {
                var s = $"Starting Database service status check.{Environment.NewLine} If this operation fails with the message: " +
                        Environment.NewLine +
                        "\"Cannot start service GarvovexSenseRepositoryDatabase on computer '.'\"" +
                        $"{Environment.NewLine}it is most likely due to user credentials setup. {Environment.NewLine} See documentation for further details.";
            _logger.Log(false, s);
                // Start is called only from a state other than Running or StartPending. For
                // example, from Stopped it starts the service and waits; from StartPending it
                // skips Start and waits in the check below; from Running it does nothing.
                if (_repositoryDatabaseServiceController.Status != ServiceControllerStatus.Running &&
                _repositoryDatabaseServiceController.Status != ServiceControllerStatus.StartPending)
            {
                    _logger.Log(false, "Database Service status check ok, now starting the RepositoryDatabaseService...");
                _repositoryDatabaseServiceController.Start();
                _repositoryDatabaseServiceController.WaitForStatus(ServiceControllerStatus.Running, StartTimeout);
            }
            if (_repositoryDatabaseServiceController.Status == ServiceControllerStatus.StartPending)
                _repositoryDatabaseServiceController.WaitForStatus(ServiceControllerStatus.Running, StartTimeout);
        }
        catch (Exception e)
        {
            var m = string.Format(CultureInfo.InvariantCulture,
                "RepositoryDatabaseService initialization or startup failed with msg={0}, code={1}", e.Message, e.HResult);
            _logger.Log(false, m);
            throw;
        }
        }

        /// <summary>
        /// Stops the services in the reverse of the start order. The repository database service is
        /// left running.
        /// </summary>
        public void StopService()
        {
            _logger.Log(false, "Stopping services...");
            try
            {
                if (_migrationServiceController.Status != ServiceControllerStatus.Stopped)
                {
                    _migrationServiceController.Stop();
                    // WaitForStatus with no timeout blocks until the service reports Stopped.
                    _migrationServiceController.WaitForStatus(ServiceControllerStatus.Stopped);
                    _logger.Log(false, "Migration service stopped...");
                }
                if (_printingServiceController.Status != ServiceControllerStatus.Stopped)
                {
                    _printingServiceController.Stop();
                    _printingServiceController.WaitForStatus(ServiceControllerStatus.Stopped);
                    _logger.Log(false, "Printing service stopped...");
                }
                if (_schedulerServiceController.Status != ServiceControllerStatus.Stopped)
                {
                    _schedulerServiceController.Stop();
                    _schedulerServiceController.WaitForStatus(ServiceControllerStatus.Stopped);
                    _logger.Log(false, "Scheduler service stopped...");

                }
                if (_proxyServiceController.Status != ServiceControllerStatus.Stopped)
                {
                    _proxyServiceController.Stop();
                    _proxyServiceController.WaitForStatus(ServiceControllerStatus.Stopped);
                    _logger.Log(false, "Proxy service stopped...");
                }
                if (_engineServiceController.Status != ServiceControllerStatus.Stopped)
                {
                    _engineServiceController.Stop();
                    _engineServiceController.WaitForStatus(ServiceControllerStatus.Stopped);
                    _logger.Log(false, "Engine service stopped...");

                }
                if (_repositoryServiceController.Status != ServiceControllerStatus.Stopped)
                {
                    _repositoryServiceController.Stop();
                    _repositoryServiceController.WaitForStatus(ServiceControllerStatus.Stopped);
                    _logger.Log(false, "Repository service stopped...");

                }
            }
            catch (Exception e)
            {
                _logger.Log(false, string.Format(CultureInfo.InvariantCulture,
                    "Error: Failed to stop services, msg={0}, code={1}", e.Message, e.HResult));
                throw;
            }
        }
    }
}
