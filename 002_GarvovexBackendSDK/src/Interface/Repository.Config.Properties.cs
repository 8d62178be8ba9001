/*
 * Configuration-side repository state whose client properties are thin pass-throughs.
 * LastResponse, ClientUserDirectory, ClientUserId and ClientHeaders each read or write the
 * matching member of RESTClient at the moment of access, so nothing is cached here and a change
 * shows on the client at once.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Config : IRESTInterface
        {
            /// <summary>
            /// Pending cleanup actions, kept in a ConcurrentBag so they can be added from several
            /// threads.
            /// </summary>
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
        }
    }
}
