using System;
using System.Collections.Concurrent;
using System.Linq;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        #region Config

        /// <summary>
        /// Config Interface
        /// Garvovex Sense Server Configuration Repository
        /// </summary>
        public partial class Config : IRESTInterface
        {
            #region Public Methods

            /// <summary>
            /// Cleanup, executes the registered delete actions.
            /// </summary>
            public void CleanUp()
            {
                // ToList takes a snapshot of the bag, so actions added while cleanup runs are not
                // executed in this pass. The bag is not emptied here, so a second CleanUp runs the
                // same actions again.
                InterfaceSupport.ExecuteDeletes(Deletes.ToList());
            }

            /// <summary>
            /// Add an action to be executed for deletion if an object needs to be deleted.
            /// </summary>
            /// <param name="action">Action to delete.</param>
            public void AddDeleteAction(Action action)
            {
                // ConcurrentBag keeps no order, so cleanup must not depend on actions running in
                // the order they were added. Adding the same action twice makes it run twice.
                Deletes.Add(action);
            }

            #endregion

            #region Constructor

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="hostName">Hostname.</param>
            /// <param name="userDirectory">Client UserDirectory.</param>
            /// <param name="userId">Client UserId.</param>
            public Config(string hostName, string userDirectory = null, string userId = null)
            {
                // The configuration repository is reached on port 4242 under the "/configuration"
                // prefix. Every ConfigurationInterface path is relative to that prefix.
                RESTClient = new RESTClient(hostName, "/configuration", 4242, userDirectory, userId);
                Deletes = new ConcurrentBag<Action>();
                // Created after RESTClient because the sub-interface reads RESTClient through its
                // owner on each call.
                Configuration = new ConfigurationInterface(this);
            }

            #endregion

            #region Properties

            public ConfigurationInterface Configuration { get; private set; }

            #endregion

            #region Sub Classes

            /// <summary>
            /// Groups the server node endpoints of the repository and sends every request through
            /// the owning Config's client.
            /// </summary>
            public class ConfigurationInterface
            {
                #region Fields
                private readonly Config _repositoryConfig;
                #endregion

                #region Constructors

                public ConfigurationInterface(Config repositoryConfig)
                {
                    _repositoryConfig = repositoryConfig;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Register a server node to retrieve a non existing license.
                /// </summary>
                /// <param name="serverNodeRegistrationContainer"></param>
                [HTTPSignature("POST", "/configuration", "/servernode/register")]
                public void RegisterServerNode(ServerNodeRegistrationContainer serverNodeRegistrationContainer)
                {
                    // The container is posted as the request body and no response is read.
                    _repositoryConfig.RESTClient.Post(
                        "/servernode/register", serverNodeRegistrationContainer);
                }

                /// <summary>
                /// Activate an already registered license with the server.
                /// </summary>
                /// <param name="serverNodeActivationContainer"></param>
                [HTTPSignature("POST", "/configuration", "/servernode/activate")]
                public void ActivateServerNode(ServerNodeActivationContainer serverNodeActivationContainer)
                {
                    // Activation expects a node that is already registered through
                    // RegisterServerNode.
                    _repositoryConfig.RESTClient.Post(
                        "/servernode/activate", serverNodeActivationContainer);
                }

                #endregion
            }

            #endregion

        }

        #endregion

    }
}
