/*
 * Typed client wrappers for two services. Main binds a REST client to the /qps root on a
 * caller-given port and groups its calls into About (description, OpenAPI, defaults, relations,
 * enums) and Proxy (tickets, users, sessions, errors, notifications, status). TestMode binds a
 * client to /test on the fixed port 4245 for log-facility switches. Each wrapper method builds a
 * path from its arguments, adds query parameters where needed and forwards the call to the shared
 * client. Both wrappers keep a ConcurrentBag of delete actions that callers queue and CleanUp
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.SDK.Interface;
using System.Collections.Concurrent;

namespace Garvovex.Backend.SDK.Interface
{
	/// <summary>
	/// Abstract and without members of its own; it only groups Main and TestMode.
	/// </summary>
	public abstract class Proxy
	{
		public class Main : IRESTInterface
		{
			#region Constructors

			/// <summary>
			/// userDirectory and userId are optional and go straight to the client, where
			/// ClientUserDirectory and ClientUserId can change them later. The last constructor
			/// argument is true here and false in TestMode.
			/// </summary>
			public Main(string hostName, int port, string userDirectory = null, string userId = null)
			{
				RESTClient = new RESTClient(hostName, "/qps", port, userDirectory, userId, true);
				// A ConcurrentBag lets actions be queued from several threads, but it keeps no
				// order, so deletes need not run in the order they were added.
				Deletes = new ConcurrentBag<Action>();

				// Both sub-interfaces hold this Main and read its RESTClient on each call, so they
				// use the same client as the wrapper.
				About = new AboutInterface(this);
				Proxy = new ProxyInterface(this);
			}

			#endregion


			#region Members

			private ConcurrentBag<Action> Deletes { get; set; }

			#endregion


			#region IRESTInterface Implementation

			public IRESTClient RESTClient { get; private set; }

			public RESTResponse LastResponse => RESTClient.LastResponse;

			public string ClientUserDirectory { get { return RESTClient.UserDirectory; } set { RESTClient.UserDirectory = value; } }

			public string ClientUserId { get { return RESTClient.UserId; } set { RESTClient.UserId = value; } }

			public IDictionary<string, string> ClientHeaders { get { return RESTClient.Headers; } }

			/// <summary>
			/// Hands a list copy of the bag to ExecuteDeletes, which runs each action and ignores
			/// any that throw.
			/// </summary>
			public void CleanUp()
			{
				InterfaceSupport.ExecuteDeletes(Deletes.ToList());
			}

			public void AddDeleteAction(Action action)
			{
				Deletes.Add(action);
			}

			#endregion


			#region Public Interfaces

			public AboutInterface About { get; private set; }

			public class AboutInterface
			{
				private readonly Main _proxyMain;

				public AboutInterface(Main proxyMain)
				{
					_proxyMain = proxyMain;
				}

				/// <summary>
				/// Only arguments that are not null become query parameters, although the
				/// attribute's template lists all three.
				/// </summary>
				[HTTPSignature("GET", "/qps", "/about/description?extended={extended}&method={method}&format={format}")]
				public List<string> GetDescription(bool? extended = null, string method = null, string format = null)
				{
					var parameters = new Dictionary<string, string>();
					if (extended.HasValue)
						parameters.Add("extended", extended.ToString().ToLower());
					if (method != null)
						parameters.Add("method", method);
					if (format != null)
						parameters.Add("format", format);

					return _proxyMain.RESTClient.Get<List<string>>("/about/description", parameters);
				}


				[HTTPSignature("GET", "/qps", "/about/openapi")]
				public List<string> GetInterfaces()
				{
					return _proxyMain.RESTClient.Get<List<string>>("/about/openapi");
				}

				[HTTPSignature("GET", "/qps", "/about/openapi/{interfaceName}")]
				public dynamic GetOpenApiSpec(string interfaceName)
				{
					// interfaceName is appended as given, so "proxy" gives /about/openapi/proxy,
					// and the body comes back as dynamic.
					return _proxyMain.RESTClient.Get<dynamic>("/about/openapi/" + interfaceName);
				}

				[HTTPSignature("GET", "/qps", "/about/default?listentries={listEntries}")]
				public Dictionary<string, dynamic> GetAllDefaults(bool? listEntries = null)
				{
					var parameters = new Dictionary<string, string>();
					if (listEntries.HasValue)
						parameters.Add("listentries", listEntries.ToString().ToLower());

					return _proxyMain.RESTClient.Get<Dictionary<string, dynamic>>("/about/default", parameters);
				}

				[HTTPSignature("GET", "/qps", "/about/relations")]
				public List<string> GetRelations()
				{
					return _proxyMain.RESTClient.Get<List<string>>("/about/relations");
				}

				[HTTPSignature("GET", "/qps", "/about/enums")]
				public Dictionary<string, EnumDescription> GetEnumDescriptions()
				{
					return _proxyMain.RESTClient.Get<Dictionary<string, EnumDescription>>("/about/enums");
				}
			}


			public ProxyInterface Proxy { get; private set; }

			public class ProxyInterface
			{
				private readonly Main _proxyMain;

				public ProxyInterface(Main proxyMain)
				{
					_proxyMain = proxyMain;
				}

				#region Ticket

				[HTTPSignature("POST", "/qps", "/ticket")]
				public TicketResponse PostTicket(TicketRequest request)
				{
					// The request and response types differ, so this uses the two-type-argument
					// Post.
					return _proxyMain.RESTClient.Post<TicketRequest, TicketResponse>("/ticket", request);
				}


				[HTTPSignature("POST", "/qps", "/{virtualproxy}/ticket")]
				public TicketResponse PostTicketForVirtualProxy(TicketRequest request, string virtualproxy)
				{
					// Virtual-proxy variants put the name first in the path: "vp" gives /vp/ticket
					// under the /qps root.
					return _proxyMain.RESTClient.Post<TicketRequest, TicketResponse>("/" + virtualproxy + "/ticket", request);
				}

				#endregion

				#region User

				[HTTPSignature("GET", "/qps", "/user/{directory}/{id}")]
				public SessionData[] GetUser(string directory, string id)
				{
					// Segments are joined as given: directory "D" and id "u1" give /user/D/u1.
					return _proxyMain.RESTClient.Get<SessionData[]>("/user/" + directory + "/" + id);
				}


				[HTTPSignature("GET", "/qps", "/{virtualproxy}/user/{directory}/{id}")]
				public SessionData[] GetUserForVirtualProxy(string virtualproxy, string directory, string id)
				{
					return _proxyMain.RESTClient.Get<SessionData[]>("/" + virtualproxy + "/user/" + directory + "/" + id);
				}


				[HTTPSignature("DELETE", "/qps", "/user/{directory}/{id}")]
				public SessionData[] DeleteUser(string directory, string id)
				{
					// The DELETE response is read back as a SessionData array, the same type that
					// GetUser returns.
					return _proxyMain.RESTClient.Delete<SessionData[]>("/user/" + directory + "/" + id);
				}


				[HTTPSignature("DELETE", "/qps", "/{virtualproxy}/user/{directory}/{id}")]
				public SessionData[] DeleteUserForVirtualProxy(string virtualproxy, string directory, string id)
				{
					return _proxyMain.RESTClient.Delete<SessionData[]>("/" + virtualproxy + "/user/" + directory + "/" + id);
				}

				#endregion

				#region Session

				[HTTPSignature("GET", "/qps", "/session/{id}")]
				public SessionData GetSession(string id)
				{
					return _proxyMain.RESTClient.Get<SessionData>("/session/" + id);
				}


				[HTTPSignature("GET", "/qps", "/{virtualproxy}/session/{id}")]
				public SessionData GetSessionForVirtualProxy(string virtualproxy, string id)
				{
					return _proxyMain.RESTClient.Get<SessionData>("/" + virtualproxy + "/session/" + id);
				}


				[HTTPSignature("POST", "/qps", "/session")]
				public AddedSession PostSession(SessionData session)
				{
					// Returns AddedSession rather than the posted SessionData, hence the
					// two-type-argument form.
					return _proxyMain.RESTClient.Post<SessionData, AddedSession>("/session", session);
				}


				[HTTPSignature("POST", "/qps", "/{virtualproxy}/session")]
				public AddedSession PostSessionForVirtualProxy(SessionData session, string virtualproxy)
				{
					return _proxyMain.RESTClient.Post<SessionData, AddedSession>("/" + virtualproxy + "/session", session);
				}


				[HTTPSignature("DELETE", "/qps", "/session/{id}")]
				public DeletedSession DeleteSession(string id)
				{
					return _proxyMain.RESTClient.Delete<DeletedSession>("/session/" + id);
				}


				[HTTPSignature("DELETE", "/qps", "/{virtualproxy}/session/{id}")]
				public DeletedSession DeleteSessionForVirtualProxy(string virtualproxy, string id)
				{
					return _proxyMain.RESTClient.Delete<DeletedSession>("/" + virtualproxy + "/session/" + id);
				}

				#endregion

				#region Error, GetNotification, Status, Testing Mode, Health Check

				[HTTPSignature("POST", "/qps", "/error")]
				public void PostError(ModuleError error)
				{
					// Uses the single-type Post, so the response is typed as ModuleError; the
					// return value is discarded.
					_proxyMain.RESTClient.Post<ModuleError>("/error", error);
				}


				[HTTPSignature("POST", "/qps", "/notified")]
				public void GetNotification(List<ExternalChangeInfo> changeInfos)
				{
					// Sends the list as a POST body to /notified and ignores the typed result.
					_proxyMain.RESTClient.Post<List<ExternalChangeInfo>>("/notified", changeInfos);
				}


				[HTTPSignature("GET", "/qps", "/alive")]
				public bool GetStatus()
				{
					// The response body is deserialized straight to a bool.
					return _proxyMain.RESTClient.Get<bool>("/alive");
				}


				[HTTPSignature("GET", "/qps", "/about/testmode")]
				public bool TestModeIsEnabled()
				{
					return _proxyMain.RESTClient.Get<bool>("/about/testmode");
				}


				[HTTPSignature("GET", "/qps", "/health")]
				public string HealthCheck()
				{
					return _proxyMain.RESTClient.Get<string>("/health");
				}
				#endregion
			}

			#endregion
		}

		public class TestMode : IRESTInterface
		{
			#region Constructors

			/// <summary>
			/// Only the host is configurable: the root /test and port 4245 are fixed, and there is
			/// no port parameter.
			/// </summary>
			public TestMode(string hostName, string userDirectory = null, string userId = null)
			{
				RESTClient = new RESTClient(hostName, "/test", 4245, userDirectory, userId, false);
				Deletes = new ConcurrentBag<Action>();

				Test = new TestInterface(this);
			}

			#endregion


			#region Members

			private ConcurrentBag<Action> Deletes { get; set; }

			#endregion


			#region IRESTInterface Implementation

			public IRESTClient RESTClient { get; private set; }

			public RESTResponse LastResponse => RESTClient.LastResponse;

			public string ClientUserDirectory { get { return RESTClient.UserDirectory; } set { RESTClient.UserDirectory = value; } }

			public string ClientUserId { get { return RESTClient.UserId; } set { RESTClient.UserId = value; } }

			public IDictionary<string, string> ClientHeaders { get { return RESTClient.Headers; } }

			/// <summary>
			/// Same teardown as Main.CleanUp, over this wrapper's own bag.
			/// </summary>
			public void CleanUp()
			{
				InterfaceSupport.ExecuteDeletes(Deletes.ToList());
			}

			public void AddDeleteAction(Action action)
			{
				Deletes.Add(action);
			}

			#endregion


			#region Public Interface

			public TestInterface Test { get; private set; }

			public class TestInterface
			{
				private readonly TestMode _proxyTestMode;

				public TestInterface(TestMode proxyTestMode)
				{
					_proxyTestMode = proxyTestMode;
				}

				[HTTPSignature("GET", "/test", "/log/facility")]
				public List<string> GetLogFacilities()
				{
					return _proxyTestMode.RESTClient.Get<List<string>>("/log/facility");
				}


				[HTTPSignature("GET", "/test", "/log?facility={facility}")]
				public bool LogIsActive(ProxyTestModeLogFacility facility)
				{
					// The enum value's ToString, its member name, is sent as the facility query
					// value.
					var parameters = new Dictionary<string, string> { { "facility", facility.ToString() } };
					return _proxyTestMode.RESTClient.Get<bool>("/log", parameters);
				}


				[HTTPSignature("POST", "/test", "/log/activate?facility={facility}")]
				public void ActivateLog(ProxyTestModeLogFacility facility)
				{
					var parameters = new Dictionary<string, string> { { "facility", facility.ToString() } };
					// Naming the type argument dynamic binds this call to Post<T> rather than the
					// non-generic Post(dynamic). The body is null, only the facility parameter
					// carries data, and the result is discarded.
					_proxyTestMode.RESTClient.Post<dynamic>("/log/activate", null, parameters);
				}


				[HTTPSignature("POST", "/test", "/log/deactivate?facility={facility}")]
				public void DeactivateLog(ProxyTestModeLogFacility facility)
				{
					var parameters = new Dictionary<string, string> { { "facility", facility.ToString() } };
					// Mirrors ActivateLog with the deactivate path.
					_proxyTestMode.RESTClient.Post<dynamic>("/log/deactivate", null, parameters);
				}
			}

			#endregion
		}
	}
}
