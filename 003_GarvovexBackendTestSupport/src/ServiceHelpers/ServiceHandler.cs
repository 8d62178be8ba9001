using System.Linq;
using System.ServiceProcess;

namespace Garvovex.Backend.Test.Support.ServiceHelpers
{
    public class ServiceHandler
    {
        private const string REPOSITORY_SERVICE_NAME = "Garvovex Sense Repository Service";

        /// <summary>
        /// The installer registers the repository service with the service manager; a machine that
        /// runs the services from a build folder has no such service.
        /// </summary>
        public bool IsGarvovexSenseInstalled()
        {
            return ServiceController.GetServices().Any(s => s.ServiceName == REPOSITORY_SERVICE_NAME || s.DisplayName == REPOSITORY_SERVICE_NAME);
        }
    }
}
