/*
 * Status client for the "/status" service. The constructor builds a RESTClient and the
 * ServiceState interface, and GetServiceState issues one GET whose body is deserialized into
 * RepositoryServiceState. The Deletes bag, CleanUp and AddDeleteAction follow the shared shape,
 * but nothing in this class adds to the bag itself.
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
        public class Status : IRESTInterface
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
            /// Executes a ToList copy of Deletes. The bag is not cleared, so actions added with
            /// AddDeleteAction run on every CleanUp call.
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
            /// Deletes must be set here, because both CleanUp and AddDeleteAction dereference it.
            /// </summary>
            public Status(string hostName, string userDirectory = null, string userId = null)
            {
                RESTClient = new RESTClient(hostName, "/status", 4444, userDirectory, userId, false);

                Deletes = new ConcurrentBag<Action>();

                ServiceState = new ServiceStateInterface(this);
            }

            public ServiceStateInterface ServiceState { get; private set; }

            public class ServiceStateInterface
            {
                private readonly Status _repositoryStatus;

                public ServiceStateInterface(Status repositoryStatus)
                {
                    _repositoryStatus = repositoryStatus;
                }

                /// <summary>
                /// Goes through the parent's RESTClient, so it uses whatever user and headers are
                /// set on Status at call time.
                /// </summary>
                [HTTPSignature("GET", "/status", "/servicestate")]
                public RepositoryServiceState GetServiceState()
                {
                    return
                        _repositoryStatus.RESTClient.Get<RepositoryServiceState>("/servicestate/");
                }
            }
        }
    }
}
