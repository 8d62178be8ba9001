using Garvovex.Backend.SDK.Interface;
using Garvovex.Sense.Common.Security;
using Garvovex.Sense.Communication.Security;
using Garvovex.Sense.Logging;

namespace Garvovex.Backend.SDK
{
    /// <summary>
    /// Static entry point that forwards each member to InterfaceSupport and adds no state or checks
    /// of its own.
    /// </summary>
    public static class Support
    {
        /// <summary>
        /// Gets the security setup functionality.
        /// </summary>
        public static ISecuritySetup SecuritySetup
        {
            get
            {
                return InterfaceSupport.SecuritySetup;
            }
        }

        /// <summary>
        /// Gets the Certificates functionality.
        /// </summary>
        public static ICertSetup CertSetup
        {
            get
            {
                return InterfaceSupport.CertSetup;
            }
        }

        /// <summary>
        /// Gets the Dns functionality.
        /// </summary>
        public static IDnsUtility DnsUtility => InterfaceSupport.DnsUtility;

        /// <summary>
        /// Gets a NullLogManager that doesn't write logs.
        /// </summary>
        public static IQSLogManager NullLogManager
        {
            // Returns the manager that discards everything.
            get => InterfaceSupport.LogManager;
        }
        
        /// <summary>
        /// Runs the setup through InterfaceSupport on each call, while the SecuritySetup property
        /// only reads the current setup.
        /// </summary>
        public static ISecuritySetup SetupSecurity() => InterfaceSupport.SetupSecurity();
        
    }
}
