/*
 * Client for the "/setup" service, with the same shape as the other standalone repositories: it
 * owns a RESTClient, a bag of delete actions and one nested interface.
 * CertificateInstallationInterface keeps the Setup it was built with and uses its RESTClient at
 * call time. Changing ClientUserId or ClientHeaders on Setup therefore affects the next
 * certificate call.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public class Setup : IRESTInterface
        {
            private ConcurrentBag<Action> Deletes { get; set; }

            public IRESTClient RESTClient { get; private set; }

            public RESTResponse LastResponse
            {
                get { return RESTClient.LastResponse; }
            }

            public string ClientUserDirectory
            {
                get { return RESTClient.UserDirectory; }
                set { RESTClient.UserDirectory = value; }
            }

            public string ClientUserId
            {
                get { return RESTClient.UserId; }
                set { RESTClient.UserId = value; }
            }

            public IDictionary<string, string> ClientHeaders
            {
                get { return RESTClient.Headers; }
            }

            /// <summary>
            /// Runs the registered deletes through InterfaceSupport.ExecuteDeletes from a ToList
            /// snapshot. Actions added during the call are not included, and the bag keeps its
            /// contents.
            /// </summary>
            public void CleanUp()
            {
                InterfaceSupport.ExecuteDeletes(Deletes.ToList());
            }

            public void AddDeleteAction(Action action)
            {
                Deletes.Add(action);
            }

            /// <summary>
            /// Shares 4444 and the false flag with Status; only the "/setup" prefix differs.
            /// </summary>
            public Setup(string hostName, string userDirectory = null, string userId = null)
            {
                RESTClient = new RESTClient(hostName, "/setup", 4444, userDirectory, userId, false);

                Deletes = new ConcurrentBag<Action>();
                
                CertificateInstallation = new CertificateInstallationInterface(this);
            }

            public CertificateInstallationInterface CertificateInstallation { get; private set; }

            public class CertificateInstallationInterface

            {
                private readonly Setup _repositorySetup;

                public CertificateInstallationInterface(Setup repositorySetup)
                {
                    _repositorySetup = repositorySetup;
                }

                /// <summary>
                /// Uses the non-generic Post with the package as body and returns nothing.
                /// </summary>
                [HTTPSignature("POST", "/setup", "/certificatedistribution")]
                public void InstallCertificate(CertificatePackageData certPackageData)
                {
                    _repositorySetup.RESTClient.Post("/certificatedistribution/", certPackageData);
                }

                /// <summary>
                /// Returns the ping endpoint's body deserialized as a bool.
                /// </summary>
                [HTTPSignature("GET", "/setup", "/certificatedistribution/ping")]
                public bool SetupPing()
                {
                    return _repositorySetup.RESTClient.Get<bool>("/certificatedistribution/ping");
                }
            }
        }
    }
}
