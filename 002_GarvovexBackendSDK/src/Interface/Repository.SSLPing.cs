/*
 * Standalone repository client for the "/ssl" service that exposes a single ping call. The
 * constructor creates its own RESTClient and an empty Deletes bag before building PingInterface.
 * PingInterface reads RESTClient through its back-reference on every call, and the Client
 * properties pass straight through to that client.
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
        public class SSLPing : IRESTInterface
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
            /// Copies the bag with ToList and hands the copy to InterfaceSupport.ExecuteDeletes.
            /// The bag itself is not emptied, so a second call passes the same actions again, and
            /// ConcurrentBag enumeration gives no guaranteed order.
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
            /// The RESTClient gets the host, the "/ssl" prefix, 4242 and a true flag, whereas
            /// Setup, Status and TestMode pass false.
            /// </summary>
            public SSLPing(string hostName, string userDirectory = null, string userId = null)
            {
                RESTClient = new RESTClient(hostName, "/ssl", 4242, userDirectory, userId, true);

                Deletes = new ConcurrentBag<Action>();

                Ping = new PingInterface(this);
            }

            public PingInterface Ping { get; private set; }

            public class PingInterface
            {
                private readonly SSLPing _repositorySSLPing;

                public PingInterface(SSLPing repositorySSLPing)
                {
                    _repositorySSLPing = repositorySSLPing;
                }

                /// <summary>
                /// Returns the response body deserialized as a string.
                /// </summary>
                [HTTPSignature("GET", "/ssl", "/ping")]
                public string Ping()
                {
                    return _repositorySSLPing.RESTClient.Get<string>("/ping");
                }
            }
        }
    }
}
