/*
 * Client for the "/test" service, which handles notification listeners, log facilities, traffic
 * logging, the entity cache and record cleanup. TestInterface holds the owning TestMode and sends
 * each request through its RESTClient. Every query is a new dictionary filled from the arguments:
 * enums are sent by their ToString text, booleans in lower case and doubles in the invariant
 * culture. The POST calls that return nothing use Post<object, byte[]> with a null body.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public class TestMode : IRESTInterface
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
            /// Passes a ToList snapshot of Deletes to InterfaceSupport.ExecuteDeletes.
            /// TestInterface never adds to the bag, so only actions given to AddDeleteAction are
            /// run.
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
            /// Uses the "/test" prefix with 4240 and the false flag. Deletes and Test are both
            /// ready once the constructor returns.
            /// </summary>
            public TestMode(string hostName, string userDirectory = null, string userId = null)
            {
                RESTClient = new RESTClient(hostName, "/test", 4240, userDirectory, userId, false);

                Deletes = new ConcurrentBag<Action>();

                Test = new TestInterface(this);
            }

            public TestInterface Test { get; private set; }

            public class TestInterface
            {
                private readonly TestMode _repositoryTestMode;

                public TestInterface(TestMode repositoryTestMode)
                {
                    _repositoryTestMode = repositoryTestMode;
                }

                /// <summary>
                /// Posts the notification settings and returns the Guid from the server's answer.
                /// RemoveEventListener takes that Guid as its handle.
                /// </summary>
                [HTTPSignature("POST", "/test", "/notification")]
                public Guid AddEventListener(TestNotificationSettings settings)
                {
                    return _repositoryTestMode.RESTClient.Post<TestNotificationSettings, Guid>("/notification", settings);
                }

                /// <summary>
                /// The handle goes in the query, not the path, in Guid's default hyphenated form,
                /// for example handle=xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.
                /// </summary>
                [HTTPSignature("DELETE", "/test", "/notification?handle={handle}")]
                public void RemoveEventListener(Guid handle)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    query.Add("handle", handle.ToString());

                    _repositoryTestMode.RESTClient.Delete("/notification", query);
                }

                /// <summary>
                /// Returns the server's list, deserialized as plain strings.
                /// </summary>
                [HTTPSignature("GET", "/test", "/log/facility")]
                public List<string> GetLogFacilities()
                {
                    return _repositoryTestMode.RESTClient.Get<List<string>>("/log/facility");
                }

                /// <summary>
                /// The facility is sent by its enum ToString text, which for a defined member is
                /// its name. The server's bool for that facility is returned.
                /// </summary>
                [HTTPSignature("GET", "/test", "/log?facility={facility}")]
                public bool LogIsActive(RepositoryTestModeLogFacility facility)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    query.Add("facility", facility.ToString());

                    return _repositoryTestMode.RESTClient.Get<bool>("/log", query);
                }

                [HTTPSignature("POST", "/test", "/log/activate?facility={facility}")]
                public void ActivateLog(RepositoryTestModeLogFacility facility)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    query.Add("facility", facility.ToString());

                    // The explicit type arguments pick the Post overload that takes a body and a
                    // query; the body itself is null.
                    _repositoryTestMode.RESTClient.Post<object, byte[]>("/log/activate", null, query, null, false);
                }

                /// <summary>
                /// Mirrors ActivateLog with the same null-body POST; only the path differs.
                /// </summary>
                [HTTPSignature("POST", "/test", "/log/deactivate?facility={facility}")]
                public void DeactivateLog(RepositoryTestModeLogFacility facility)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    query.Add("facility", facility.ToString());

                    _repositoryTestMode.RESTClient.Post<object, byte[]>("/log/deactivate", null, query, null, false);
                }

                /// <summary>
                /// bool.ToString gives "True" or "False" and is lowered, so enable goes out as
                /// "true" or "false". Both states use the same endpoint.
                /// </summary>
                [HTTPSignature("POST", "/test", "/log/traffic?enable={enable}")]
                public void EnableTrafficLog(bool enable)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    query.Add("enable", enable.ToString().ToLower());

                    _repositoryTestMode.RESTClient.Post<object, byte[]>("/log/traffic", null, query, null, false);
                }

                /// <summary>
                /// Sends a bare POST with neither body nor query.
                /// </summary>
                [HTTPSignature("POST", "/test", "/entitycache/reload")]
                public void ReloadEntityCache()
                {
                    _repositoryTestMode.RESTClient.Post<object, byte[]>("/entitycache/reload", null, null, null, false);
                }

                /// <summary>
                /// Unlike the optional arguments in Main, all three values are always added.
                /// entityType is added unchanged, and the two thresholds are non-nullable doubles.
                /// </summary>
                [HTTPSignature("POST", "/test", "/cleanAgent/start?entityType={entityType}&databaseCleaningThreshold={databaseCleaningThreshold}&inMemoryCleaningThreshold={inMemoryCleaningThreshold}")]
                public void HardDeleteOldRecords(string entityType, double databaseCleaningThreshold, double inMemoryCleaningThreshold)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    query.Add("entityType", entityType);
                    // Formatted with the invariant culture, so 0.5 is sent as "0.5" under any
                    // current culture.
                    query.Add("databaseCleaningThreshold", databaseCleaningThreshold.ToString(CultureInfo.InvariantCulture));
                    query.Add("inMemoryCleaningThreshold", inMemoryCleaningThreshold.ToString(CultureInfo.InvariantCulture));

                    _repositoryTestMode.RESTClient.Post<object, byte[]>("/cleanAgent/start", null, query, null, false);
                }

                /// <summary>
                /// Like ReloadEntityCache, this is a bodiless POST without a query, and nothing is
                /// returned.
                /// </summary>
                [HTTPSignature("POST", "/test", "/entity/cleanOrphans")]
                public void CleanOrphansForAll()
                {
                    _repositoryTestMode.RESTClient.Post<object, byte[]>("/entity/cleanOrphans", null, null, null, false);
                }
            }
        }
    }
}
