/*
 * Client wrappers for three scheduler REST services: a monitor, a master and a slave. Each outer
 * class builds one RESTClient bound to a fixed path prefix and port. It exposes groups of calls as
 * small sub-interface objects that keep a reference back to their owner and send every request
 * through the owner's RESTClient, so credentials and headers set on the owner apply to every
 * group. Routes are built by joining Guids and strings into the path, and query values travel to
 * Post in a dictionary. Each owner also collects cleanup actions in a concurrent bag, which
 * CleanUp hands over as a list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    /// <summary>
    /// Holds no state of its own; the nested Monitor, Master and Slave classes are public and are
    /// created directly, without an instance of Scheduler.
    /// </summary>
    public abstract class Scheduler
    {
        /// <summary>
        /// Protected and empty, so Scheduler can only be the base of a derived class; it does
        /// nothing to set up the nested clients.
        /// </summary>
        protected Scheduler()
        {
        }

        #region Scheduler Monitor

        /// <summary>
        /// Scheduler Monitor REST API Interface.
        /// </summary>
        public class Monitor : IRESTInterface
        {

            #region Private Properties

            /// <summary>
            /// Cleanup actions registered through AddDeleteAction; a ConcurrentBag lets several
            /// threads add at once, and it keeps no insertion order.
            /// </summary>
            private ConcurrentBag<Action> Deletes { get; set; }

            #endregion

            #region Public Properties

            /// <summary>
            /// REST client.
            /// </summary>
            public IRESTClient RESTClient { get; private set; }

            /// <summary>
            /// Last Response from the server, gets set if retrieved as Async.
            /// </summary>
            public RESTResponse LastResponse
            {
                // Read from the client on each access, so it reflects whatever the shared
                // RESTClient last stored, whichever sub-interface made that call.
                get { return RESTClient.LastResponse; }
            }

            /// <summary>
            /// Client UserDirectory to use for authentication.
            /// </summary>
            public string ClientUserDirectory
            {
                // Passes straight through to the client; nothing is cached here.
                get { return RESTClient.UserDirectory; }
                // Changing this alters the one shared client, so every later call from Metrics and
                // SlaveManager uses the new value.
                set { RESTClient.UserDirectory = value; }
            }

            /// <summary>
            /// Client UserId to use for authentication.
            /// </summary>
            public string ClientUserId
            {
                // Read through from the shared client, like ClientUserDirectory.
                get { return RESTClient.UserId; }
                // Takes effect for all sub-interfaces at once, since they hold no client of their
                // own.
                set { RESTClient.UserId = value; }
            }

            /// <summary>
            /// Client Headers.
            /// </summary>
            public IDictionary<string, string> ClientHeaders
            {
                // Returns the client's own dictionary, so adding a header here changes the headers
                // of every later request from this monitor.
                get { return RESTClient.Headers; }
            }

            #endregion

            #region Public Methods

            /// <summary>
            /// Cleanup, executes the registered delete actions.
            /// </summary>
            public void CleanUp()
            {
                // ToList takes a snapshot of the bag, so actions added while cleanup runs are not
                // in this pass; the bag is not emptied, so a second CleanUp passes the same
                // actions again.
                InterfaceSupport.ExecuteDeletes(Deletes.ToList());
            }

            /// <summary>
            /// Add an action to execute on CleanUp.
            /// </summary>
            /// <param name="action"></param>
            public void AddDeleteAction(Action action)
            {
                // The bag accepts a null action as well as duplicates; nothing is checked here.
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
            public Monitor(string hostName, string userDirectory = null, string userId = null)
            {
                // Unlike Master and Slave, the monitor client uses the "/monitor" prefix on port
                // 5252 and passes a sixth argument, false.
                RESTClient = new RESTClient(hostName, "/monitor", 5252, userDirectory, userId, false);
                // Must exist before AddDeleteAction or CleanUp is called, which the constructor
                // guarantees.
                Deletes = new ConcurrentBag<Action>();

                // The sub-interfaces only store this reference and read RESTClient when a call is
                // made, so their order relative to the client assignment above does not matter for
                // construction.
                Metrics = new MetricsInterface(this);
                SlaveManager = new SlaveManagerInterface(this);
            }

            #endregion

            #region Properties

            /// <summary>
            /// Set once in the constructor; the private setter keeps callers from swapping in
            /// another group.
            /// </summary>
            public MetricsInterface Metrics { get; private set; }
            /// <summary>
            /// Set once in the constructor, alongside Metrics, and bound to the same monitor.
            /// </summary>
            public SlaveManagerInterface SlaveManager { get; private set; }

            #endregion

            #region Sub Classes

            /// <summary>
            /// Groups the metrics call of the monitor service.
            /// </summary>
            public class MetricsInterface
            {
                #region Fields
                /// <summary>
                /// Owner whose RESTClient carries every request of this group.
                /// </summary>
                private readonly Monitor _schedulerMonitor;
                #endregion

                #region Constructors

                /// <summary>
                /// Stores the owner without checks; a null owner would only fail on the first call.
                /// </summary>
                public MetricsInterface(Monitor schedulerMonitor)
                {
                    // Kept by reference, so later credential changes on the owner reach this
                    // group.
                    _schedulerMonitor = schedulerMonitor;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Get all performance counters.
                /// </summary>
                /// <returns>SimplePerformanceCounter[].</returns>
                [HTTPSignature("GET", "/monitor", "/monitor/metrics")]
                public List<SimplePerformanceCounter> GetPerformanceCounters()
                {
                    // Sent as "/monitor/metrics" under the client's "/monitor" prefix, as the
                    // HTTPSignature attribute also records; the response body is read as a list of
                    // counters.
                    return _schedulerMonitor.RESTClient.Get<List<SimplePerformanceCounter>>("/monitor/metrics", null, null, true);
                }

                #endregion
            }

            /// <summary>
            /// Groups the slave-status calls that the monitor service answers.
            /// </summary>
            public class SlaveManagerInterface
            {
                #region Fields
                /// <summary>
                /// Owner monitor; both methods route through its client.
                /// </summary>
                private readonly Monitor _schedulerMonitor;
                #endregion

                #region Constructors

                /// <summary>
                /// Stores the owner only; no request is made here.
                /// </summary>
                public SlaveManagerInterface(Monitor schedulerMonitor)
                {
                    // Shared with the owner, not copied.
                    _schedulerMonitor = schedulerMonitor;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Get Connection Status for all Slaves.
                /// </summary>
                /// <returns>IEnumerable-ConnectionStatus.</returns>
                [HTTPSignature("GET", "/monitor", "/slaves")]
                public List<ConnectionStatus> GetStatus()
                {
                    // Asks for the connection status of each slave the monitor knows and reads the
                    // reply as a list.
                    return _schedulerMonitor.RESTClient.Get<List<ConnectionStatus>>("/slaves/", null, null, true);
                }

                /// <summary>
                /// Get current load for slaves for monitoring purposes.
                /// </summary>
                /// <returns>CurrentLoad.</returns>
                [HTTPSignature("GET", "/monitor", "/slaves/currentload")]
                public List<CurrentLoad> GetCurrentLoadForMonitoring()
                {
                    // Same shape as GetStatus, but returns one CurrentLoad entry per item in the
                    // reply.
                    return _schedulerMonitor.RESTClient.Get<List<CurrentLoad>>("/slaves/currentload", null, null, true);
                }

                #endregion
            }

            #endregion

        }

        #endregion

        #region Scheduler Master

        /// <summary>
        /// Scheduler Master REST API Interface.
        /// </summary>
        public class Master : IRESTInterface
        {

            #region Private Properties

            /// <summary>
            /// Cleanup actions for this master, kept separate from those of any Monitor or Slave
            /// object.
            /// </summary>
            private ConcurrentBag<Action> Deletes { get; set; }

            #endregion

            #region Public Properties

            /// <summary>
            /// REST client.
            /// </summary>
            public IRESTClient RESTClient { get; private set; }

            /// <summary>
            /// Last Response from the server, gets set if retrieved as Async.
            /// </summary>
            public RESTResponse LastResponse
            {
                // Fetched from the shared client each time it is read.
                get { return RESTClient.LastResponse; }
            }

            /// <summary>
            /// Client UserDirectory to use for authentication.
            /// </summary>
            public string ClientUserDirectory
            {
                // Pass-through to the single client used by all seven sub-interfaces.
                get { return RESTClient.UserDirectory; }
                // Affects every sub-interface of this master immediately.
                set { RESTClient.UserDirectory = value; }
            }

            /// <summary>
            /// Client UserId to use for authentication.
            /// </summary>
            public string ClientUserId
            {
                // Pass-through, like ClientUserDirectory.
                get { return RESTClient.UserId; }
                // Applies to later requests from every group of this master.
                set { RESTClient.UserId = value; }
            }

            /// <summary>
            /// Client Headers.
            /// </summary>
            public IDictionary<string, string> ClientHeaders
            {
                // The live header dictionary of the client; edits here apply to all later
                // requests.
                get { return RESTClient.Headers; }
            }

            #endregion

            #region Public Methods

            /// <summary>
            /// Cleanup, executes the registered delete actions.
            /// </summary>
            public void CleanUp()
            {
                // Hands a snapshot of the bag over; the bag keeps its contents afterwards.
                InterfaceSupport.ExecuteDeletes(Deletes.ToList());
            }

            /// <summary>
            /// Add an action to execute on CleanUp.
            /// </summary>
            /// <param name="action"></param>
            public void AddDeleteAction(Action action)
            {
                // No null or duplicate check; whatever is added is part of every later snapshot.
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
            public Master(string hostName, string userDirectory = null, string userId = null)
            {
                // The master uses the "/qss" prefix on port 5050; the slave uses the same prefix
                // on port 5151, so identical relative routes such as "/alive/" reach different
                // services.
                RESTClient = new RESTClient(hostName, "/qss", 5050, userDirectory, userId);
                // Created before any sub-interface, so AddDeleteAction works as soon as the
                // constructor returns.
                Deletes = new ConcurrentBag<Action>();

                // Each group below receives this master and reaches the server only through its
                // RESTClient.
                About = new AboutInterface(this);
                MasterAlive = new MasterAliveInterface(this);
                MasterExecution = new MasterExecutionInterface(this);
                MasterHealthCheck = new MasterHealthCheckInterface(this);
                MasterNotifier = new MasterNotifierInterface(this);
                MasterTask = new MasterTaskInterface(this);
                Slave = new SlaveInterface(this);
            }

            #endregion

            #region Properties

            /// <summary>
            /// Each property is assigned once in the constructor and never replaced.
            /// </summary>
            public AboutInterface About { get; private set; }
            /// <summary>
            /// Set once, like About.
            /// </summary>
            public MasterAliveInterface MasterAlive { get; private set; }
            /// <summary>
            /// Set once, like About.
            /// </summary>
            public MasterExecutionInterface MasterExecution { get; private set; }
            /// <summary>
            /// Set once, like About.
            /// </summary>
            public MasterHealthCheckInterface MasterHealthCheck { get; private set; }
            /// <summary>
            /// Set once, like About.
            /// </summary>
            public MasterNotifierInterface MasterNotifier { get; private set; }
            /// <summary>
            /// Set once, like About.
            /// </summary>
            public MasterTaskInterface MasterTask { get; private set; }
            /// <summary>
            /// Set once, like About.
            /// </summary>
            public SlaveInterface Slave { get; private set; }

            #endregion

            #region Sub Classes

            /// <summary>
            /// Groups the calls that list and fetch the master's API description documents.
            /// </summary>
            public class AboutInterface
            {
                #region Fields
                /// <summary>
                /// Owner master whose client makes these requests.
                /// </summary>
                private readonly Master _schedulerMaster;
                #endregion

                #region Constructors

                /// <summary>
                /// Only stores the owner.
                /// </summary>
                public AboutInterface(Master schedulerMaster)
                {
                    // Held by reference, so it shares the owner's headers and credentials.
                    _schedulerMaster = schedulerMaster;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Get list of msved open APIs.
                /// </summary>
                /// <returns>Get list of msved open APIs.</returns>
                [HTTPSignature("GET", "/qss", "/about/openapi")]
                public List<string> GetInterfaces()
                {
                    // Reads the reply as a list of interface names, which can be passed to
                    // GetOpenApiSpec.
                    return _schedulerMaster.RESTClient.Get<List<string>>("/about/openapi", null, null, true);
                }

                /// <summary>
                /// Get the openapi specification document for specified interface name.
                /// </summary>
                /// <param name="interfaceName"></param>
                /// <returns>Open API interace definition as a JSON object.</returns>
                [HTTPSignature("GET", "/qss", "/about/openapi/{interfaceName}")]
                public object GetOpenApiSpec(string interfaceName)
                {
                    // The name is appended as given; for "tasks" the route is
                    // "/about/openapi/tasks", and the reply is read as dynamic and returned typed
                    // as object.
                    return _schedulerMaster.RESTClient.Get<dynamic>("/about/openapi/" + interfaceName, null, null, true);
                }

                #endregion
            }

            /// <summary>
            /// Groups the master's liveness call.
            /// </summary>
            public class MasterAliveInterface
            {
                #region Fields
                /// <summary>
                /// Owner master.
                /// </summary>
                private readonly Master _schedulerMaster;
                #endregion

                #region Constructors

                /// <summary>
                /// Only stores the owner.
                /// </summary>
                public MasterAliveInterface(Master schedulerMaster)
                {
                    // Shared reference, not a copy.
                    _schedulerMaster = schedulerMaster;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Call to check whether Master is alive.
                /// </summary>
                /// <returns>Time now for calling Slave.</returns>
                [HTTPSignature("GET", "/qss", "/alive")]
                public AliveMessage Get()
                {
                    // Sends a GET to the alive route and reads the reply as an AliveMessage.
                    return _schedulerMaster.RESTClient.Get<AliveMessage>("/alive/", null, null, true);
                }

                #endregion
            }

            /// <summary>
            /// Groups the calls that report the progress and outcome of a task execution to the
            /// master.
            /// </summary>
            public class MasterExecutionInterface
            {
                #region Fields
                /// <summary>
                /// Owner master used by every call in this group.
                /// </summary>
                private readonly Master _schedulerMaster;
                #endregion

                #region Constructors

                /// <summary>
                /// Only stores the owner.
                /// </summary>
                public MasterExecutionInterface(Master schedulerMaster)
                {
                    // Shared reference to the owner.
                    _schedulerMaster = schedulerMaster;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Inform task execution was successfully completed.
                /// </summary>
                /// <param name="id">TaskId.</param>
                /// <param name="executionid">ExecutionId.</param>
                [HTTPSignature("POST", "/qss", "/execution/{id}/{executionid}/completed")]
                public void TaskExecutionCompleted(Guid id, Guid executionid)
                {
                    // Guids join the path in their default hyphenated form, giving
                    // "/execution/{id}/{executionid}/completed"; the body is null, typed as
                    // object.
                    _schedulerMaster.RESTClient.Post<object>("/execution/" + id + "/" + executionid + "/completed", null);
                }

                /// <summary>
                /// Inform task execution failed.
                /// </summary>
                /// <param name="id">TaskId.</param>
                /// <param name="executionid">ExecutionId.</param>
                [HTTPSignature("POST", "/qss", "/execution/{id}/{executionid}/failed")]
                public void TaskExecutionFailed(Guid id, Guid executionid)
                {
                    // Same route shape as TaskExecutionCompleted, ending in "/failed", with a null
                    // body.
                    _schedulerMaster.RESTClient.Post<object>("/execution/" + id + "/" + executionid + "/failed", null);
                }

                /// <summary>
                /// Inform master with a message.
                /// </summary>
                /// <param name="message">Message as JSON string.</param>
                /// <param name="id">TaskId.</param>
                /// <param name="executionid">ExecutionId.</param>
                [HTTPSignature("POST", "/qss", "/execution/{id}/{executionid}/message")]
                public void TaskExecutionMessage(String message, Guid id, Guid executionid)
                {
                    // The message string is the request body; the type argument is inferred as
                    // string, unlike the object-typed null bodies above.
                    _schedulerMaster.RESTClient.Post("/execution/" + id + "/" + executionid + "/message", message);
                }

                /// <summary>
                /// Inform master with a message about state related to task typically Reloading / Error etc.
                /// </summary>
                /// <param name="message">Message as JSON string.</param>
                /// <param name="taskid">TaskId.</param>
                /// <param name="executionid">ExecutionId.</param>
                /// <param name="newstate">New State.</param>
                [HTTPSignature("POST", "/qss", "/execution/{taskid}/{executionid}/statuschange?newstate={newstate}")]
                public void TaskExecutionStateChange(String message, Guid taskid, Guid executionid, Int32 newstate)
                {
                    // A fresh dictionary per call, so the single Add below can never meet an
                    // existing key.
                    IDictionary<string,string> parametersToAppend = new Dictionary<string, string>();
                    // The integer becomes its decimal text, for example 3 becomes "3".
                    parametersToAppend.Add("newstate", newstate.ToString());

                    // The path carries no query; newstate reaches Post in the dictionary, which
                    // the HTTPSignature attribute shows as the "?newstate=" query parameter.
                    _schedulerMaster.RESTClient.Post("/execution/" + taskid + "/" + executionid + "/statuschange", message, parametersToAppend);
                    
                }

                /// <summary>
                /// ScriptLog Archived.
                /// </summary>
                /// <param name="filereferenceid">FileReferenceId.</param>
                /// <param name="taskid">TaskId.</param>
                /// <param name="executionid">ExecutionId.</param>
                [HTTPSignature("POST", "/qss", "/execution/{taskid}/{executionid}/scriptlog/archived")]
                public void ScriptLogArchived(Guid filereferenceid, Guid taskid, Guid executionid)
                {
                    // The file reference Guid is the request body, while the task and execution
                    // Guids form the path.
                    _schedulerMaster.RESTClient.Post("/execution/" + taskid + "/" + executionid + "/scriptlog/archived", filereferenceid);
                }

                #endregion
            }

            /// <summary>
            /// Groups the master's health call.
            /// </summary>
            public class MasterHealthCheckInterface
            {
                #region Fields
                /// <summary>
                /// Owner master.
                /// </summary>
                private readonly Master _schedulerMaster;
                #endregion

                #region Constructors

                /// <summary>
                /// Only stores the owner.
                /// </summary>
                public MasterHealthCheckInterface(Master schedulerMaster)
                {
                    // Shared reference to the owner.
                    _schedulerMaster = schedulerMaster;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Perform a health check (live readyness).
                /// </summary>
                /// <returns>OK or exception message.</returns>
                [HTTPSignature("GET", "/qss", "/health")]
                public string HealthCheck()
                {
                    // The reply is read as a plain string.
                    return _schedulerMaster.RESTClient.Get<string>("/health/", null, null, true);
                }

                #endregion
            }

            /// <summary>
            /// Groups the call that forwards external change notifications to the master.
            /// </summary>
            public class MasterNotifierInterface
            {
                #region Fields
                /// <summary>
                /// Owner master.
                /// </summary>
                private readonly Master _schedulerMaster;
                #endregion

                #region Constructors

                /// <summary>
                /// Only stores the owner.
                /// </summary>
                public MasterNotifierInterface(Master schedulerMaster)
                {
                    // Shared reference to the owner.
                    _schedulerMaster = schedulerMaster;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Generic method to receive external notifications.
                /// </summary>
                /// <param name="changeInfos">ExternalChangeInfo[].</param>
                [HTTPSignature("POST", "/qss", "/notifier/notified")]
                public void GetNotification(List<ExternalChangeInfo> changeInfos)
                {
                    // Despite its name, this method posts the given list to the master as the body
                    // and returns nothing.
                    _schedulerMaster.RESTClient.Post("/notifier/notified", changeInfos);
                }

                #endregion
            }

            /// <summary>
            /// Groups the calls that start and stop tasks on the master.
            /// </summary>
            public class MasterTaskInterface
            {
                #region Fields
                /// <summary>
                /// Owner master used by all three calls.
                /// </summary>
                private readonly Master _schedulerMaster;
                #endregion

                #region Constructors

                /// <summary>
                /// Only stores the owner.
                /// </summary>
                public MasterTaskInterface(Master schedulerMaster)
                {
                    // Shared reference to the owner.
                    _schedulerMaster = schedulerMaster;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Start task execution async.
                /// </summary>
                /// <param name="id">TaskId.</param>
                /// <param name="userinfo">User Info JSON Object.</param>
                [HTTPSignature("POST", "/qss", "/task/{id}/start?userinfo={userinfo}")]
                public void StartAsync(Guid id, string userinfo)
                {
                    // The user info goes to Post in a dictionary; the HTTPSignature attribute
                    // shows it as the "?userinfo=" query parameter.
                    IDictionary<string, string> parametersToAppend = new Dictionary<string, string>();
                    // Added even when userinfo is null; Dictionary permits null values.
                    parametersToAppend.Add("userinfo", userinfo);

                    // Posts a null body to "/task/{id}/start" and reads no result, unlike Start,
                    // which waits for an execution id.
                    _schedulerMaster.RESTClient.Post<object>("/task/" + id + "/start", null, parametersToAppend);
                }

                /// <summary>
                /// Start task execution.
                /// </summary>
                /// <param name="id">TaskId.</param>
                /// <param name="userinfo">User Info JSON Object.</param>
                /// <returns>ExecutionId of the started task.</returns>
                [HTTPSignature("POST", "/qss", "/task/{id}/start/synchronous?userinfo={userinfo}")]
                public Guid Start(Guid id, string userinfo)
                {
                    // Same userinfo handling as StartAsync.
                    IDictionary<string, string> parametersToAppend = new Dictionary<string, string>();
                    // One key in a new dictionary, so Add cannot hit a duplicate.
                    parametersToAppend.Add("userinfo", userinfo);

                    // Uses the two-type Post overload: a null dynamic body goes out and the reply
                    // is read as the Guid of the new execution.
                    return _schedulerMaster.RESTClient.Post<dynamic, Guid>("/task/" + id + "/start/synchronous", null, parametersToAppend);
                }

                /// <summary>
                /// Stop task execution.
                /// </summary>
                /// <param name="id">TaskId.</param>
                /// <param name="userinfo">User Info JSON Object.</param>
                [HTTPSignature("POST", "/qss", "/task/{id}/stop?userinfo={userinfo}")]
                public void Stop(Guid id, string userinfo)
                {
                    // Same userinfo handling as the start calls.
                    IDictionary<string, string> parametersToAppend = new Dictionary<string, string>();
                    // One key in a new dictionary.
                    parametersToAppend.Add("userinfo", userinfo);

                    // Posts a null body to "/task/{id}/stop"; nothing is returned.
                    _schedulerMaster.RESTClient.Post<object>("/task/" + id + "/stop", null, parametersToAppend);
                }

                #endregion
            }

            /// <summary>
            /// Groups the call a slave uses to report itself alive to the master.
            /// </summary>
            public class SlaveInterface
            {
                #region Fields
                /// <summary>
                /// Owner master.
                /// </summary>
                private readonly Master _schedulerMaster;
                #endregion

                #region Constructors

                /// <summary>
                /// Only stores the owner.
                /// </summary>
                public SlaveInterface(Master schedulerMaster)
                {
                    // Shared reference to the owner.
                    _schedulerMaster = schedulerMaster;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Inform the Master that the Slave instance is alive (new registration currentLoad <=  100%) 
                /// with Master load value.
                /// </summary>
                /// <param name="load"></param>
                /// <param name="id"></param>
                [HTTPSignature("POST", "/qss", "/slaves/{id}/alive")]
                public void Alive(int load, Guid id)
                {
                    // The load integer is the whole request body and is posted as given; nothing
                    // here checks its range.
                    _schedulerMaster.RESTClient.Post("/slaves/" + id + "/alive", load);
                }

                #endregion
            }

            #endregion

        }

        #endregion

        #region Scheduler Slave

        /// <summary>
        /// Scheduler Slave REST API Interface.
        /// </summary>
        public class Slave : IRESTInterface
        {

            #region Private Properties

            /// <summary>
            /// Cleanup actions for this slave object only.
            /// </summary>
            private ConcurrentBag<Action> Deletes { get; set; }

            #endregion

            #region Public Properties

            /// <summary>
            /// REST client.
            /// </summary>
            public IRESTClient RESTClient { get; private set; }

            /// <summary>
            /// Last Response from the server, gets set if retrieved as Async.
            /// </summary>
            public RESTResponse LastResponse
            {
                // Read from the shared client on each access.
                get { return RESTClient.LastResponse; }
            }

            /// <summary>
            /// Client UserDirectory to use for authentication.
            /// </summary>
            public string ClientUserDirectory
            {
                // Pass-through to the client shared by the five slave groups.
                get { return RESTClient.UserDirectory; }
                // Affects every slave group at once.
                set { RESTClient.UserDirectory = value; }
            }

            /// <summary>
            /// Client UserId to use for authentication.
            /// </summary>
            public string ClientUserId
            {
                // Pass-through, like ClientUserDirectory.
                get { return RESTClient.UserId; }
                // Applies to later requests from every slave group.
                set { RESTClient.UserId = value; }
            }

            /// <summary>
            /// Client Headers.
            /// </summary>
            public IDictionary<string, string> ClientHeaders
            {
                // The client's live header dictionary.
                get { return RESTClient.Headers; }
            }

            #endregion

            #region Public Methods

            /// <summary>
            /// Cleanup, executes the registered delete actions.
            /// </summary>
            public void CleanUp()
            {
                // Snapshot of the bag; the actions stay registered afterwards.
                InterfaceSupport.ExecuteDeletes(Deletes.ToList());
            }

            /// <summary>
            /// Add an action to execute on CleanUp.
            /// </summary>
            /// <param name="action"></param>
            public void AddDeleteAction(Action action)
            {
                // Adds without any check.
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
            public Slave(string hostName, string userDirectory = null, string userId = null)
            {
                // Same "/qss" prefix as Master, on port 5151, and no sixth argument.
                RESTClient = new RESTClient(hostName, "/qss", 5151, userDirectory, userId);
                // Ready before any caller can register actions.
                Deletes = new ConcurrentBag<Action>();

                // Each slave group keeps this slave and uses its client for every call.
                LoadBalancing = new LoadBalancingInterface(this);
                SlaveAlive = new SlaveAliveInterface(this);
                SlaveExecution = new SlaveExecutionInterface(this);
                SlaveNotifier = new SlaveNotifierInterface(this);
                SlaveVerification = new SlaveVerificationInterface(this);
            }

            #endregion

            #region Properties

            /// <summary>
            /// Each is assigned once in the constructor.
            /// </summary>
            public LoadBalancingInterface LoadBalancing { get; private set; }
            /// <summary>
            /// Set once, like LoadBalancing.
            /// </summary>
            public SlaveAliveInterface SlaveAlive { get; private set; }
            /// <summary>
            /// Set once, like LoadBalancing.
            /// </summary>
            public SlaveExecutionInterface SlaveExecution { get; private set; }
            /// <summary>
            /// Set once, like LoadBalancing.
            /// </summary>
            public SlaveNotifierInterface SlaveNotifier { get; private set; }
            /// <summary>
            /// Set once, like LoadBalancing.
            /// </summary>
            public SlaveVerificationInterface SlaveVerification { get; private set; }

            #endregion

            #region Sub Classes

            /// <summary>
            /// Groups the slave's load query.
            /// </summary>
            public class LoadBalancingInterface
            {
                #region Fields
                /// <summary>
                /// Owner slave.
                /// </summary>
                private readonly Slave _schedulerSlave;
                #endregion

                #region Constructors

                /// <summary>
                /// Only stores the owner.
                /// </summary>
                public LoadBalancingInterface(Slave schedulerSlave)
                {
                    // Shared reference to the owner.
                    _schedulerSlave = schedulerSlave;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Get the slaves current total load, combined value of Active Executions and "ExecutingTasks" load.
                /// </summary>
                /// <returns>CurrentLoad.</returns>
                [HTTPSignature("GET", "/qss", "/loadbalancing/currentLoad")]
                public CurrentLoad GetCurrentLoad()
                {
                    // Returns a single CurrentLoad, while the monitor's
                    // GetCurrentLoadForMonitoring returns a list of them.
                    return _schedulerSlave.RESTClient.Get<CurrentLoad>("/loadbalancing/currentLoad", null, null, true);
                }

                #endregion
            }

            /// <summary>
            /// Groups the slave's liveness call.
            /// </summary>
            public class SlaveAliveInterface
            {
                #region Fields
                /// <summary>
                /// Owner slave.
                /// </summary>
                private readonly Slave _schedulerSlave;
                #endregion

                #region Constructors

                /// <summary>
                /// Only stores the owner.
                /// </summary>
                public SlaveAliveInterface(Slave schedulerSlave)
                {
                    // Shared reference to the owner.
                    _schedulerSlave = schedulerSlave;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Call to check whether Slave is alive.
                /// </summary>
                /// <returns>Time now for calling Master.</returns>
                [HTTPSignature("GET", "/qss", "/alive")]
                public AliveMessage Get()
                {
                    // Same relative route as the master's alive call, but it reaches the slave
                    // because this client targets port 5151.
                    return _schedulerSlave.RESTClient.Get<AliveMessage>("/alive/", null, null, true);
                }

                #endregion
            }

            /// <summary>
            /// Groups the calls that start, stop and list executions on the slave.
            /// </summary>
            public class SlaveExecutionInterface
            {
                #region Fields
                /// <summary>
                /// Owner slave used by all four calls.
                /// </summary>
                private readonly Slave _schedulerSlave;
                #endregion

                #region Constructors

                /// <summary>
                /// Only stores the owner.
                /// </summary>
                public SlaveExecutionInterface(Slave schedulerSlave)
                {
                    // Shared reference to the owner.
                    _schedulerSlave = schedulerSlave;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Start task execution.
                /// </summary>
                /// <param name="id">TaskId.</param>
                /// <param name="executionid">ExecutionId.</param>
                /// <param name="userinfo">User Info JSON Object.</param>
                [HTTPSignature("POST", "/qss", "/execution/{id}/start/{executionid}?userinfo={userinfo}")]
                public void StartTask(Guid id, Guid executionid, string userinfo)
                {
                    // Userinfo goes to Post in a dictionary, shown by the HTTPSignature attribute
                    // as the "?userinfo=" query parameter.
                    IDictionary<string, string> parametersToAppend = new Dictionary<string, string>();
                    // One key in a new dictionary, so Add cannot hit a duplicate.
                    parametersToAppend.Add("userinfo", userinfo);

                    // Unlike the master's start, the caller supplies the execution id, and it sits
                    // after "/start/" in the path.
                    _schedulerSlave.RESTClient.Post<object>("/execution/" + id + "/start/" + executionid, null, parametersToAppend);
                }

                /// <summary>
                /// Stop task execution.
                /// </summary>
                /// <param name="id">TaskId.</param>
                /// <param name="executionid">ExecutionId.</param>
                /// <param name="userinfo">User Info JSON Object.</param>
                [HTTPSignature("POST", "/qss", "/execution/{id}/stop/{executionid}?userinfo={userinfo}")]
                public void StopTask(Guid id, Guid executionid, string userinfo)
                {
                    // Same userinfo handling as StartTask.
                    IDictionary<string, string> parametersToAppend = new Dictionary<string, string>();
                    // One key in a new dictionary.
                    parametersToAppend.Add("userinfo", userinfo);

                    // Mirrors StartTask with "/stop/" in the path and a null body.
                    _schedulerSlave.RESTClient.Post<object>("/execution/" + id + "/stop/" + executionid, null, parametersToAppend);
                }

                /// <summary>
                /// List totally executing tasks.
                /// </summary>
                /// <returns>An Array of ids for occupied tasks</returns>
                [HTTPSignature("GET", "/qss", "/execution/executingtasks")]
                public List<Guid> ExecutingTasks()
                {
                    // Reads the reply as a list of task Guids.
                    return _schedulerSlave.RESTClient.Get<List<Guid>>("/execution/executingtasks", null, null, true);
                }

                /// <summary>
                /// List totally active executions.
                /// </summary>
                /// <returns>An array of ids for occupied task executions.</returns>
                [HTTPSignature("GET", "/qss", "/execution/activeexecutions")]
                public List<Guid> ActiveExecutions()
                {
                    // Same as ExecutingTasks but lists execution Guids, which StopTask and
                    // ExecutionIsActive take.
                    return _schedulerSlave.RESTClient.Get<List<Guid>>("/execution/activeexecutions", null, null, true);
                }

                #endregion
            }

            /// <summary>
            /// Groups the notification call on the slave, with the same route as the master's.
            /// </summary>
            public class SlaveNotifierInterface
            {
                #region Fields
                /// <summary>
                /// Owner slave.
                /// </summary>
                private readonly Slave _schedulerSlave;
                #endregion

                #region Constructors

                /// <summary>
                /// Only stores the owner.
                /// </summary>
                public SlaveNotifierInterface(Slave schedulerSlave)
                {
                    // Shared reference to the owner.
                    _schedulerSlave = schedulerSlave;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Generic method to receive external notifications.
                /// </summary>
                /// <param name="changeInfos">ExternalChangeInfo[].</param>
                [HTTPSignature("POST", "/qss", "/notifier/notified")]
                public void GetNotification(List<ExternalChangeInfo> changeInfos)
                {
                    // Posts the list to the slave as the body; despite the name, nothing is
                    // returned.
                    _schedulerSlave.RESTClient.Post("/notifier/notified", changeInfos);
                }

                #endregion
            }

            /// <summary>
            /// Groups the checks on whether a task or execution may run or is running.
            /// </summary>
            public class SlaveVerificationInterface
            {
                #region Fields
                /// <summary>
                /// Owner slave used by all three checks.
                /// </summary>
                private readonly Slave _schedulerSlave;
                #endregion

                #region Constructors

                /// <summary>
                /// Only stores the owner.
                /// </summary>
                public SlaveVerificationInterface(Slave schedulerSlave)
                {
                    // Shared reference to the owner.
                    _schedulerSlave = schedulerSlave;
                }

                #endregion

                #region Methods

                /// <summary>
                /// Can execute verification.
                /// </summary>
                /// <param name="taskid">TaskId.</param>
                /// <returns>TaskVerificationResponse.</returns>
                [HTTPSignature("GET", "/qss", "/verification/task/{taskid}/canexecute")]
                public TaskVerificationResponse CanExecuteTask(Guid taskid)
                {
                    // The task Guid is placed between "/verification/task/" and "/canexecute", and
                    // the reply is read as a TaskVerificationResponse.
                    return _schedulerSlave.RESTClient.Get<TaskVerificationResponse>("/verification/task/" + taskid +
                                                                                    "/canexecute", null, null, true);
                }

                /// <summary>
                /// Checks if the task is executing - implemented as blocking REST call.
                /// </summary>
                /// <param name="taskid">TaskId.</param>
                /// <returns>true if the task is executing, false otherwise.</returns>
                [HTTPSignature("GET", "/qss", "/verification/task/{taskid}/isexecuting")]
                public bool IsExecutingTask(Guid taskid)
                {
                    // The reply body is read directly as a bool.
                    return _schedulerSlave.RESTClient.Get<bool>("/verification/task/" + taskid + "/isexecuting", null,
                        null, true);
                }

                /// <summary>
                /// Checks if the execution is active.
                /// </summary>
                /// <param name="executionid">ExecutionId.</param>
                /// <returns>true if the execution is running, false otherwise.</returns>
                [HTTPSignature("GET", "/qss", "/verification/execution/{executionid}/isactive")]
                public bool ExecutionIsActive(Guid executionid)
                {
                    // Takes an execution Guid, not a task Guid, and reads the reply as a bool.
                    return _schedulerSlave.RESTClient.Get<bool>("/verification/execution/" + executionid + "/isactive",
                        null, null, true);
                }

                #endregion
            }

            #endregion

        }

        #endregion

    }
}
