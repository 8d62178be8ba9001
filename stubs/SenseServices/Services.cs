// Part of the Garvovex Sense services stand-in (the real services are host programs that cannot be
// had): the routes of the repository (QRS, generic over every entity type), proxy (QPS), scheduler
// (QSS and its monitor), configuration, setup, status, SSL ping, test-mode, migration and unlock
// services, the engine's JSON-RPC websocket and health check, and each service's debug switches.
// What they answer was stored or is computed from the requests; licences are always refused.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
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

        /// <summary>The engine: JSON-RPC over the websocket, for services only; a user gets no licence.</summary>
        public void Engine(WebSocket socket)
        {
            var user = socket.Request.User;
            if (user != null && !user.StartsWith("INTERNAL\\", StringComparison.OrdinalIgnoreCase))
            {
                socket.Send(new JObject { ["jsonrpc"] = "2.0", ["method"] = "OnLicenseAccessDenied", ["params"] = new JObject { ["user"] = user, ["message"] = "No license is available for " + user } }
                    .ToString(Newtonsoft.Json.Formatting.None));
                return;
            }
            for (var text = socket.Receive(); text != null; text = socket.Receive())
            {
                var call = Json.Parse(text) as JObject ?? new JObject();
                var method = (string)call["method"];
                var reply = new JObject { ["jsonrpc"] = "2.0", ["id"] = call["id"] };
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

        private JObject NodeReference => new JObject { ["id"] = _nodeId.ToString(), ["name"] = Node["name"], ["hostName"] = Node["hostName"] };

        /// <summary>A single-node site: its central node and the services this program stands in for.</summary>
        private void Seed()
        {
            const string system = "INTERNAL\\sa_repository";
            _nodeId = Guid.Parse((string)_store.Add("servernodeconfiguration", new JObject
            {
                ["name"] = "Central", ["hostName"] = _host, ["isCentral"] = true, ["nodePurpose"] = 0,
                ["engineEnabled"] = true, ["proxyEnabled"] = true, ["schedulerEnabled"] = true, ["printingEnabled"] = false
            }, system)["id"]);
            foreach (var service in new[] { "repositoryservice", "proxyservice", "schedulerservice", "engineservice" })
                _store.Add(service, new JObject { ["serverNodeConfiguration"] = NodeReference, ["settings"] = new JObject() }, system);
            _store.Add("servicecluster", new JObject { ["name"] = "ServiceCluster", ["settings"] = new JObject() }, system);
            for (var serviceType = 0; serviceType < 4; serviceType++)
                _store.Add("servicestatus", new JObject { ["serverNodeConfiguration"] = NodeReference, ["serviceType"] = serviceType, ["serviceState"] = 2, ["timestamp"] = Store.Now() }, system);
        }

        private void OnChanged(Change change)
        {
            var type = change.TypePath.ToLowerInvariant();
            if (type == "app" && change.ChangeType == Store.Deleted)
                lock (_gate)
                    _appFiles.Remove(Guid.Parse((string)change.Entity["id"]));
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
                    return Response.Json(200, new JArray(_store.List(typePath, request["filter"], request["orderby"]).Select(e => Privileges(Condensed(e), request))));
                case "GET full":
                    return Response.Json(200, new JArray(_store.List(typePath, request["filter"], request["orderby"]).Select(e => Privileges(e, request))));
                case "GET count":
                    return Response.Json(200, _store.List(typePath, request["filter"]).Count);
                case "POST ":
                    return Response.Json(201, Privileges(_store.Add(typePath, Object(request, name), user), request));
                case "POST many":
                    return Response.Json(201, new JArray(((request.Json() as JArray) ?? throw new ServiceException(400, name, "A list is expected"))
                        .Select(item => _store.Add(typePath, item as JObject ?? throw new ServiceException(400, name, "An object is expected"), user))));
                case "POST previewcreateprivilege":
                    return Response.Json(200, true);
                case "POST table":
                    return Response.Json(201, Tables.Build(_store.List(typePath, request["filter"]), request.Json() as JObject, request));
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

        private static JObject Object(Request request, string schemaPath) =>
            request.Json() as JObject ?? throw new ServiceException(400, schemaPath, "A JSON object is expected");

        /// <summary>The condensed form: the entity's plain values, without its lists and objects.</summary>
        private static JObject Condensed(JObject entity) => new JObject(entity.Properties().Where(p => p.Value is JValue));

        /// <summary>With ?privileges=true: what this stand-in lets every caller do (it has no rules).</summary>
        private static JObject Privileges(JObject entity, Request request)
        {
            if (request["privileges"] == "true")
                entity["privileges"] = new JArray("create", "read", "update", "delete");
            return entity;
        }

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
            On(qrs, "GET", "about/api/default/*", (r, a) => Response.Json(200, new JObject
            {
                ["id"] = Guid.Empty.ToString(), ["createdDate"] = "1753-01-01T00:00:00.000Z", ["modifiedDate"] = "1753-01-01T00:00:00.000Z",
                ["modifiedByUserName"] = "", ["schemaPath"] = Store.TypeName(a[0].ToLowerInvariant())
            }));
            On(qrs + " qps", "GET", "about/testmode", (r, a) => Response.Json(200, true));
            Handler health = (r, a) => Response.Json(200, "Running since " + _start.ToString("o") + ", " + _requests + " requests served");
            On(qrs + " qps qss", "GET", "health", health);
            On("health", "GET", "", health);
            On(qrs, "GET", "servernodeconfiguration/local", (r, a) => Response.Json(200, Node));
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
            foreach (var category in new[] { "security", "license" })
                On(qrs, "POST", "systemrule/" + category + "/audit", (r, a) => Response.Json(200, Audit(Object(r, "AuditParameters"), category)));
            // Reads are filtered here, in the repository.
            On(qrs, "GET", "systemrule/security/readaccesscontrolmode", (r, a) => Response.Json(200, "RepositoryFiltering"));

            // Licences: none is ever granted.
            On(qrs, "GET", "license", (r, a) => Response.Empty(200));
            On(qrs, "GET", "license/datamarket", (r, a) => Response.Empty(200));
            On(qrs, "GET", "license/datamarket/termsacceptance", (r, a) => Response.Empty(200));
            On(qrs, "GET", "license/download", (r, a) => Refuse("License"));
            On(qrs, "POST", "license", (r, a) => Refuse("License"));
            foreach (var method in new[] { "POST", "PUT" })
                On(qrs, method, "license/*", (r, a) => a[0].EndsWith("table", StringComparison.OrdinalIgnoreCase) ? null : Refuse("License"));

            // User directory connectors: a sync reads the connector's source, and no connector here
            // has one, so it finds no users; deleting a connector deletes its users and sync tasks.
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
                foreach (var user in _store.List("user", "userDirectory eq '" + ((string)directory["name"] ?? "").Replace("'", "''") + "'"))
                    _store.Delete("user", Guid.Parse((string)user["id"]));
                foreach (var task in _store.List("usersynctask", "userDirectory.id eq '" + id + "'"))
                    _store.Delete("usersynctask", Guid.Parse((string)task["id"]));
                _store.Delete("userdirectory", id);
                return Response.Empty();
            });
            // The table of all tasks, of whatever type.
            On(qrs, "POST", "task/table", (r, a) => Response.Json(201, Tables.Build(
                new[] { "reloadtask", "externalprogramtask", "usersynctask" }.SelectMany(t => _store.List(t, r["filter"])), r.Json() as JObject, r)));

            // Selections.
            On(qrs, "POST", "selection/*", (r, a) => Guid.TryParse(a[0].Split('/')[0], out _) ? null : Response.Json(201, Select(r, a[0].ToLowerInvariant())));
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

            // Content libraries: the uploaded file is kept and listed as a reference of its library.
            On(qrs, "POST", "contentlibrary/{}/uploadfile", (r, a) => Response.Json(201, Content(r, a[0], r.Body)));
            On(qrs, "DELETE", "contentlibrary/{}/deletecontent", (r, a) =>
            {
                Content(r, a[0], null);
                return Response.Empty();
            });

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
            var rules = _store.List("systemrule", "category eq '" + category + "' and disabled ne true")
                .Where(rule => ((string)rule["resourceFilter"] ?? "").Split(',')
                    .Any(f => Regex.IsMatch(type + "_", "^" + Regex.Escape(f.Trim()).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase))).ToList();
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

        /// <summary>Stores (or, for a null file, deletes) a library file; returns its URL.</summary>
        private string Content(Request request, string name, byte[] file)
        {
            var path = request["externalpath"] ?? throw new ServiceException(400, "ContentLibrary", "externalpath is missing");
            var url = "/content/" + name + "/" + path;
            lock (_gate)
            {
                if (file != null && _contentFiles.ContainsKey(url) && request["overwrite"] != "true")
                    throw new ServiceException(409, "ContentLibrary", "The file " + url + " exists; set overwrite to replace it");
                if (file == null && !_contentFiles.Remove(url))
                    throw new ServiceException(404, "ContentLibrary", "No file " + path + " in " + name);
                var library = _store.List("contentlibrary", "name eq '" + name.Replace("'", "''") + "'").FirstOrDefault()
                    ?? _store.Add("contentlibrary", new JObject { ["name"] = name, ["type"] = 0, ["references"] = new JArray() }, UserOf(request));
                var references = new JArray((library["references"] as JArray ?? new JArray()).Where(f => (string)f["logicalPath"] != url));
                if (file != null)
                {
                    references.Add(new JObject { ["id"] = Guid.NewGuid().ToString(), ["logicalPath"] = url, ["externalPath"] = path, ["size"] = file.Length });
                    _contentFiles[url] = file;
                }
                _store.Update("contentlibrary", Guid.Parse((string)library["id"]), new JObject { ["references"] = references }, UserOf(request));
            }
            return url;
        }

        private JObject App(string id) => _store.Get("app", Id(id, "App")) ?? throw Store.NotFound("app", Guid.Parse(id));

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
            var types = new[] { "reloadtask", "externalprogramtask", "usersynctask" };
            var task = types.SelectMany(t => _store.List(t, "name eq '" + (name ?? "").Replace("'", "''") + "'")).FirstOrDefault()
                ?? throw new ServiceException(404, "Task", "No task named " + name);
            return Guid.Parse((string)task["id"]);
        }

        /// <summary>
        /// Starts an execution of the task: its last execution result reads Started until the
        /// scheduler is told it completed, failed or stopped. Nothing is run here.
        /// </summary>
        private Guid Start(Request request, Guid taskId)
        {
            var task = _store.Find(taskId, IsTask) ?? throw new ServiceException(404, "Task", "No task with id " + taskId);
            var execution = Guid.NewGuid();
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
            var result = (_store.Get(execution.Item1, execution.Item2)?["operational"] as JObject)?["lastExecutionResult"] as JObject ?? new JObject();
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
            // The proxy's and the scheduler's one interface each: its OpenAPI description lists the
            // routes served here and carries the service's version.
            foreach (var root in new[] { qps, "qss" })
            {
                On(root, "GET", "about/openapi", (r, a) => Response.Json(200, new JArray(root)));
                On(root, "GET", "about/openapi/{}", (r, a) => a[0] != root ? null : Response.Json(200, new JObject
                {
                    ["openapi"] = "3.0.1", ["info"] = new JObject { ["title"] = root, ["version"] = Version },
                    ["paths"] = new JObject(_routes[root].GroupBy(route => "/" + string.Join("/", route.Item2))
                        .Select(path => new JProperty(path.Key, new JObject(path.Select(route => route.Item1.ToLowerInvariant()).Distinct().Select(m => new JProperty(m, new JObject()))))))
                }));
            }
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
