/*
 * Carries text messages over client websockets for the callers. The injection module binds the
 * security configurator and the websocket factory as single instances. The factory copies a
 * ClientSecurityConfiguration onto a new ClientWebSocket, connects to the ws(s) form of the
 * address and hands back a session or an error through callbacks, never by return. The session
 * keeps one send in flight at a time and runs a background receive loop until the socket closes,
 * breaks or is disposed.
 */
using System;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Garvovex.Sense.Common;
using Garvovex.Sense.Communication.Communication.Security;
using Garvovex.Sense.Communication.Communication.WebSocketProtocol;
using Garvovex.Sense.Logging;

namespace Garvovex.Sense.Communication.Ioc
{
    /// <summary> The websocket factory and the security configurator, with the machine's certificate setup. </summary>
    public class CommunicationInjectionModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterModule<QVCommonInjectionModule>();
            // One configurator and one factory per container, shared by every class that resolves
            // them.
            builder.RegisterType<SecurityConfigurator>().As<ISecurityConfigurator>().SingleInstance();
            builder.RegisterType<WebSocketFactory>().As<IWebSocketFactory>().SingleInstance();
        }
    }
}

namespace Garvovex.Sense.Communication.Communication.WebSocketProtocol
{
    public interface IWebSocketFactory
    {
        /// <summary>
        /// Opens a websocket to an http(s) address (sent as ws(s)) and returns at once; the open
        /// session or the error arrives through the callbacks. An empty subProtocol asks for none.
        /// </summary>
        void GetWebSocketSessionAsync(Uri uri, string subProtocol, ClientSecurityConfiguration securityConfiguration, Action<IWebSocketSession> onConnected, Action<Exception> onError);
    }

    /// <summary> One open websocket carrying text messages. </summary>
    public interface IWebSocketSession : IDisposable
    {
        void SendAsync(string message, Action onSent, Action<Exception> onError);

        /// <summary>
        /// Hands every message received to onMessage, in order. A close by the server or a broken
        /// connection ends the subscription with an error whose message starts "WebSocketClosed".
        /// </summary>
        void SetupSubscription(Action<string> onMessage, Action<Exception> onError);
    }

    public class WebSocketFactory : IWebSocketFactory
    {
        private readonly IQSLog _log;

        public WebSocketFactory(IQSLogManager logManager)
        {
            // Facility declares no members, so default(Facility) is its zero value.
            _log = logManager.GetLogger(default(Facility), typeof(WebSocketFactory));
        }

        public void GetWebSocketSessionAsync(Uri uri, string subProtocol, ClientSecurityConfiguration securityConfiguration, Action<IWebSocketSession> onConnected, Action<Exception> onError)
        {
            // Created outside the try so that a failure while setting it up can still dispose it
            // in Fail.
            var socket = new ClientWebSocket();
            try
            {
                // Options have to be set before ConnectAsync, because ClientWebSocket rejects
                // changes once connecting has begun.
                foreach (var header in securityConfiguration.HeadersToInject)
                    socket.Options.SetRequestHeader(header.Key, header.Value);
                if (securityConfiguration.ClientCertificate != null)
                    socket.Options.ClientCertificates.Add(securityConfiguration.ClientCertificate);
                // Assigned even when null, in which case the socket sends no credentials.
                socket.Options.Credentials = securityConfiguration.Credentials;
                if (!string.IsNullOrEmpty(subProtocol))
                    socket.Options.AddSubProtocol(subProtocol);
                var address = new UriBuilder(uri) { Scheme = uri.Scheme == Uri.UriSchemeHttps ? "wss" : "ws" }.Uri;
                // Runs when the connect ends, after the method has returned, so onConnected or
                // onError may come on another thread.
                socket.ConnectAsync(address, CancellationToken.None).ContinueWith(connect =>
                {
                    // GetBaseException unwraps the AggregateException, so onError gets the
                    // socket's own exception.
                    if (connect.IsFaulted)
                        Fail(socket, uri, connect.Exception.GetBaseException(), onError);
                    else
                        onConnected(new WebSocketSession(socket));
                });
            }
            catch (Exception e)
            {
                // Reached by errors thrown while the socket is set up, such as an invalid header
                // name or sub-protocol.
                Fail(socket, uri, e, onError);
            }
        }

        /// <summary>
        /// Used on both failure paths. The socket is disposed before onError runs, so the handler
        /// never gets a half-open socket.
        /// </summary>
        private void Fail(ClientWebSocket socket, Uri uri, Exception e, Action<Exception> onError)
        {
            _log.Warn("The websocket to " + uri + " did not open", e);
            socket.Dispose();
            onError(e);
        }
    }

    public class WebSocketSession : IWebSocketSession
    {
        private readonly ClientWebSocket _socket;
        /// <summary>
        /// ClientWebSocket allows one pending send at a time, and this count-1 semaphore makes each
        /// later send wait for the one before it.
        /// </summary>
        private readonly SemaphoreSlim _sending = new SemaphoreSlim(1);

        public WebSocketSession(ClientWebSocket socket)
        {
            _socket = socket;
        }

        /// <summary> Messages are sent one at a time, in the order given. </summary>
        public void SendAsync(string message, Action onSent, Action<Exception> onError)
        {
            // Encoded before Task.Run, so a null message throws here on the caller's thread and
            // not inside the task.
            var bytes = Encoding.UTF8.GetBytes(message);
            Task.Run(async () =>
            {
                await _sending.WaitAsync();
                try
                {
                    await _socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None);
                    // onSent may be left null.
                    onSent?.Invoke();
                }
                catch (Exception e)
                {
                    onError(e);
                }
                finally
                {
                    // Released in finally so that a failed send does not block every send after
                    // it.
                    _sending.Release();
                }
            });
        }

        public void SetupSubscription(Action<string> onMessage, Action<Exception> onError)
        {
            Task.Run(async () =>
            {
                // Reads go into this 8 KB buffer and are gathered in the stream, so a message
                // larger than the buffer still reaches onMessage as one string.
                var buffer = new byte[8192];
                try
                {
                    while (true)
                    {
                        using (var message = new MemoryStream())
                        {
                            WebSocketReceiveResult result;
                            // A 20000-byte message may come in reads of 8192, 8192 and 3616 bytes,
                            // and only the last one has EndOfMessage set.
                            do
                            {
                                result = await _socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                                message.Write(buffer, 0, result.Count);
                            } while (!result.EndOfMessage);
                            // A close frame has EndOfMessage set and a Count of 0, so it ends the
                            // inner loop and is caught here.
                            if (result.MessageType == WebSocketMessageType.Close)
                            {
                                onError(new WebSocketException("WebSocketClosed: " + result.CloseStatus + " " + result.CloseStatusDescription));
                                return;
                            }
                            onMessage(Encoding.UTF8.GetString(message.ToArray()));
                        }
                    }
                }
                catch (Exception e)
                {
                    // Dispose aborts the socket, which makes the pending ReceiveAsync throw. That
                    // exception is dropped, so disposing a session raises no error.
                    if (_socket.State != WebSocketState.Aborted)
                        onError(new WebSocketException("WebSocketClosed: " + e.Message, e));
                }
            });
        }

        public void Dispose()
        {
            // Abort ends any pending send or receive at once, without a close handshake.
            _socket.Abort();
            _socket.Dispose();
        }
    }
}
