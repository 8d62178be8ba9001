// Part of the Garvovex Sense services stand-in (the real services are host programs that cannot be
// had): the routes of the repository (QRS, generic over every entity type), proxy (QPS), scheduler
// (QSS and its monitor), configuration, setup, status, SSL ping, test-mode, migration and unlock
// services, the engine's JSON-RPC websocket and health check, and each service's debug switches.
// What they answer was stored or is computed from the requests; licences are always refused.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Garvovex.Sense.Stubs
{
    public class Services
    {
        /// <summary>The root paths each port serves; 4747 is the engine's websocket and health check.</summary>
        public static readonly Dictionary<int, string[]> Roots = new Dictionary<int, string[]>
        {
            [4242] = new[] { "qrs", "ssl", "configuration" },
            [4243] = new[] { "qps" },
            [443] = new[] { "qps" },
            [4444] = new[] { "setup", "status" },
            [5050] = new[] { "qss" },
            [5151] = new[] { "qss" },
            [5252] = new[] { "monitor" },
            [4240] = new[] { "test" },
            [4245] = new[] { "test" },
            [4545] = new[] { "migrate" },
            [9191] = new[] { "unlock" },
            [4747] = new[] { "health" }
        };

        private const int Started = 2, Aborted = 6, FinishedSuccess = 7, FinishedFail = 8;
        private static readonly string[] Keywords = { "full", "count", "many", "table", "previewcreateprivilege" };
        private static readonly string Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        private static readonly string ExportFolder = Path.Combine(Path.GetTempPath(), "Exported Certificates");
        private static readonly string ImportFolder = Path.Combine(Path.GetTempPath(), "Imported Apps");
        private static readonly string[] TaskTypes = { "reloadtask", "externalprogramtask", "usersynctask" };
        private static readonly string[] NodeServices = { "repositoryservice", "proxyservice", "schedulerservice", "engineservice", "printingservice" };

        // The engine's names ("engineName=name", or the same name) of apps, app objects and internals, and data connections.
        private const string EngineApp = "qID=id qName=name modifiedDate published publishTime description qLastReloadTime=lastReloadTime qFileSize=fileSize qOwner=owner";
        private const string EngineObject = "qID=id qEngineObjectID=engineObjectId qContentHash=contentHash qAttributes=attributes title=name description qType=objectType "
            + "qEngineObjectType=engineObjectType modifiedDate published publishTime approved owner qSize=size sourceObject draftObject qAppObjectBlobId=appObjectBlobId";
        private const string EngineConnection = "qID=id qName=name qConnectStatement=connectionstring qType=type qUsername=username qPassword=password qLogOn=logOn "
            + "qArchitecture=architecture modifiedDate qEngineObjectID=engineObjectId";

        private delegate Response Handler(Request request, string[] args);

        private readonly Dictionary<string, List<Tuple<string, string[], Handler>>> _routes = new Dictionary<string, List<Tuple<string, string[], Handler>>>();
        private readonly Store _store = new Store();
        private readonly Notifications _notifications;
        private readonly string _host = Dns.GetHostName();
        private readonly DateTime _start = DateTime.UtcNow;
        private readonly Dictionary<Guid, byte[]> _appFiles = new Dictionary<Guid, byte[]>();
        private readonly Dictionary<Guid, Guid> _exportTokens = new Dictionary<Guid, Guid>();
        private readonly Dictionary<string, byte[]> _contentFiles = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<Guid, Tuple<string, Guid>> _executions = new Dictionary<Guid, Tuple<string, Guid>>();
        private readonly Dictionary<Guid, byte[]> _downloads = new Dictionary<Guid, byte[]>();
        private readonly Dictionary<string, JObject> _sessions = new Dictionary<string, JObject>();
        private readonly Dictionary<string, JObject> _tickets = new Dictionary<string, JObject>();
        private readonly Dictionary<Guid, JObject> _testListeners = new Dictionary<Guid, JObject>();
        private readonly Dictionary<int, HashSet<string>> _logFacilities = new Dictionary<int, HashSet<string>>();
        private readonly object _gate = new object();
        private Guid _nodeId;
        private bool _proxyRestarted;
        private string _unlockPassword;
        private long _requests;
        private readonly Dictionary<int, JArray> _debug = new Dictionary<int, JArray>();

        public Services()
        {
            _notifications = new Notifications(_store, () => _nodeId);
            _store.Changed += OnChanged;
            Seed();
            _store.Snapshot();
            Repository();
            Proxy();
            Scheduler();
            Others();
        }

        public Response Handle(Request request)
        {
            System.Threading.Interlocked.Increment(ref _requests);
            var segments = request.Path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (segments.Length == 1 && segments[0].Equals("debug", StringComparison.OrdinalIgnoreCase) && Roots.ContainsKey(request.Port))
                return Debug(request);
            if (segments.Length == 0 || !Roots.TryGetValue(request.Port, out var roots) || !roots.Contains(segments[0].ToLowerInvariant()))
                return null;
            var root = segments[0].ToLowerInvariant();
            var rest = segments.Skip(1).ToArray();
            var method = request.Method == "HEAD" ? "GET" : request.Method;
            foreach (var route in _routes.TryGetValue(root, out var routes) ? routes : new List<Tuple<string, string[], Handler>>())
            {
                var args = Match(route.Item1, route.Item2, method, rest);
                var response = args == null ? null : route.Item3(request, args);
                if (response != null)
                    return response;
            }
            return root == "qrs" ? Entities(request, method, rest) : null;
        }

        /// <summary>The engine: JSON-RPC over the websocket, for services only; a user, or a caller that names none, gets no licence.</summary>
        public void Engine(WebSocket socket)
        {
            var user = socket.Request.User;
            if (user == null || !user.StartsWith("INTERNAL\\", StringComparison.OrdinalIgnoreCase))
            {
                socket.Send(new JObject { ["jsonrpc"] = "2.0", ["method"] = "OnLicenseAccessDenied", ["params"] = new JObject { ["user"] = user, ["message"] = "No license is available for " + (user ?? "a caller that names no user") } }
                    .ToString(Newtonsoft.Json.Formatting.None));
                return;
            }
            for (var text = socket.Receive(); text != null; text = socket.Receive())
            {
                var call = Json.Parse(text) as JObject ?? new JObject();
                var method = (string)call["method"];
                var reply = new JObject { ["jsonrpc"] = "2.0", ["id"] = call["id"] };
                // Only these three version calls are answered, each with this program's three-part
                // assembly version. Every other method gets -32601, JSON-RPC 2.0's code for a
                // method that does not exist.
                if (method == "QvVersion" || method == "ProductVersion" || method == "EngineVersion")
                    reply["result"] = new JObject { ["qReturn"] = Version };
                else
                    reply["error"] = new JObject { ["code"] = -32601, ["parameter"] = method, ["message"] = "Method not found" };
                socket.Send(reply.ToString(Newtonsoft.Json.Formatting.None));
            }
        }

        private void On(string roots, string method, string pattern, Handler handler)
        {
            foreach (var root in roots.Split(' '))
            {
                if (!_routes.ContainsKey(root))
                    _routes[root] = new List<Tuple<string, string[], Handler>>();
                _routes[root].Add(Tuple.Create(method, pattern.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries), handler));
            }
        }

        /// <summary>The values of the pattern's {} segments (and of a final *), or null.</summary>
        private static string[] Match(string method, string[] pattern, string requestMethod, string[] path)
        {
            if (method != requestMethod)
                return null;
            var rest = pattern.Length > 0 && pattern[pattern.Length - 1] == "*";
            var fixedLength = rest ? pattern.Length - 1 : pattern.Length;
            if (path.Length < fixedLength || (!rest && path.Length != fixedLength) || (rest && path.Length == fixedLength))
                return null;
            var args = new List<string>();
            for (var i = 0; i < fixedLength; i++)
            {
                if (pattern[i] == "{}")
                    args.Add(path[i]);
                else if (!pattern[i].Equals(path[i], StringComparison.OrdinalIgnoreCase))
                    return null;
            }
            if (rest)
                args.Add(string.Join("/", path.Skip(fixedLength)));
            return args.ToArray();
        }

        private static Guid Id(string text, string schemaPath)
        {
            if (!Guid.TryParse(text, out var id))
                throw new ServiceException(400, schemaPath, "'" + text + "' is not an id");
            return id;
        }

        private static string UserOf(Request request) => request.User ?? "INTERNAL\\sa_api";

        private static bool IsTask(string typePath) => typePath.EndsWith("task", StringComparison.OrdinalIgnoreCase);

        private static Response Refuse(string schemaPath) =>
            Response.Error(400, schemaPath, "The license could not be verified: no license is available on this site");

        private JObject Node => _store.Get("servernodeconfiguration", _nodeId);

        private JObject NodeReference => Reference(Node);

        private static JObject Reference(JObject node) => new JObject { ["id"] = node["id"], ["name"] = node["name"], ["hostName"] = node["hostName"] };

        /// <summary>A single-node site: its central node and the services this program stands in for.</summary>
        private void Seed()
        {
            const string system = "INTERNAL\\sa_repository";
            var node = _store.Add("servernodeconfiguration", new JObject
            {
                ["name"] = "Central", ["hostName"] = _host, ["isCentral"] = true, ["nodePurpose"] = 0,
                ["engineEnabled"] = true, ["proxyEnabled"] = true, ["schedulerEnabled"] = true, ["printingEnabled"] = true
            }, system);
            _nodeId = Guid.Parse((string)node["id"]);
            AddServices(node, system);
            _store.Add("servicecluster", new JObject { ["name"] = "ServiceCluster", ["settings"] = new JObject() }, system);
            _store.Add("stream", new JObject { ["name"] = "Monitoring apps" }, system);
            for (var serviceType = 0; serviceType < 4; serviceType++)
                _store.Add("servicestatus", new JObject { ["serverNodeConfiguration"] = NodeReference, ["serviceType"] = serviceType, ["serviceState"] = 2, ["timestamp"] = Store.Now() }, system);
        }

        /// <summary>Adds the node's services, the repository and each that the node enables; gives their ids by type.</summary>
        private JObject AddServices(JObject node, string user) => new JObject(NodeServices
            .Where(service => service == "repositoryservice" || (bool?)node[service.Replace("service", "Enabled")] == true)
            .Select(service => new JProperty(service + "ID", _store.Add(service, new JObject { ["serverNodeConfiguration"] = Reference(node), ["settings"] = new JObject() }, user)["id"])));

        private void OnChanged(Change change)
        {
            var type = change.TypePath.ToLowerInvariant();
            if (type == "app" && change.ChangeType == Store.Deleted)
                lock (_gate)
                    _appFiles.Remove(Guid.Parse((string)change.Entity["id"]));
            if (change.ChangeType == Store.Deleted)
                lock (_gate)
                    foreach (var reference in change.Entity["references"] as JArray ?? new JArray())
                        _contentFiles.Remove((string)reference["logicalPath"]);
            if (change.ChangeType == Store.Updated && (type == "proxyservice" || type == "virtualproxyconfig"))
                lock (_gate)
                    _proxyRestarted = true;
            if (type == "virtualproxyconfig" && change.ChangeType == Store.Deleted)
                Unlink(change.Entity);
            if (type == "userdirectory" && change.ChangeType == Store.Added)
                Configure(change.Entity);
        }

        /// <summary>A deleted virtual proxy leaves the proxies that served it.</summary>
        private void Unlink(JObject virtualProxy)
        {
            foreach (var proxy in _store.List("proxyservice"))
            {
                var settings = proxy["settings"] as JObject;
                var linked = settings?["virtualProxies"] as JArray ?? new JArray();
                if (linked.Any(v => (string)v["id"] == (string)virtualProxy["id"]))
                {
                    settings["virtualProxies"] = new JArray(linked.Where(v => (string)v["id"] != (string)virtualProxy["id"]));
                    _store.Update("proxyservice", Guid.Parse((string)proxy["id"]), new JObject { ["settings"] = settings }, "INTERNAL\\sa_repository");
                }
            }
        }

        /// <summary>
        /// A new user directory connector is configured when each of its settings has a value, and is
        /// then operational (its source is not reached from here); it gets its user sync task.
        /// </summary>
        private void Configure(JObject directory)
        {
            var missing = (directory["settings"] as JArray ?? new JArray()).OfType<JObject>()
                .Where(setting => string.IsNullOrEmpty((string)setting["value"]) && string.IsNullOrEmpty((string)setting["secretValue"])).Select(setting => (string)setting["name"]).ToList();
            var error = missing.Count == 0 ? "" : "No value for " + string.Join(", ", missing);
            var user = (string)directory["modifiedByUserName"];
            _store.Update("userdirectory", Guid.Parse((string)directory["id"]), new JObject
            {
                ["configured"] = missing.Count == 0, ["operational"] = missing.Count == 0, ["configuredError"] = error, ["operationalError"] = error
            }, user);
            _store.Add("usersynctask", new JObject
            {
                ["name"] = directory["name"] + "_usersynctask", ["taskType"] = 2, ["enabled"] = true,
                ["userDirectory"] = new JObject { ["id"] = directory["id"], ["name"] = directory["name"] }
            }, user);
        }

        /// <summary>Create, read, update, delete, lists, counts and tables of any entity type.</summary>
        private Response Entities(Request request, string method, string[] path)
        {
            var at = Array.FindIndex(path, s => Guid.TryParse(s, out _) || Keywords.Contains(s.ToLowerInvariant()));
            var typePath = string.Join("/", at < 0 ? path : path.Take(at)).ToLowerInvariant();
            var rest = at < 0 ? new string[0] : path.Skip(at).Select(s => s.ToLowerInvariant()).ToArray();
            if (typePath.Length == 0)
                return null;
            var name = Store.TypeName(typePath);
            var user = UserOf(request);
            switch (method + " " + (rest.Length == 0 ? "" : Guid.TryParse(rest[0], out _) ? "{id}" : rest[0]) + (rest.Length > 1 ? "/" + string.Join("/", rest.Skip(1)) : ""))
            {
                case "GET ":
                    return Response.Json(200, new JArray(List(typePath, request["filter"], request["orderby"]).Select(e => Privileges(Condensed(e), request))));
                case "GET full":
                    return Response.Json(200, new JArray(List(typePath, request["filter"], request["orderby"]).Select(e => Privileges(e, request))));
                case "GET count":
                    return Response.Json(200, List(typePath, request["filter"]).Count);
                case "POST ":
                    return Response.Json(201, Privileges(_store.Add(typePath, Object(request, name), user), request));
                case "POST many":
                    return Response.Json(201, new JArray(((request.Json() as JArray) ?? throw new ServiceException(400, name, "A list is expected"))
                        .Select(item => _store.Add(typePath, item as JObject ?? throw new ServiceException(400, name, "An object is expected"), user))));
                case "POST previewcreateprivilege":
                    return Response.Json(200, true);
                case "POST table":
                    return Response.Json(201, Tables.Build(List(typePath, request["filter"]), request.Json() as JObject, request));
                case "GET {id}":
                    return Response.Json(200, Privileges(_store.Get(typePath, Guid.Parse(rest[0])) ?? throw Store.NotFound(typePath, Guid.Parse(rest[0])), request));
                case "PUT {id}":
                    return Response.Json(200, Privileges(_store.Update(typePath, Guid.Parse(rest[0]), Object(request, name), user), request));
                case "DELETE {id}":
                    _store.Delete(typePath, Guid.Parse(rest[0]));
                    return Response.Empty();
                default:
                    return null;
            }
        }

        /// <summary>The entities of the type; "task" is the view over the tasks of every type.</summary>
        private List<JObject> List(string typePath, string filter, string orderBy = null) => typePath != "task" ? _store.List(typePath, filter, orderBy)
            : Filter.Order(TaskTypes.SelectMany(type => _store.List(type, filter)), orderBy).ToList();

        private static JObject Object(Request request, string schemaPath) =>
            request.Json() as JObject ?? throw new ServiceException(400, schemaPath, "A JSON object is expected");

        /// <summary>The condensed form: the entity's plain values, without its lists and objects.</summary>
        private static JObject Condensed(JObject entity) => new JObject(entity.Properties().Where(p => p.Value is JValue));

        /// <summary>With ?privileges=true: what this stand-in lets every caller do (it has no rules).</summary>
        private static JObject Privileges(JObject entity, Request request)
        {
            if (request["privileges"] == "true")
                entity["privileges"] = Everything;
            return entity;
        }

        private static JArray Everything => new JArray("create", "read", "update", "delete");

        private void Repository()
        {
            const string qrs = "qrs";
            On(qrs, "GET", "about", (r, a) => Response.Json(200, new JObject
            {
                ["schemaPath"] = "About", ["buildVersion"] = Version,
                ["buildDate"] = File.GetLastWriteTimeUtc(Assembly.GetExecutingAssembly().Location).ToString("yyyy-MM-ddTHH:mm:ss.fffZ"),
                ["databaseProvider"] = "in-memory", ["nodeType"] = 1, ["sharedPersistence"] = false, ["requiresBootstrap"] = false, ["singleNodeOnly"] = true
            }));
            On(qrs, "GET", "about/api/description", (r, a) =>
                Response.Json(200, new JArray(_routes.SelectMany(root => root.Value.Select(route => route.Item1 + " /" + root.Key + "/" + string.Join("/", route.Item2))))));
            On(qrs, "GET", "about/api/default/*", (r, a) => Response.Json(200, Default(a[0].ToLowerInvariant())));
            On(qrs, "GET", "about/api/default", (r, a) => Response.Json(200, new JObject(_store.Types().Select(type => new JProperty(Store.TypeName(type), Default(type))))));
            // The model's enums are the real server's; this stand-in describes none (plain).
            On(qrs, "GET", "about/api/enums", (r, a) => Response.Json(200, new JObject()));
            On(qrs + " qps", "GET", "about/testmode", (r, a) => Response.Json(200, true));
            Handler health = (r, a) => Response.Json(200, "Running since " + _start.ToString("o") + ", " + _requests + " requests served");
            On(qrs + " qps qss", "GET", "health", health);
            On("health", "GET", "", health);
            On(qrs, "GET", "servernodeconfiguration/local", (r, a) => Response.Json(200, Node));
            foreach (var service in NodeServices)
                On(qrs, "GET", service + "/local", (r, a) => Response.Json(200, _store.List(service, "serverNodeConfiguration.id eq '" + _nodeId + "'").FirstOrDefault()
                    ?? throw new ServiceException(404, Store.TypeName(service), "This node has no " + service)));
            // A new node: its configuration's defaults, then the node added with its services.
            On(qrs, "GET", "servernodeconfiguration/container", (r, a) => Response.Json(200, new JObject { ["schemaPath"] = "ServerNodeCreationContainer", ["configuration"] = Default("servernodeconfiguration") }));
            On(qrs, "POST", "servernodeconfiguration/container", (r, a) =>
            {
                var node = _store.Add("servernodeconfiguration", Object(r, "ServerNodeCreationContainer")["configuration"] as JObject
                    ?? throw new ServiceException(400, "ServerNodeCreationContainer.Configuration", "The node's configuration is missing"), UserOf(r));
                var result = AddServices(node, UserOf(r));
                result["schemaPath"] = "ServerNodeResultContainer";
                result["configuration"] = node;
                return Response.Json(201, result);
            });
            // Everything is kept in memory, on this one node.
            On(qrs, "GET", "capability", (r, a) => Response.Json(200, new JObject { ["schemaPath"] = "RepositoryCapabilities", ["sharedPersistence"] = false, ["appImportFolderOnShare"] = false }));
            On(qrs, "GET", "schedulerservice/sharedpersistence", (r, a) => Response.Json(200, false));
            // Distributing certificates to a node, registering it and failing over to it are the real services' work:
            // a node held here is answered plainly.
            foreach (var call in new[] { "GET certificatedistribution/distributeCertificate/{}", "GET certificatedistribution/redistributeCertificate/{}", "GET servernoderegistration/start/{}", "POST failover/tonode/{}" })
                On(qrs, call.Split(' ')[0], call.Split(' ')[1], (r, a) => Response.Json(200, Entity("servernodeconfiguration", a[0])["hostName"]));
            On(qrs, "GET", "certificatedistribution/exportCertificatesPath", (r, a) => Response.Json(200, ExportFolder));
            On(qrs, "DELETE", "cache", (r, a) => Response.Empty());
            // The snapshot a rim node restores; the first is taken at start.
            On(qrs, "POST", "sync/snapshot", (r, a) =>
            {
                _store.Snapshot();
                return Response.Json(201, true);
            });
            On(qrs, "POST", "sync/snapshot/restore", (r, a) =>
            {
                _store.Restore();
                return Response.Empty();
            });

            // Rule audits: the enabled rules of the category whose resource filter reaches the type,
            // on each resource and user the filters select. This stand-in has no rule engine: a
            // rule's condition is not evaluated, it applies wherever its resource filter reaches.
            // A preview is the audit of the rules there are. Without a rule engine, rules are neither
            // parsed nor counted per user or action, nor synced (plain); every caller may reach every
            // object and transient resource.
            foreach (var category in new[] { "security", "license" })
            {
                On(qrs, "POST", "systemrule/" + category + "/audit", (r, a) => Response.Json(200, Audit(Object(r, "AuditParameters"), category)));
                On(qrs, "POST", "systemrule/" + category + "/audit/preview", (r, a) => Response.Json(200, Audit(Object(r, "AuditPreviewParameters"), category)));
                On(qrs, "POST", "systemrule/" + category + "/useractions", (r, a) => Response.Json(200, new JArray()));
            }
            foreach (var call in new[] { "security/audit/matrix", "license/audit/matrix", "sync/audit", "sync/audit/preview", "sync/audit/matrix" })
                On(qrs, "POST", "systemrule/" + call, (r, a) => Response.Json(200, new JObject()));
            On(qrs, "GET", "systemrule/{}/associatedrules", (r, a) => Response.Json(200, new JArray(Rules(a[0], r["resourcetype"] ?? "").Select(Condensed))));
            On(qrs, "GET", "systemrule/security/parsetree", (r, a) => Response.Json(200, new JObject { ["schemaPath"] = "BacktrackedRule" }));
            On(qrs, "POST", "systemrule/security/audit/accessibleObjects", (r, a) =>
                Response.Json(200, new JArray(_store.List(Store.TypePath((string)Object(r, "AccessibleObjectParameters")["resourceType"] ?? "")).Select(Condensed))));
            On(qrs, "POST", "systemrule/security/audit/countresources", (r, a) =>
            {
                var ask = Object(r, "AuditCountParameters");
                return Response.Json(200, _store.List(Store.TypePath((string)ask["resourceType"] ?? ""), (string)ask["resourceFilter"]).Count);
            });
            On(qrs, "POST", "systemrule/security/evaluatetransientresources", (r, a) => Response.Json(200, r.Json() as JArray ?? new JArray()));
            On(qrs, "POST", "systemrule/security/resetcache", (r, a) => Response.Empty());
            // Reads are filtered here, in the repository.
            On(qrs, "GET", "systemrule/security/readaccesscontrolmode", (r, a) => Response.Json(200, "RepositoryFiltering"));

            // Licences: none is ever granted.
            On(qrs, "GET", "license", (r, a) => Response.Empty(200));
            On(qrs, "GET", "license/datamarket", (r, a) => Response.Empty(200));
            On(qrs, "GET", "license/datamarket/termsacceptance", (r, a) => Response.Empty(200));
            On(qrs, "GET", "license/download", (r, a) => Refuse("License"));
            On(qrs, "GET", "license/accesstypeinfo", (r, a) => Response.Json(200, new JObject { ["schemaPath"] = "AccessTypesInfo", ["totalTokens"] = 0, ["availableTokens"] = 0 }));
            On(qrs, "GET", "datamarket/settings", (r, a) => Response.Json(200, new JObject { ["schemaPath"] = "DataMarketConnectorSettings", ["termsAcceptance"] = null }));
            On(qrs, "POST", "license", (r, a) => Refuse("License"));
            foreach (var method in new[] { "POST", "PUT" })
                On(qrs, method, "license/*", (r, a) => a[0].EndsWith("table", StringComparison.OrdinalIgnoreCase) ? null : Refuse("License"));

            // User directory connectors: a sync reads the connector's source, and no connector here
            // has one (nor a type), so it finds no users but those held; deleting a connector deletes
            // its users and sync tasks.
            On(qrs, "GET", "userdirectoryconnector", (r, a) => Response.Json(200, new JObject()));
            On(qrs, "POST", "userdirectoryconnector/refreshudctypes", (r, a) => Response.Json(201, new JObject()));
            On(qrs, "GET", "user/sync/{}/{}", (r, a) => Response.Json(200, _store.List("user", "userDirectory eq " + Quote(a[0]) + " and userId eq " + Quote(a[1])).Count > 0));
            On(qrs, "POST", "userdirectoryconnector/syncuserdirectories", (r, a) =>
            {
                foreach (var id in (r.Json() as JArray ?? throw new ServiceException(400, "UserDirectory", "A list of ids is expected")).Select(t => Id((string)t, "UserDirectory")))
                {
                    var started = DateTime.UtcNow;
                    if (_store.Get("userdirectory", id) == null)
                        throw Store.NotFound("userdirectory", id);
                    _store.Update("userdirectory", id, new JObject
                    {
                        ["syncStatus"] = 0, ["syncLastStarted"] = started.ToString("o"), ["syncLastSuccessfulEnded"] = DateTime.UtcNow.ToString("o")
                    }, UserOf(r));
                }
                return Response.Empty();
            });
            On(qrs, "DELETE", "userdirectoryconnector/deleteudandusers", (r, a) =>
            {
                var id = Id(r["userDirectoryId"], "UserDirectory");
                var directory = _store.Get("userdirectory", id) ?? throw Store.NotFound("userdirectory", id);
                foreach (var user in _store.List("user", "userDirectory eq " + Quote((string)directory["name"])))
                    _store.Delete("user", Guid.Parse((string)user["id"]));
                foreach (var task in _store.List("usersynctask", "userDirectory.id eq '" + id + "'"))
                    _store.Delete("usersynctask", Guid.Parse((string)task["id"]));
                _store.Delete("userdirectory", id);
                return Response.Empty();
            });
            // Selections.
            On(qrs, "POST", "selection/*", (r, a) => Guid.TryParse(a[0].Split('/')[0], out _) || Keywords.Contains(a[0].ToLowerInvariant()) ? null : Response.Json(201, Select(r, a[0].ToLowerInvariant())));
            foreach (var method in new[] { "GET", "PUT", "POST", "DELETE" })
                On(qrs, method, "selection/{}/*", (r, a) => Selected(r, Id(a[0], "Selection"), a[1].ToLowerInvariant()));

            // Apps: upload, copy, publish, reload, export and download of the app file.
            On(qrs, "POST", "app/upload", (r, a) => Response.Json(201, AddApp(r, r["name"], r.Body)));
            On(qrs, "POST", "app/{}/copy", (r, a) => Response.Json(201, AddApp(r, r["name"] ?? (string)App(a[0])["name"], AppFile(a[0]))));
            On(qrs, "PUT", "app/{}/publish", (r, a) =>
            {
                var stream = _store.Get("stream", Id(r["stream"], "Stream")) ?? throw Store.NotFound("stream", Guid.Parse(r["stream"]));
                var change = new JObject { ["published"] = true, ["publishTime"] = Store.Now(), ["stream"] = new JObject { ["id"] = stream["id"], ["name"] = stream["name"] } };
                if (r["name"] != null)
                    change["name"] = r["name"];
                App(a[0]);
                return Response.Json(200, _store.Update("app", Guid.Parse(a[0]), change, UserOf(r)));
            });
            On(qrs, "POST", "app/{}/reload", (r, a) =>
            {
                App(a[0]);
                _store.Update("app", Guid.Parse(a[0]), new JObject { ["lastReloadTime"] = Store.Now() }, UserOf(r));
                return Response.Empty();
            });
            On(qrs, "GET", "app/{}/export", (r, a) =>
            {
                App(a[0]);
                var token = Guid.NewGuid();
                lock (_gate)
                    _exportTokens[token] = Guid.Parse(a[0]);
                return Response.Json(200, token);
            });
            On(qrs, "POST", "app/{}/export/{}", (r, a) => Response.Json(201, Export(a[0], a[1], false)));
            On(qrs, "DELETE", "app/{}/export/{}", (r, a) => Response.Json(200, Export(a[0], a[1], true)));
            On(qrs, "GET", "download/app/{}/{}/{}", (r, a) =>
            {
                lock (_gate)
                    if (!_exportTokens.TryGetValue(Id(a[1], "App"), out var app) || app != Id(a[0], "App"))
                        throw new ServiceException(404, "App", "No export " + a[1] + " of app " + a[0]);
                return Response.Bytes(200, AppFile(a[0]), "application/octet-stream");
            });

            // The engine's new app, with its objects.
            On(qrs, "POST", "app/create", (r, a) =>
            {
                var bundle = Object(r, "EngineAppBundle");
                var app = AddApp(r, (string)(bundle["qApp"] as JObject)?["qName"], new byte[0]);
                var objects = (bundle["qAppObjects"] as JArray ?? new JArray()).OfType<JObject>().Select(item => Rename(item, EngineObject, true)).ToList();
                objects.ForEach(item => item["app"] = new JObject { ["id"] = app["id"], ["name"] = app["name"] });
                return Response.Json(201, new JObject
                {
                    ["qApp"] = Rename(app, EngineApp), ["qAddedAppObjects"] = new JArray(objects.Select(item => _store.Add("app/object", item, UserOf(r)))
                        .Select(item => new JObject { ["qEngineObjectID"] = item["engineObjectId"], ["qItemID"] = item["id"] }))
                });
            });
            // The engine's reads of an app: the stored app and its objects. Its change sets (replace,
            // bulk, migrate) and migration are the engine's logic: they answer the stored app (plain).
            foreach (var open in new[] { "open", "open/full", "open/export", "open/exportable", "open/offlineaccess", "enginedatasegment" })
                On(qrs, "GET", "app/{}/" + open, (r, a) => Response.Json(200, Bundle(a[0])));
            foreach (var change in new[] { "replace", "bulk", "migrate" })
                On(qrs, "POST", "app/{}/" + change, (r, a) => Response.Json(201, Bundle(a[0])));
            On(qrs, "PUT", "app/{}/migrate", (r, a) => Response.Json(200, App(a[0])));
            On(qrs, "POST", "app/{}/migrationcompleted", (r, a) => Response.Json(201, App(a[0])));
            On(qrs, "GET", "app/{}/hubinfo", (r, a) => Response.Json(200, Privileges(App(a[0]), r)));
            On(qrs, "GET", "app/{}/state", (r, a) => Response.Json(200, new JObject { ["schemaPath"] = "AppState", ["appIsEnabled"] = App(a[0]) != null }));
            // Held on this one node, an app is available (1).
            On(qrs, "GET", "app/{}/availabilitystatus", (r, a) => Response.Json(200, App(a[0]) != null ? 1 : 0));
            On(qrs, "GET", "app/{}/privileges", (r, a) => Response.Json(200, new JArray(new JObject { ["schemaPath"] = "ResourcePrivilegesCondensed", ["id"] = App(a[0])["id"], ["privileges"] = Everything })));
            On(qrs, "DELETE", "app/{}/delete", (r, a) =>
            {
                _store.Delete("app", Id(a[0], "App"));
                return Response.Empty();
            });
            // The target app (?app=) gets this app's file.
            On(qrs, "PUT", "app/{}/replace", (r, a) =>
            {
                var file = AppFile(a[0]);
                var target = Guid.Parse((string)App(r["app"])["id"]);
                lock (_gate)
                    _appFiles[target] = file;
                return Response.Json(200, _store.Update("app", target, new JObject { ["fileSize"] = file.Length }, UserOf(r)));
            });
            // An app file put in the import folder.
            On(qrs, "GET", "app/importFolder", (r, a) => Response.Json(200, ImportFolder));
            On(qrs, "POST", "app/import", (r, a) =>
            {
                var file = Path.Combine(ImportFolder, Path.GetFileName((string)r.Json() ?? ""));
                return File.Exists(file) ? Response.Json(201, AddApp(r, r["name"], File.ReadAllBytes(file))) : Response.Error(404, "App", "No file " + file);
            });
            // Every caller sees every app in the hub.
            On(qrs, "GET", "app/list", (r, a) => Response.Json(200, new JArray(_store.List("app").Select(app => Rename(app, EngineApp)))));
            On(qrs, "GET", "app/hublist", (r, a) => Response.Json(200, new JArray(_store.List("app").Select(Condensed))));
            On(qrs, "GET", "app/hublist/full", (r, a) => Response.Json(200, new JArray(_store.List("app"))));
            On(qrs, "GET", "stream/list", (r, a) => Response.Json(200, new JArray(_store.List("stream").Select(stream => Rename(stream, "qID=id qName=name")))));
            On(qrs, "GET", "contentlibrary/library", (r, a) => Response.Json(200, new JArray(_store.List("contentlibrary").Select(library => Rename(library, "qID=id qName=name")))));
            On(qrs, "GET", "stream/monitoringapps", (r, a) => Response.Json(200, Named("stream", "Monitoring apps")));
            On(qrs, "GET", "app/defaultmonitoringapps", (r, a) => Response.Json(200, new JArray(_store.List("app", "stream.id eq '" + Named("stream", "Monitoring apps")["id"] + "'").Select(Condensed))));

            // App objects in the engine's form; a draft is linked to its source object, and committed to it.
            On(qrs, "GET", "app/object/get", (r, a) => Response.Json(200, new JArray(_store.List("app/object", r["filter"]).Select(item => item["id"]))));
            On(qrs, "GET", "app/object/{}/get", (r, a) => Response.Json(200, EngineForm(Entity("app/object", a[0]))));
            On(qrs, "GET", "app/internal/{}/get", (r, a) => Response.Json(200, EngineForm(Entity("app/internal", a[0]))));
            On(qrs, "POST", "app/object/{}/draft", (r, a) =>
            {
                _store.Update("app/object", Id(r["objectid"], "App.Object"), new JObject { ["draftObject"] = a[0] }, UserOf(r));
                return Response.Json(201, EngineForm(_store.Update("app/object", Id(a[0], "App.Object"), new JObject { ["sourceObject"] = r["objectid"] }, UserOf(r))));
            });
            On(qrs, "GET", "app/object/{}/getdraft", (r, a) => Response.Json(200, EngineForm(Source(a[0]))));
            On(qrs, "POST", "app/object/{}/{}/commit", (r, a) =>
                Response.Json(201, EngineForm(_store.Update("app/object", Guid.Parse((string)Source(a[0])["id"]), new JObject { ["contentHash"] = a[1] }, UserOf(r)))));
            foreach (var publish in new[] { "publish", "unpublish", "internal-publish", "internal-unpublish" })
                On(qrs, "PUT", "app/object/{}/" + publish, (r, a) =>
                {
                    var item = _store.Update("app/object", Id(a[0], "App.Object"), new JObject { ["published"] = !publish.EndsWith("unpublish"), ["publishTime"] = Store.Now() }, UserOf(r));
                    return Response.Json(200, publish.StartsWith("internal") ? EngineForm(item) : item);
                });

            // Data connections in the engine's form; without a rule engine every transient one is allowed.
            On(qrs, "GET", "dataconnection/all", (r, a) => Response.Json(200, new JArray(_store.List("dataconnection").Select(connection => Rename(connection, EngineConnection)))));
            On(qrs, "GET", "dataconnection/{}/get", (r, a) => Response.Json(200, Rename(Entity("dataconnection", a[0]), EngineConnection)));
            On(qrs, "POST", "dataconnection/add", (r, a) =>
                Response.Json(201, Rename(_store.Add("dataconnection", Rename(Object(r, "EngineDataConnection"), EngineConnection, true), UserOf(r)), EngineConnection)));
            On(qrs, "PUT", "dataconnection/{}/update", (r, a) => Response.Json(200,
                Rename(_store.Update("dataconnection", Id(a[0], "DataConnection"), Rename(Object(r, "EngineDataConnection"), EngineConnection, true), UserOf(r)), EngineConnection)));
            foreach (var allow in new[] { "allowtransientcreate", "allowtransientupdate" })
                On(qrs, "POST", "dataconnection/" + allow, (r, a) => Response.Json(200, true));

            // Files of content libraries, app content, extensions and shared content: each is kept and
            // listed as a reference of its owner.
            foreach (var kind in new[] { "contentlibrary", "appcontent", "extension", "sharedcontent" })
            {
                On(qrs, "POST", kind + "/{}/uploadfile", (r, a) => Response.Json(201, Content(r, kind, a[0], r["externalpath"], r.Body)));
                On(qrs, "DELETE", kind + "/{}/deletecontent", (r, a) =>
                {
                    Content(r, kind, a[0], r["externalpath"], null);
                    return Response.Empty();
                });
            }
            // The stored files under a path.
            On(qrs, "GET", "staticcontent/enumerateFiles", (r, a) =>
            {
                lock (_gate)
                    return Response.Json(200, new JArray(_contentFiles.Keys.Where(url => url.StartsWith(r["path"] ?? "", StringComparison.OrdinalIgnoreCase)).Select(url => new JObject { ["path"] = url })));
            });
            On(qrs, "POST", "tempcontent/create", (r, a) => Response.Json(201, _store.Add("tempcontent", new JObject { ["fileName"] = r["filename"], ["serveOnce"] = r["serveonce"] == "true" }, UserOf(r))));
            // Extensions come as zip files, each with one or more .qext files; their schemas are those files.
            On(qrs, "POST", "extension/upload", (r, a) => Response.Json(201, new JArray(Unzip(r, null).Select(name => Privileges(Named("extension", name), r)))));
            On(qrs, "POST", "extension/name/{}", (r, a) => Response.Json(201, Privileges(Named("extension", Unzip(r, a[0]).First()), r)));
            On(qrs, "DELETE", "extension/name/{}", (r, a) =>
            {
                _store.Delete("extension", Guid.Parse((string)Named("extension", a[0])["id"]));
                return Response.Empty();
            });
            On(qrs, "GET", "extension/schema", (r, a) =>
            {
                lock (_gate)
                    return Response.Json(200, new JObject(_store.List("extension").Select(extension => new JProperty((string)extension["name"],
                        _contentFiles.TryGetValue("/extension/" + extension["name"] + "/" + extension["name"] + ".qext", out var qext) ? Json.Parse(Encoding.UTF8.GetString(qext)) : new JObject()))));
            });
            // Streams are not synced to a cloud, and client logs and log files are not kept, here (plain).
            On(qrs, "POST", "stream/sync", (r, a) => Response.Empty());
            On(qrs, "POST", "applicationlog", (r, a) => Response.Empty());
            On(qrs, "POST", "managementconsolelog", (r, a) => Response.Empty());
            On(qrs, "POST", "log/rolled/{}", (r, a) => Response.Empty());
            On(qrs, "POST", "log/archive/{}", (r, a) => Response.Json(201, Guid.NewGuid()));
            // The engines an app may open on: this site's engine nodes.
            On(qrs, "POST", "loadbalancing/validengines", (r, a) => Response.Json(200, new JObject
            {
                ["schemaPath"] = "LoadBalancingResult", ["appID"] = Object(r, "LoadBalancingRequest")["appID"], ["loadBalancingResultCode"] = 0,
                ["validEngines"] = new JArray(_store.List("engineservice").Select(engine => engine["serverNodeConfiguration"]?["hostName"]))
            }));

            // Tasks (the scheduler master's routes are the same).
            foreach (var root in new[] { qrs, "qss" })
            {
                On(root, "POST", "task/{}/start/synchronous", (r, a) => Response.Json(201, Start(r, Id(a[0], "Task"))));
                On(root, "POST", "task/{}/start", (r, a) => Start(r, Id(a[0], "Task")) == Guid.Empty ? null : Response.Empty());
                On(root, "POST", "task/{}/stop", (r, a) => Stop(r, Id(a[0], "Task")));
            }
            On(qrs, "POST", "task/start/synchronous", (r, a) => Response.Json(201, Start(r, TaskNamed(r["name"]))));
            On(qrs, "POST", "task/start", (r, a) => Start(r, TaskNamed(r["name"])) == Guid.Empty ? null : Response.Empty());
            On(qrs, "POST", "task/start/many", (r, a) =>
            {
                foreach (var id in Ids(r))
                    Start(r, id);
                return Response.Empty();
            });
            On(qrs, "POST", "task/stop/many", (r, a) =>
            {
                foreach (var id in Ids(r))
                    Stop(r, id);
                return Response.Empty();
            });
            // Reload tasks with their schema and composite events.
            On(qrs, "POST", "reloadtask/create", (r, a) => Response.Json(201, TaskBundle(r, false)));
            On(qrs, "POST", "reloadtask/update", (r, a) => Response.Json(201, TaskBundle(r, true)));
            // The script log of a task's last execution, once archived, is the messages the scheduler
            // posted for it; it is downloaded with a ticket.
            On(qrs, "GET", "reloadtask/{}/scriptlog", (r, a) =>
            {
                var result = LastResult(Entity("reloadtask", a[0]));
                if (result == null || (string)result["fileReferenceID"] != Id(r["fileReferenceId"], "FileReference").ToString())
                    throw new ServiceException(404, "ReloadTask", "No script log " + r["fileReferenceId"] + " of task " + a[0]);
                return Response.Json(200, Ticket(Encoding.UTF8.GetBytes(string.Join("\n", (result["details"] as JArray ?? new JArray()).Select(detail => (string)detail["message"])))));
            });
            // A virtual proxy's SAML metadata is the real proxy's to write: a plain document naming it.
            On(qrs, "GET", "virtualproxyconfig/{}/generate/samlmetadata", (r, a) =>
                Response.Json(200, Ticket(Encoding.UTF8.GetBytes("<EntityDescriptor entityID=\"" + Entity("virtualproxyconfig", a[0])["id"] + "\"/>"))));
            // Script logs and SAML metadata.
            On(qrs, "GET", "download/{}/{}/{}", (r, a) =>
            {
                lock (_gate)
                    return _downloads.TryGetValue(Id(a[1], "Download"), out var file) ? Response.Bytes(200, file, "application/octet-stream") : Response.Error(404, "Download", "No download " + a[1]);
            });

            // Change notifications.
            On(qrs, "POST", "notification", (r, a) =>
            {
                var body = r.Json();
                var uri = body is JValue value ? (string)value : r.Text;
                return Response.Json(201, _notifications.Add(r, uri));
            });
            On(qrs, "DELETE", "notification", (r, a) => _notifications.Remove(Id(r["handle"], "Notification"))
                ? Response.Empty() : Response.Error(404, "Notification", "No subscription " + r["handle"]));
            On(qrs, "GET", "notification/changes", (r, a) => Response.Json(200, _notifications.Since(r["since"] ?? DateTime.MinValue.ToString("o"), r["types"])));
        }

        private JObject Audit(JObject ask, string category)
        {
            var type = (string)ask["resourceType"] ?? "";
            var resources = type.Length == 0 ? new List<JObject>() : _store.List(Store.TypePath(type), (string)ask["resourceFilter"]);
            var users = _store.List("user", (string)ask["userFilter"]);
            var rules = Rules(category, type);
            JObject ById(IEnumerable<JObject> items, params string[] names) =>
                new JObject(items.Select(i => new JProperty((string)i["id"], new JObject(names.Select(n => new JProperty(n, i[n]))))));
            return new JObject
            {
                ["schemaPath"] = "Audit", ["users"] = ById(users, "id", "userId", "userDirectory", "name"), ["resources"] = ById(resources, "id", "name"),
                ["rules"] = ById(rules, "id", "name", "actions", "disabled"),
                ["ruleApplication"] = new JArray(from rule in rules from resource in resources from user in users
                    select new JObject { ["userID"] = user["id"], ["resourceID"] = resource["id"], ["ruleID"] = rule["id"], ["allowed"] = true })
            };
        }

        /// <summary>The enabled rules of the category whose resource filter reaches the type.</summary>
        private List<JObject> Rules(string category, string type) => _store.List("systemrule", "category eq " + Quote(category) + " and disabled ne true")
            .Where(rule => ((string)rule["resourceFilter"] ?? "").Split(',')
                .Any(f => Regex.IsMatch(type + "_", "^" + Regex.Escape(f.Trim()).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase))).ToList();

        /// <summary>
        /// Stores (or, for a null file, deletes) a file of a content library or an app's content (each
        /// added with its first file), an extension or shared content (by id); returns its URL.
        /// </summary>
        private string Content(Request request, string kind, string owner, string path, byte[] file)
        {
            var typePath = kind == "appcontent" ? "app/content" : kind;
            var name = Store.TypeName(typePath);
            path = path ?? throw new ServiceException(400, name, "externalpath is missing");
            var url = "/" + (kind == "contentlibrary" ? "content" : kind) + "/" + owner + "/" + path;
            lock (_gate)
            {
                if (file != null && _contentFiles.ContainsKey(url) && request["overwrite"] != "true")
                    throw new ServiceException(409, name, "The file " + url + " exists; set overwrite to replace it");
                if (file == null && !_contentFiles.Remove(url))
                    throw new ServiceException(404, name, "No file " + path + " in " + owner);
                var entity = _store.List(typePath, (kind == "appcontent" ? "app.id" : kind == "sharedcontent" ? "id" : "name") + " eq " + Quote(owner)).FirstOrDefault()
                    ?? (kind == "contentlibrary" ? _store.Add(typePath, new JObject { ["name"] = owner, ["type"] = 0, ["references"] = new JArray() }, UserOf(request))
                    : kind == "appcontent" ? _store.Add(typePath, new JObject { ["app"] = new JObject { ["id"] = App(owner)["id"] }, ["references"] = new JArray() }, UserOf(request))
                    : throw new ServiceException(404, name, "No " + name + " " + owner));
                var references = new JArray((entity["references"] as JArray ?? new JArray()).Where(f => (string)f["logicalPath"] != url));
                if (file != null)
                {
                    references.Add(new JObject { ["id"] = Guid.NewGuid().ToString(), ["logicalPath"] = url, ["externalPath"] = path, ["size"] = file.Length });
                    _contentFiles[url] = file;
                }
                _store.Update(typePath, Guid.Parse((string)entity["id"]), new JObject { ["references"] = references }, UserOf(request));
            }
            return url;
        }

        /// <summary>
        /// Stores the extensions of an uploaded zip file: each .qext file names one (or the given name
        /// does), whose files are those of its folder. Gives their names.
        /// </summary>
        private List<string> Unzip(Request request, string name)
        {
            var names = new List<string>();
            using (var zip = new ZipArchive(new MemoryStream(request.Body)))
                foreach (var qext in zip.Entries.Where(e => e.Name.EndsWith(".qext", StringComparison.OrdinalIgnoreCase)).ToList())
                {
                    var folder = qext.FullName.Substring(0, qext.FullName.Length - qext.Name.Length);
                    var extension = name ?? Path.GetFileNameWithoutExtension(qext.Name);
                    if (_store.List("extension", "name eq " + Quote(extension)).Count == 0)
                        _store.Add("extension", new JObject { ["name"] = extension, ["references"] = new JArray() }, UserOf(request));
                    foreach (var entry in zip.Entries.Where(e => e.Name.Length > 0 && e.FullName.StartsWith(folder)))
                        using (var file = new MemoryStream())
                        {
                            entry.Open().CopyTo(file);
                            Content(request, "extension", extension, entry.FullName.Substring(folder.Length), file.ToArray());
                        }
                    names.Add(extension);
                }
            return names.Count > 0 ? names : throw new ServiceException(400, "Extension", "The zip file holds no .qext file");
        }

        private JObject App(string id) => Entity("app", id);

        /// <summary>The source object of a draft.</summary>
        private JObject Source(string draftId) =>
            Entity("app/object", (string)Entity("app/object", draftId)["sourceObject"] ?? throw new ServiceException(404, "App.Object", "The object " + draftId + " is no draft"));

        private JObject Entity(string typePath, string id) => _store.Get(typePath, Id(id, Store.TypeName(typePath))) ?? throw Store.NotFound(typePath, Guid.Parse(id));

        private JObject Named(string typePath, string name) =>
            _store.List(typePath, "name eq " + Quote(name)).FirstOrDefault() ?? throw new ServiceException(404, Store.TypeName(typePath), "No " + Store.TypeName(typePath) + " named " + name);

        private static string Quote(string text) => "'" + (text ?? "").Replace("'", "''") + "'";

        /// <summary>A new entity of the type, as the about defaults give it.</summary>
        private static JObject Default(string typePath) => new JObject
        {
            ["id"] = Guid.Empty.ToString(), ["createdDate"] = "1753-01-01T00:00:00.000Z", ["modifiedDate"] = "1753-01-01T00:00:00.000Z",
            ["modifiedByUserName"] = "", ["schemaPath"] = Store.TypeName(typePath)
        };

        /// <summary>The item's values of the names ("to=from", or one name for both) under their new names, or back; missing ones stay out.</summary>
        private static JObject Rename(JObject item, string names, bool back = false) => new JObject(names.Split(' ').Select(n => n.Split('='))
            .Select(n => back ? new[] { n.Last(), n[0] } : new[] { n[0], n.Last() })
            .Select(n => new JProperty(n[0], item.GetValue(n[1], StringComparison.OrdinalIgnoreCase)))
            .Where(p => p.Value.Type != JTokenType.Null));

        /// <summary>An app object or internal in the engine's form, with its app.</summary>
        private static JObject EngineForm(JObject item)
        {
            var engine = Rename(item, EngineObject);
            if (item["app"] is JObject app)
                engine["qApp"] = Rename(app, EngineApp);
            return engine;
        }

        /// <summary>The app as the engine opens it, with its objects; the engine's data connections, data segments and internals are not kept here.</summary>
        private JObject Bundle(string appId) => new JObject
        {
            ["qApp"] = Rename(App(appId), EngineApp), ["qAppObjects"] = new JArray(_store.List("app/object", "app.id eq " + Quote(appId)).Select(EngineForm)),
            ["qDataConnections"] = new JArray(), ["qAppDataSegments"] = new JArray(), ["qAppInternals"] = new JArray()
        };

        private byte[] AppFile(string id)
        {
            App(id);
            lock (_gate)
                return _appFiles.TryGetValue(Guid.Parse(id), out var file) ? file : new byte[0];
        }

        private JObject AddApp(Request request, string name, byte[] file)
        {
            if (string.IsNullOrEmpty(name))
                throw new ServiceException(400, "App.Name", "An app needs a name");
            var app = _store.Add("app", new JObject { ["name"] = name, ["published"] = false, ["fileSize"] = file.Length, ["owner"] = new JObject { ["name"] = UserOf(request) } }, UserOf(request));
            lock (_gate)
                _appFiles[Guid.Parse((string)app["id"])] = file;
            return Privileges(app, request);
        }

        private JObject Export(string appId, string tokenText, bool cancel)
        {
            var app = App(appId);
            var token = Id(tokenText, "App");
            lock (_gate)
            {
                if (!_exportTokens.TryGetValue(token, out var id) || id != Guid.Parse(appId))
                    throw new ServiceException(404, "App", "No export token " + token + " for app " + appId);
                if (cancel)
                    _exportTokens.Remove(token);
            }
            return new JObject
            {
                ["schemaPath"] = "AppExportResponse", ["exportToken"] = token.ToString(), ["appId"] = app["id"], ["cancelled"] = cancel,
                ["downloadPath"] = "/qrs/download/app/" + app["id"] + "/" + token + "/" + Uri.EscapeDataString((string)app["name"] ?? "") + ".qvf"
            };
        }

        private JObject Select(Request request, string typePath)
        {
            var items = _store.List(typePath, request["filter"]).Select(e => new JObject
            {
                ["id"] = Guid.NewGuid().ToString(), ["type"] = Store.TypeName(typePath), ["objectID"] = e["id"], ["objectName"] = e["name"]
            });
            return Privileges(_store.Add("selection", new JObject { ["items"] = new JArray(items) }, UserOf(request)), request);
        }

        /// <summary>The entities of a selection, and what can be done with them.</summary>
        private Response Selected(Request request, Guid id, string path)
        {
            var selection = _store.Get("selection", id) ?? throw Store.NotFound("selection", id);
            var parts = path.Split('/').ToList();
            var last = Keywords.Concat(new[] { "synthetic" }).Contains(parts.Last()) ? parts.Last() : "";
            var typePath = string.Join("/", last.Length == 0 ? parts : parts.Take(parts.Count - 1));
            if (typePath.Contains("license") && request.Method != "GET" && last != "table")
                return Refuse("License");
            var match = Filter.Parse(request["filter"]);
            var entities = selection["items"].Where(i => Store.TypePath((string)i["type"]) == typePath)
                .Select(i => _store.Get(typePath, Guid.Parse((string)i["objectID"]))).Where(e => e != null && match(e)).ToList();
            switch (request.Method + " " + last)
            {
                case "GET ":
                    return Response.Json(200, new JArray(Filter.Order(entities, request["orderby"]).Select(e => Privileges(Condensed(e), request))));
                case "GET full":
                    return Response.Json(200, new JArray(Filter.Order(entities, request["orderby"]).Select(e => Privileges(e, request))));
                case "GET count":
                    return Response.Json(200, entities.Count);
                case "POST table":
                    return Response.Json(201, Tables.Build(entities, request.Json() as JObject, request));
                case "GET synthetic":
                    return Response.Json(200, Synthetic(typePath, entities));
                case "PUT synthetic":
                    var changes = new JObject((Object(request, "SyntheticRootEntity")["properties"] as JArray ?? new JArray())
                        .Where(p => (bool?)p["valueIsModified"] == true).Select(p => new JProperty((string)p["name"], p["value"])));
                    entities.ForEach(e => _store.Update(typePath, Guid.Parse((string)e["id"]), changes, UserOf(request)));
                    return Response.Empty();
                case "DELETE ":
                    entities.ForEach(e => _store.Delete(typePath, Guid.Parse((string)e["id"])));
                    return Response.Empty();
                default:
                    return null;
            }
        }

        /// <summary>The plain properties the selected entities have, with their common value where they agree.</summary>
        private static JObject Synthetic(string typePath, List<JObject> entities)
        {
            var skip = new[] { "id", "createdDate", "modifiedDate", "modifiedByUserName", "schemaPath", "privileges" };
            var names = entities.SelectMany(e => e.Properties()).Where(p => p.Value is JValue && !skip.Contains(p.Name)).Select(p => p.Name).Distinct();
            return new JObject
            {
                ["schemaPath"] = "SyntheticRootEntity", ["name"] = Store.TypeName(typePath), ["type"] = Store.TypeName(typePath),
                ["latestModifiedDate"] = entities.Select(e => (string)e["modifiedDate"]).DefaultIfEmpty(Store.Now()).Max(),
                ["access"] = new JArray(), ["children"] = new JArray(),
                ["properties"] = new JArray(names.Select(n =>
                {
                    var values = entities.Select(e => e[n] ?? JValue.CreateNull()).ToList();
                    var different = values.Any(v => !JToken.DeepEquals(v, values[0]));
                    return new JObject { ["name"] = n, ["value"] = different ? JValue.CreateNull() : values[0], ["valueIsDifferent"] = different, ["valueIsModified"] = false };
                }))
            };
        }

        private static IEnumerable<Guid> Ids(Request request) =>
            ((request.Json() as JArray) ?? throw new ServiceException(400, "Task", "A list of task ids is expected")).Select(t => Id((string)t, "Task"));

        private Guid TaskNamed(string name)
        {
            var task = TaskTypes.SelectMany(t => _store.List(t, "name eq " + Quote(name))).FirstOrDefault()
                ?? throw new ServiceException(404, "Task", "No task named " + name);
            return Guid.Parse((string)task["id"]);
        }

        /// <summary>
        /// Starts an execution of the task: its last execution result reads Started until the
        /// scheduler is told it completed, failed or stopped. Nothing is run here.
        /// </summary>
        private Guid Start(Request request, Guid taskId, Guid? executionId = null)
        {
            var task = _store.Find(taskId, IsTask) ?? throw new ServiceException(404, "Task", "No task with id " + taskId);
            var execution = executionId ?? Guid.NewGuid();
            lock (_gate)
                _executions[execution] = Tuple.Create(task.Item1, taskId);
            SetResult(request, task.Item1, taskId, new JObject
            {
                ["id"] = execution.ToString(), ["taskID"] = taskId.ToString(), ["executionID"] = execution.ToString(), ["status"] = Started,
                ["startTime"] = Store.Now(), ["executingNodeID"] = _nodeId.ToString(), ["executingNodeName"] = _host,
                ["appID"] = (task.Item2["app"] as JObject)?["id"] ?? Guid.Empty.ToString()
            });
            return execution;
        }

        /// <summary>Adds (or updates) a reload task with its schema and composite events, deleting those named; gives the task.</summary>
        private JObject TaskBundle(Request request, bool update)
        {
            var bundle = Object(request, "ReloadTaskBundle");
            var given = bundle["task"] as JObject ?? throw new ServiceException(400, "ReloadTaskBundle.Task", "The task is missing");
            var task = update ? _store.Update("reloadtask", Id((string)given["id"], "ReloadTask"), given, UserOf(request)) : _store.Add("reloadtask", given, UserOf(request));
            foreach (var type in new[] { "schemaEvent", "compositeEvent" })
            {
                var typePath = type.ToLowerInvariant();
                foreach (var id in bundle[type + "sToDelete"] as JArray ?? new JArray())
                    _store.Delete(typePath, Id((string)id, Store.TypeName(typePath)));
                foreach (var item in (bundle[type + "s"] as JArray ?? new JArray()).OfType<JObject>())
                {
                    item["reloadTask"] = new JObject { ["id"] = task["id"], ["name"] = task["name"] };
                    if (Guid.TryParse((string)item["id"], out var id) && _store.Get(typePath, id) != null)
                        _store.Update(typePath, id, item, UserOf(request));
                    else
                        _store.Add(typePath, item, UserOf(request));
                }
            }
            return task;
        }

        /// <summary>A ticket to download the file with.</summary>
        private Guid Ticket(byte[] file)
        {
            var ticket = Guid.NewGuid();
            lock (_gate)
                _downloads[ticket] = file;
            return ticket;
        }

        /// <summary>Changes the result of the task's execution, its last one.</summary>
        private Response Report(Request request, string[] args, Action<JObject> change)
        {
            var task = _store.Find(Id(args[0], "Task"), IsTask) ?? throw new ServiceException(404, "Task", "No task with id " + args[0]);
            var result = LastResult(task.Item2);
            if (result == null || (string)result["executionID"] != Id(args[1], "ExecutionResult").ToString())
                throw new ServiceException(404, "ExecutionResult", "No execution " + args[1] + " of task " + args[0]);
            change(result);
            SetResult(request, task.Item1, Guid.Parse(args[0]), result);
            return Response.Empty();
        }

        private static JObject LastResult(JObject task) => (task?["operational"] as JObject)?["lastExecutionResult"] as JObject;

        private static void Detail(JObject result, string message)
        {
            var details = result["details"] as JArray ?? new JArray();
            details.Add(new JObject { ["message"] = message, ["detailCreatedDate"] = Store.Now() });
            result["details"] = details;
        }

        /// <summary>The one slave's load: its active executions.</summary>
        private JObject Load()
        {
            lock (_gate)
                return new JObject { ["schemaPath"] = "CurrentLoad", ["load"] = _executions.Count, ["uri"] = "https://" + _host + ":5151/qss", ["id"] = _nodeId };
        }

        private Response Stop(Request request, Guid taskId)
        {
            KeyValuePair<Guid, Tuple<string, Guid>> execution;
            lock (_gate)
                execution = _executions.FirstOrDefault(e => e.Value.Item2 == taskId);
            if (execution.Value == null)
                throw new ServiceException(404, "Task", "Task " + taskId + " is not executing");
            Finish(request, execution.Key, Aborted);
            return Response.Empty();
        }

        private void Finish(Request request, Guid executionId, int status)
        {
            Tuple<string, Guid> execution;
            lock (_gate)
                if (!_executions.TryGetValue(executionId, out execution) || !_executions.Remove(executionId))
                    throw new ServiceException(404, "ExecutionResult", "No active execution " + executionId);
            var result = LastResult(_store.Get(execution.Item1, execution.Item2)) ?? new JObject();
            result["status"] = status;
            result["stopTime"] = Store.Now();
            var start = DateTime.Parse((string)result["startTime"] ?? Store.Now(), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
            result["duration"] = (int)(DateTime.UtcNow - start).TotalMilliseconds;
            SetResult(request, execution.Item1, execution.Item2, result);
        }

        private void SetResult(Request request, string typePath, Guid taskId, JObject result)
        {
            var operational = _store.Get(typePath, taskId)?["operational"] as JObject ?? new JObject { ["id"] = Guid.NewGuid().ToString() };
            operational["lastExecutionResult"] = result;
            _store.Update(typePath, taskId, new JObject { ["operational"] = operational }, UserOf(request));
        }

        private bool Executing(Guid taskId)
        {
            lock (_gate)
                return _executions.Values.Any(e => e.Item2 == taskId);
        }

        private void Proxy()
        {
            const string qps = "qps";
            foreach (var prefix in new[] { "", "{}/" })
            {
                On(qps, "POST", prefix + "ticket", (r, a) =>
                {
                    var ask = Object(r, "TicketRequest");
                    var ticket = new JObject
                    {
                        ["UserDirectory"] = ask["UserDirectory"], ["UserId"] = ask["UserId"], ["Attributes"] = ask["Attributes"] ?? new JArray(),
                        ["Ticket"] = Guid.NewGuid().ToString("N").Substring(0, 16), ["TargetUri"] = ask["TargetId"]
                    };
                    lock (_gate)
                        _tickets[(string)ticket["Ticket"]] = ticket;
                    return Response.Json(201, ticket);
                });
                On(qps, "GET", prefix + "user/{}/{}", (r, a) => Response.Json(200, UserSessions(a[a.Length - 2], a[a.Length - 1], false)));
                On(qps, "DELETE", prefix + "user/{}/{}", (r, a) => Response.Json(200, UserSessions(a[a.Length - 2], a[a.Length - 1], true)));
                On(qps, "GET", prefix + "session/{}", (r, a) =>
                {
                    lock (_gate)
                        return _sessions.TryGetValue(a.Last(), out var session) ? Response.Json(200, session) : Response.Error(404, "SessionData", "No session " + a.Last());
                });
                On(qps, "POST", prefix + "session", (r, a) =>
                {
                    var session = Object(r, "SessionData");
                    if (string.IsNullOrEmpty((string)session["SessionId"]))
                        session["SessionId"] = Guid.NewGuid().ToString();
                    lock (_gate)
                    {
                        var newUser = UserSessionList((string)session["UserDirectory"], (string)session["UserId"]).Count == 0;
                        _sessions[(string)session["SessionId"]] = session;
                        var added = (JObject)session.DeepClone();
                        added["NewUser"] = newUser;
                        return Response.Json(201, added);
                    }
                });
                On(qps, "DELETE", prefix + "session/{}", (r, a) =>
                {
                    lock (_gate)
                    {
                        if (!_sessions.TryGetValue(a.Last(), out var session))
                            return Response.Error(404, "SessionData", "No session " + a.Last());
                        _sessions.Remove(a.Last());
                        var last = UserSessionList((string)session["UserDirectory"], (string)session["UserId"]).Count == 0;
                        return Response.Json(200, new JObject { ["Session"] = session, ["LastSessionForUser"] = last });
                    }
                });
            }
            // The repository's, the proxy's and the scheduler's one interface each: its OpenAPI
            // description lists the routes served here and carries the service's version.
            foreach (var root in new[] { "qrs", qps, "qss" })
            {
                On(root, "GET", "about/openapi", (r, a) => Response.Json(200, new JArray(root)));
                On(root, "GET", "about/openapi/{}", (r, a) => a[0] != root ? null : Response.Json(200, new JObject
                {
                    ["openapi"] = "3.0.1", ["info"] = new JObject { ["title"] = root, ["version"] = Version },
                    ["paths"] = new JObject(_routes[root].GroupBy(route => "/" + string.Join("/", route.Item2))
                        .Select(path => new JProperty(path.Key, new JObject(path.Select(route => route.Item1.ToLowerInvariant()).Distinct().Select(m => new JProperty(m, new JObject()))))))
                }));
            }
            On(qps, "GET", "about/description", (r, a) => Response.Json(200, new JArray(_routes[qps].Select(route => route.Item1 + " /qps/" + string.Join("/", route.Item2)))));
            // The proxy's model: its defaults, enums and relations are the real proxy's (plain).
            On(qps, "GET", "about/default", (r, a) => Response.Json(200, new JObject()));
            On(qps, "GET", "about/enums", (r, a) => Response.Json(200, new JObject()));
            On(qps, "GET", "about/relations", (r, a) => Response.Json(200, new JArray()));
            On(qps, "GET", "alive", (r, a) => Response.Json(200, true));
            On(qps, "POST", "error", (r, a) => Response.Empty());
            On(qps, "POST", "notified", (r, a) => Response.Empty());
            // True once after the proxy's settings changed (the real proxy then restarts its listeners).
            On(qps, "GET", "restarted", (r, a) =>
            {
                lock (_gate)
                {
                    var restarted = _proxyRestarted;
                    _proxyRestarted = false;
                    return Response.Json(200, restarted);
                }
            });
        }

        private List<JObject> UserSessionList(string directory, string id) => _sessions.Values
            .Where(s => string.Equals((string)s["UserDirectory"], directory, StringComparison.OrdinalIgnoreCase) && string.Equals((string)s["UserId"], id, StringComparison.OrdinalIgnoreCase)).ToList();

        private JArray UserSessions(string directory, string id, bool remove)
        {
            lock (_gate)
            {
                var sessions = UserSessionList(directory, id);
                if (remove)
                    sessions.ForEach(s => _sessions.Remove((string)s["SessionId"]));
                return new JArray(sessions);
            }
        }

        private void Scheduler()
        {
            const string qss = "qss";
            // The alive message the scheduler's clients wait for.
            On(qss, "GET", "alive", (r, a) => Response.Json(200, new JObject { ["schemaPath"] = "AliveMessage", ["message"] = "Shatner Rules!", ["timestamp"] = Store.Now() }));
            On(qss, "POST", "execution/{}/{}/completed", (r, a) => Finished(r, a, FinishedSuccess));
            On(qss, "POST", "execution/{}/{}/failed", (r, a) => Finished(r, a, FinishedFail));
            // What a slave reports of an execution: messages (kept as details of its result), a new
            // state, the archived script log.
            On(qss, "POST", "execution/{}/{}/message", (r, a) => Report(r, a, result => Detail(result, (string)r.Json())));
            On(qss, "POST", "execution/{}/{}/statuschange", (r, a) => Report(r, a, result =>
            {
                result["status"] = int.Parse(r["newstate"] ?? "");
                Detail(result, (string)r.Json());
            }));
            On(qss, "POST", "execution/{}/{}/scriptlog/archived", (r, a) => Report(r, a, result =>
            {
                result["fileReferenceID"] = Id((string)r.Json(), "FileReference").ToString();
                result["scriptLogAvailable"] = true;
            }));
            // The slave's side: an execution the master names is started or stopped.
            On(qss, "POST", "execution/{}/start/{}", (r, a) => Start(r, Id(a[0], "Task"), Id(a[1], "ExecutionResult")) == Guid.Empty ? null : Response.Empty());
            On(qss, "POST", "execution/{}/stop/{}", (r, a) => Finished(r, a, Aborted));
            // The one slave is this program: the load it reports is not kept (plain), and is its active executions.
            On(qss, "POST", "slaves/{}/alive", (r, a) => Response.Empty());
            On(qss, "GET", "loadbalancing/currentLoad", (r, a) => Response.Json(200, Load()));
            On("monitor", "GET", "slaves/currentload", (r, a) => Response.Json(200, new JArray(Load())));
            On(qss, "POST", "notifier/notified", (r, a) => Response.Empty());
            On(qss, "GET", "verification/task/{}/canexecute", (r, a) =>
            {
                var task = _store.Find(Id(a[0], "Task"), IsTask);
                return Response.Json(200, new JObject
                {
                    ["schemaPath"] = "TaskVerificationResponse", ["hostName"] = _host,
                    ["canExecuteTask"] = task != null && (bool?)task.Item2["enabled"] != false,
                    ["errorMessage"] = task == null ? "No task with id " + a[0] : (bool?)task.Item2["enabled"] == false ? "The task is disabled" : ""
                });
            });
            On(qss, "GET", "verification/task/{}/isexecuting", (r, a) => Response.Json(200, Executing(Id(a[0], "Task"))));
            On(qss, "GET", "verification/execution/{}/isactive", (r, a) =>
            {
                lock (_gate)
                    return Response.Json(200, _executions.ContainsKey(Id(a[0], "ExecutionResult")));
            });
            On(qss, "GET", "execution/executingtasks", (r, a) =>
            {
                lock (_gate)
                    return Response.Json(200, new JArray(_executions.Values.Select(e => e.Item2.ToString()).Distinct()));
            });
            On(qss, "GET", "execution/activeexecutions", (r, a) =>
            {
                lock (_gate)
                    return Response.Json(200, new JArray(_executions.Keys.Select(k => k.ToString())));
            });
            On("monitor", "GET", "monitor/metrics", (r, a) =>
            {
                lock (_gate)
                    return Response.Json(200, new JArray(
                        new JObject { ["schemaPath"] = "SimplePerformanceCounter", ["name"] = "ActiveExecutions", ["value"] = _executions.Count },
                        new JObject { ["schemaPath"] = "SimplePerformanceCounter", ["name"] = "RequestsServed", ["value"] = _requests },
                        new JObject { ["schemaPath"] = "SimplePerformanceCounter", ["name"] = "UptimeSeconds", ["value"] = (long)(DateTime.UtcNow - _start).TotalSeconds }));
            });
            // The one slave is this program's own port 5151.
            On("monitor", "GET", "slaves", (r, a) => Response.Json(200, new JArray(new JObject
            {
                ["uri"] = "https://" + _host + ":5151/qss", ["LastCheckTimestamp"] = Store.Now(), ["isAlive"] = true
            })));
        }

        private Response Finished(Request request, string[] args, int status)
        {
            Finish(request, Id(args[1], "ExecutionResult"), status);
            return Response.Empty();
        }

        private void Others()
        {
            On("configuration", "POST", "servernode/register", (r, a) =>
            {
                var node = Object(r, "ServerNodeRegistrationContainer")["rimNodeConfiguration"] as JObject
                    ?? throw new ServiceException(400, "ServerNodeRegistrationContainer.RimNodeConfiguration", "The rim node's configuration is missing");
                _store.Add("servernodeconfiguration", node, UserOf(r));
                return Response.Empty();
            });
            On("configuration", "POST", "servernode/activate", (r, a) =>
            {
                var id = Id((string)Object(r, "ServerNodeActivationContainer")["rimNodeConfigurationId"], "ServerNodeActivationContainer.RimNodeConfigurationId");
                _store.Update("servernodeconfiguration", id, new JObject { ["activated"] = true }, UserOf(r));
                return Response.Empty();
            });
            On("setup", "POST", "certificatedistribution", (r, a) =>
            {
                // The certificate package is only checked to be a JSON object and is then dropped.
                // No certificate is installed or changed, and the stores keep whatever
                // SenseCertificates put there.
                Object(r, "CertificatePackageData");
                return Response.Empty();
            });
            On("setup", "GET", "certificatedistribution/ping", (r, a) => Response.Json(200, true));
            // Certificate export: this machine's Sense certificates, written for each named machine to
            // a folder of its own in the export folder, whose path is the answer.
            On("qrs", "POST", "certificatedistribution/exportcertificates", (r, a) =>
            {
                var ask = Object(r, "CertificateExportParameters");
                if (new[] { "1", "pem" }.Contains(((string)ask["exportFormat"] ?? "").ToLowerInvariant()))
                    throw new ServiceException(400, "CertificateExportParameters.ExportFormat", "Only the Windows format is exported here");
                var password = (string)ask["certificatePassword"] ?? "";
                foreach (var machine in (ask["machineNames"] as JArray ?? new JArray()).Select(m => (string)m))
                {
                    var folder = Directory.CreateDirectory(Path.Combine(ExportFolder, machine)).FullName;
                    File.WriteAllBytes(Path.Combine(folder, "client.pfx"), SenseCertificates.FindClient().Export(X509ContentType.Pfx, password));
                    File.WriteAllBytes(Path.Combine(folder, "server.pfx"), SenseCertificates.FindService().Export(X509ContentType.Pfx, password));
                    File.WriteAllBytes(Path.Combine(folder, "root.cer"), SenseCertificates.FindRoot().Export(X509ContentType.Cert));
                }
                return Response.Json(201, ExportFolder);
            });
            // The SDK reads the bare state; the status helper of the test support reads {"value": state}.
            On("status", "GET", "servicestate", (r, a) => r.Path.EndsWith("/")
                ? Response.Json(200, 2) : Response.Json(200, new JObject { ["value"] = 2 }));
            On("ssl", "GET", "ping", (r, a) => Response.Json(200, _host));
            On("migrate", "GET", "ping", (r, a) => Response.Json(200, true));
            On("unlock", "GET", "rim/setup", (r, a) =>
            {
                lock (_gate)
                    return Response.Json(200, _unlockPassword != null);
            });
            On("unlock", "POST", "rim/setup/{}", (r, a) =>
            {
                lock (_gate)
                    _unlockPassword = a[0];
                return Response.Json(200, true);
            });

            // Test mode, kept apart per port (4240 repository, 4245 proxy).
            On("test", "POST", "notification", (r, a) =>
            {
                var handle = Guid.NewGuid();
                lock (_gate)
                    _testListeners[handle] = Object(r, "TestNotificationSettings");
                return Response.Json(201, handle);
            });
            On("test", "DELETE", "notification", (r, a) =>
            {
                lock (_gate)
                    return _testListeners.Remove(Id(r["handle"], "TestNotificationSettings")) ? Response.Empty() : Response.Error(404, "TestNotificationSettings", "No listener " + r["handle"]);
            });
            On("test", "GET", "log/facility", (r, a) => Facilities(r, f => Response.Json(200, new JArray(f.OrderBy(n => n)))));
            On("test", "GET", "log", (r, a) => Facilities(r, f => Response.Json(200, f.Contains(r["facility"] ?? ""))));
            On("test", "POST", "log/activate", (r, a) => Facilities(r, f => f.Add(r["facility"] ?? "")));
            On("test", "POST", "log/deactivate", (r, a) => Facilities(r, f => f.Remove(r["facility"] ?? "")));
            On("test", "POST", "log/traffic", (r, a) => Facilities(r, f => r["enable"] == "true" ? f.Add("Traffic") : f.Remove("Traffic")));
            // Entities live only in memory and are deleted at once: there is no cache to reload and nothing to clean.
            On("test", "POST", "entitycache/reload", (r, a) => Response.Empty());
            On("test", "POST", "cleanAgent/start", (r, a) => Response.Empty());
            On("test", "POST", "entity/cleanOrphans", (r, a) => Response.Empty());
        }

        /// <summary>
        /// The debug switches of the port's service: PUT /debug sets them (a list of names such as
        /// "On"), GET /debug reads them; none until set.
        /// </summary>
        private Response Debug(Request request)
        {
            lock (_gate)
            {
                if (request.Method == "PUT")
                    _debug[request.Port] = request.Json() as JArray ?? throw new ServiceException(400, "Debug", "A list of switches is expected");
                return request.Method == "PUT" || request.Method == "GET"
                    ? Response.Json(200, _debug.TryGetValue(request.Port, out var switches) ? switches : new JArray()) : null;
            }
        }

        /// <summary>Reads or changes the active log facilities of the request's port.</summary>
        private Response Facilities(Request request, Func<HashSet<string>, object> use)
        {
            lock (_gate)
            {
                if (!_logFacilities.TryGetValue(request.Port, out var facilities))
                    _logFacilities[request.Port] = facilities = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                return use(facilities) as Response ?? Response.Empty();
            }
        }
    }
}
