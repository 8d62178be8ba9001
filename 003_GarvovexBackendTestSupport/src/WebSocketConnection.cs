/*
 * Test client for websocket connections to the backend services, built on the communication
 * library resolved from an Autofac container whose log manager is a Moq mock. Each Open method
 * builds a URL and a ClientSecurityConfiguration for one way of authenticating, then hands both to
 * OpenWebSocketConnection, which waits up to 10 seconds for the connect or error event. Once a
 * connection is open, SendMessage and WaitForResponse exchange engine messages. Results come back
 * as strings, with failures as text starting "Error: " rather than exceptions. Dispose releases
 * the events, the session and the container.
 */
using Autofac;
using Moq;
using NUnit.Framework;
using Garvovex.Sense.Communication;
using Garvovex.Sense.Communication.Communication;
using Garvovex.Sense.Communication.Communication.Security;
using Garvovex.Sense.Communication.Communication.WebSocketProtocol;
using Garvovex.Sense.Communication.Ioc;
using Garvovex.Sense.Common.Ioc;
using Garvovex.Sense.Logging;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Garvovex.Backend.Test.Support.GenericHelpers;

namespace Garvovex.Backend.Test.Support
{
    /// <summary>
    /// Wraps one websocket session. Callbacks on the communication library's threads set events
    /// that the test thread waits on. Sending a message resets the message event, so its wait
    /// returns the reply to it; once an error is set, later waits return it at once.
    /// </summary>
    public class WebSocketConnection: IDisposable
    {
        private readonly string _hostName;
        /// <summary>
        /// Written by OnWebSocketError on a library thread and read only after the error event has
        /// been observed.
        /// </summary>
        private string _error;
        /// <summary>
        /// Holds the last message other than authentication information; each new message
        /// overwrites it.
        /// </summary>
        private string _message;
        private readonly IWebSocketFactory _webSocketFactory;
        private readonly IContainer _container;
        private readonly ISecurityConfigurator _securityConfigurator;
        /// <summary>
        /// Null until OnWebSocketConnection runs, so SendMessage before a successful open throws
        /// NullReferenceException.
        /// </summary>
        private IWebSocketSession _webSocketSession;
        private readonly ManualResetEventSlim _webSocketConnected;
        private readonly ManualResetEventSlim _webSocketError;
        private readonly ManualResetEventSlim _webSocketMessage;
        private readonly ManualResetEventSlim _webSocketCompleted;

        public WebSocketConnection(string hostName)
        {
            _hostName = hostName;

            // Each instance owns its own container, and Dispose releases it together with the
            // factory and configurator resolved from it.
            _container = IoCContainer.CreateContainer(builder =>
            {
                builder.RegisterModule(new CommunicationInjectionModule());
                builder.Register(_ =>
                {
                    // DefaultValue.Mock makes members of the mocked log manager return further
                    // mocks instead of null, so logging calls inside the library do not fail.
                    var mock = new Mock<IQSLogManager> {DefaultValue = DefaultValue.Mock};
                    return mock.Object;
                }).As<IQSLogManager>();
            });

            _webSocketFactory = _container.Resolve<IWebSocketFactory>();
            _securityConfigurator = _container.Resolve<ISecurityConfigurator>();

            _webSocketConnected = new ManualResetEventSlim(false);
            _webSocketError = new ManualResetEventSlim(false);
            _webSocketMessage = new ManualResetEventSlim(false);
            _webSocketCompleted = new ManualResetEventSlim(false);
        }

        /// <summary>
        /// Selects the path for OpenWebSocketConnectionAndSendMessage: QrsData uses /hub/qrsData,
        /// EngineData uses /app/engineData.
        /// </summary>
        public enum WebSocketMessageTarget
        {
            EngineData,
            QrsData
        }

        /// <summary>
        /// timeout is in seconds. Errors raised by the send reach OnWebSocketError and end the wait
        /// with the error text.
        /// </summary>
        public string SendMessage(string message, int timeout, List<string> parameters = null)
        {
            string serializedMessage = Serialize.SerializeEngineMessage(message, parameters);
            // Reset before sending so that a message left over from earlier cannot satisfy this
            // wait.
            _webSocketMessage.Reset();
            _webSocketSession.SendAsync(serializedMessage, null, OnWebSocketError);
            return WaitForResponse(timeout);
        }

        public string OpenWebSocketConnectionAndSendMessage(WebSocketMessageTarget webSocketMessageTarget, string userId, string jsonMessage, bool ssl, string headerName, string userAgentString = "", string virtualProxy = "", bool mockDomain = false)
        {
            string virtualProxyKeyWord = webSocketMessageTarget == WebSocketMessageTarget.QrsData ? "/hub/qrsData" : "/app/engineData";
            // Opens a second, short-lived connection to the same host rather than using this
            // instance's session. With virtualProxy "vp" and QrsData, the URL path becomes
            // /vp/hub/qrsData/.
            using (WebSocketConnection webSocketconnection = new WebSocketConnection(_hostName))
            {
                string openResult = webSocketconnection.OpenAsHeaderUser(virtualProxy + virtualProxyKeyWord, userId, headerName, ssl,
                    userAgentString: userAgentString, mockDomain: mockDomain);
                if (openResult != "OK")
                {
                    return "Failed to open websocket connection: " + openResult;
                }
                // Waits up to 10 seconds for the reply; the inner connection is disposed when the
                // using block ends.
                string actualResponse = webSocketconnection.SendMessage(jsonMessage, 10);
                return actualResponse;
            }
        }


        public void CheckQvVersion()
        {
            string qvVersionResponse = GetQvVersion();
            // Passes for a version string starting with three dot-separated numbers, such as
            // "12.3.45".
            Assert.That(qvVersionResponse, Does.Match(@"^[0-9]+\.[0-9]+\.[0-9]+"));
        }

        public string GetQvVersion()
        {
            string response = SendMessage("QvVersion", 10); //Check websocket session is open and can communicate with Garvovex sense Engine.
            response = Serialize.DeserializeEngineResponse(response); //Deserialize to QvReponse
            return response;
        }

        public void CheckOnLicenseAccessDenied()
        {
            // Sends nothing and only waits for the next event. The check passes if the text
            // contains either marker, including error text from the error event.
            string response = WaitForResponse(10);
            Assert.IsTrue(response.Contains("OnLicenseAccessDenied") || response.Contains("WebSocketClosed"),
                                "OnLicenseAccessDenied or WebSocketClosed not received. The response contains: " + response);
        }

        public string OpenAsNtlmUser(string virtualProxy, bool ssl, NetworkCredential networkCredential = null)
        {
            string protocol = ssl ? "https://" : "http://";
            // An empty proxy gives the bare host; "vp" gives "/vp/".
            string path = virtualProxy == "" ? "" : "/" + virtualProxy + "/";
            Uri url = new Uri(protocol + _hostName + path);

            ClientSecurityConfiguration secConfig = _securityConfigurator.OpenAsNtlmUserViaProxy(ssl, networkCredential, true);
            return OpenWebSocketConnection(url, secConfig);
        }

        public string OpenAsHeaderUser(string virtualProxy, string userId, string headerName ,bool ssl, string userAgentString = "", bool mockDomain = false)
        {
            string protocol = ssl ? "https://" : "http://";
            string path = "/" + virtualProxy + "/";
            Uri url = new Uri(protocol + _hostName + path);

            ClientSecurityConfiguration secConfig = _securityConfigurator.OpenAsStaticHeaderUserViaProxy(userId, headerName, ssl , true);
            // A user agent takes precedence, so when both are given only User-Agent is set and no
            // Origin header is added.
            if (userAgentString != "")
            {
                secConfig.HeadersToInject["User-Agent"] = userAgentString;
            }
            else if (mockDomain)
            {
               secConfig.HeadersToInject["Origin"] = "http://" + _hostName;
            }

            return OpenWebSocketConnection(url, secConfig);
        }

        public string OpenWithExistingSession(string sessionId, bool ssl, string virtualProxy, string sessionCookie = "X-Garvovex-Session")
        {
            string protocol = ssl ? "https://" : "http://";
            string path = virtualProxy == "" ? "" : "/" + virtualProxy + "/";
            Uri url = new Uri(protocol + _hostName + path);

            ClientSecurityConfiguration secConfig = _securityConfigurator.OpenAsExistingSessionViaProxy(sessionId, ssl,
                                                                                                      sessionCookie);
            return OpenWebSocketConnection(url, secConfig);
        }

        public string OpenServiceConnection(bool ssl)
        {
            string protocol = ssl ? "https://" : "http://";
            // Port 4747 is used by both the service and the direct connection.
            Uri url = new Uri(protocol + _hostName + ":4747");

            ClientSecurityConfiguration secConfig = _securityConfigurator.OpenAsService(GarvovexSenseService.Repository, false);
            return OpenWebSocketConnection(url, secConfig);
        }

        public string OpenDirectConnection(bool ssl)
        {
            string protocol = ssl ? "https://" : "http://";
            Uri url = new Uri(protocol + _hostName + ":4747");

            ClientSecurityConfiguration secConfig = _securityConfigurator.OpenDirectConnectionAs("UserDirectory", "userId");

            return OpenWebSocketConnection(url, secConfig);
        }

        public string OpenWebSocketConnection(Uri uri, ClientSecurityConfiguration secConfig)
        {
            // Returns before connecting; the outcome arrives through OnWebSocketConnection or
            // OnWebSocketError on library threads.
            _webSocketFactory.GetWebSocketSessionAsync(uri, "", secConfig, OnWebSocketConnection, OnWebSocketError);

            WaitHandle[] waitHandles =
            {
                _webSocketConnected.WaitHandle,
                _webSocketError.WaitHandle
            };

            // WaitAny returns the lowest index among the signaled handles, so a connection wins
            // over an error that is also set. On timeout it returns WaitHandle.WaitTimeout, which
            // falls to the default case.
            int returnValue = WaitHandle.WaitAny(waitHandles, TimeSpan.FromSeconds(10));
            switch (returnValue)
            {
                case 0:
                    return "OK";
                case 1:
                    return "Error: " + _error;
                default:
                    return "Error: Connection timed out"; 
            }
        }

        public string WaitForResponse(int timeout)
        {
            WaitHandle[] waitHandles =
            {
                _webSocketMessage.WaitHandle,
                _webSocketError.WaitHandle
            };

            // Same ordering as the open: a pending message wins over a set error.
            int returnValue = WaitHandle.WaitAny(waitHandles, TimeSpan.FromSeconds(timeout));
            switch (returnValue)
            {
                case 0:
                    return _message;
                case 1:
                    return "Error: " + _error;
                default:
                    return "Error: Connection timed out";
            }
        }

        public void Dispose()
        {
            // The events are disposed first. A library callback that arrives afterwards and calls
            // Set would meet a disposed event.
            _webSocketConnected.Dispose();
            _webSocketError.Dispose();
            _webSocketMessage.Dispose();
            _webSocketCompleted.Dispose();
            if (_webSocketSession != null)
                _webSocketSession.Dispose();
            
            _container.Dispose();
        }

        private void OnWebSocketError(Exception ex)
        {
            // Stores the full exception text, including the stack trace, which the wait methods
            // return after "Error: ".
            _error = ex.ToString();
            _webSocketError.Set();
        }

        private void OnWebSocketConnection(IWebSocketSession wss)
        {
            // The session is stored before the event is set, so the waiting thread sees it once
            // OpenWebSocketConnection returns "OK".
            _webSocketSession = wss;
            _webSocketConnected.Set();
            _webSocketSession.SetupSubscription(OnWebSocketMessage, OnWebSocketError);
        }

        private void OnWebSocketMessage(string message)
        {
            // Authentication-information pushes are ignored, so they never count as the reply to a
            // sent message.
            if (!message.Contains("OnAuthenticationInformation"))
            {
                _message = message;
                _webSocketMessage.Set();
            }
        }

        /// <summary>
        /// Opens ws connection to port 4239 authenticating as Local System ("admin").
        /// Use this for testing the QRSerivce (i.e. contract tests).
        /// </summary>
        public string OpenServiceConnectionRepository(bool ssl, string proxyid = null,string virtualproxyprefix="")
        {
            
            string protocol = ssl ? "https://" : "http://";
            // Port 4239 is used by all three repository service connections below.
            Uri url = new Uri(protocol + _hostName + ":4239");

            ClientSecurityConfiguration secConfig = _securityConfigurator.OpenAsService(GarvovexSenseService.Repository, false);
            if (proxyid != null)
                secConfig.HeadersToInject["X-Garvovex-ProxyId"] = "ProxyId=" + proxyid + ";Prefix=" + virtualproxyprefix;
            return OpenWebSocketConnection(url, secConfig);
        }

        /// <summary>
        /// Opens ws connection to port 4239 authenticating as a random directory+user.
        /// This mimics a REST client and is meant for testing authorization.
        /// </summary>
        public string OpenServiceConnectionRepositoryAsDummy(bool ssl, string proxyid = null, string virtualproxyprefix = "")
        {
            string protocol = ssl ? "https://" : "http://";
            Uri url = new Uri(protocol + _hostName + ":4239");

            // Fixed lower-case directory and user names stand for an arbitrary caller.
            ClientSecurityConfiguration secConfig = _securityConfigurator.OpenDirectConnectionAs("userdirectory", "userid");
            if (proxyid != null)
                secConfig.HeadersToInject["X-Garvovex-ProxyId"] = "ProxyId=" + proxyid + ";Prefix=" + virtualproxyprefix;
            return OpenWebSocketConnection(url, secConfig);
        }

        /// <summary>
        /// Opens ws connection to port 4239 authenticating as some user with a security certificate
        /// that does not match against anything defined in repository.yaml
        /// </summary>
        public string OpenServiceConnectionRepositoryWithDummyConfigSec(bool ssl)
        {
            string protocol = ssl ? "https://" : "http://";
            Uri url = new Uri(protocol + _hostName + ":4239");

            var secConfig = _securityConfigurator.OpenDirectConnectionToPersonalEdition();
            return OpenWebSocketConnection(url, secConfig);
        }
    }
}
