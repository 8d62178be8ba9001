// Part of the Garvovex Sense services stand-in: a minimal HTTP/1.1 server on TcpListener. Each port
// answers TLS (with the Sense service certificate, asking for but not requiring a client
// certificate) or plain HTTP, told apart by the first byte, and upgrades websocket requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Garvovex.Sense.Stubs
{
    public class Request
    {
        public string Method;
        public string Path;
        public int Port;
        public readonly Dictionary<string, string> Query = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = new byte[0];

        public string this[string key] => Query.TryGetValue(key, out var value) ? value : null;

        public string Text => Encoding.UTF8.GetString(Body);

        public JToken Json() => Text.Trim().Length == 0 ? null : Stubs.Json.Parse(Text);

        /// <summary>DIRECTORY\id from the X-Garvovex-User header ("UserDirectory=d; UserId=u").</summary>
        public string User
        {
            get
            {
                if (!Headers.TryGetValue("X-Garvovex-User", out var header))
                    return null;
                var parts = header.Split(';').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2)
                    .ToDictionary(p => p[0].Trim(), p => p[1].Trim(), StringComparer.OrdinalIgnoreCase);
                return parts.TryGetValue("UserDirectory", out var directory) && parts.TryGetValue("UserId", out var id)
                    ? directory.ToUpperInvariant() + "\\" + id : null;
            }
        }
    }

    public class Response
    {
        public int Status;
        public string ContentType;
        public byte[] Body = new byte[0];

        public static Response Json(int status, object value) => Bytes(status,
            Encoding.UTF8.GetBytes(value is JToken token ? token.ToString(Formatting.None) : JsonConvert.SerializeObject(value)), "application/json; charset=utf-8");

        public static Response Bytes(int status, byte[] body, string contentType) => new Response { Status = status, Body = body, ContentType = contentType };

        public static Response Empty(int status = 204) => new Response { Status = status };

        /// <summary>A 4xx/5xx answer carrying the broken-rule list the SDK reads.</summary>
        public static Response Error(int status, string schemaPath, string errorText) =>
            Json(status, new JArray(new JObject { ["schemaPath"] = schemaPath, ["errorText"] = errorText }));
    }

    public static class Json
    {
        /// <summary>Dates stay the strings they were sent as.</summary>
        public static JToken Parse(string text) =>
            JsonConvert.DeserializeObject<JToken>(text, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
    }

    /// <summary>One upgraded connection: text frames in and out.</summary>
    public class WebSocket
    {
        private readonly Stream _stream;

        public WebSocket(Stream stream, Request request)
        {
            _stream = stream;
            Request = request;
        }

        public Request Request { get; }

        /// <summary>The next text message, or null once the peer closes.</summary>
        public string Receive()
        {
            var message = new MemoryStream();
            while (true)
            {
                var head = HttpServer.ReadExactly(_stream, 2);
                if (head == null)
                    return null;
                long length = head[1] & 0x7f;
                if (length >= 126)
                    length = HttpServer.ReadExactly(_stream, length == 126 ? 2 : 8).Aggregate(0L, (n, b) => (n << 8) | b);
                var mask = (head[1] & 0x80) != 0 ? HttpServer.ReadExactly(_stream, 4) : null;
                var payload = HttpServer.ReadExactly(_stream, (int)length);
                for (var i = 0; mask != null && i < payload.Length; i++)
                    payload[i] ^= mask[i % 4];
                var opcode = head[0] & 0x0f;
                if (opcode == 8)
                {
                    Send(8, payload);
                    return null;
                }
                if (opcode == 9)
                    Send(10, payload);
                if (opcode > 2)
                    continue;
                message.Write(payload, 0, payload.Length);
                if ((head[0] & 0x80) != 0)
                    return Encoding.UTF8.GetString(message.ToArray());
            }
        }

        public void Send(string text) => Send(1, Encoding.UTF8.GetBytes(text));

        /// <summary>
        /// Each frame goes out whole, with the FIN bit set. Its length uses the 7-bit or 16-bit
        /// form only. RFC 6455 also has an 8-byte length form for payloads of 65536 bytes or more,
        /// and this stub never writes it.
        /// </summary>
        private void Send(int opcode, byte[] payload)
        {
            var frame = new MemoryStream();
            frame.WriteByte((byte)(0x80 | opcode));
            if (payload.Length < 126)
                frame.WriteByte((byte)payload.Length);
            else
            {
                frame.WriteByte(126);
                frame.WriteByte((byte)(payload.Length >> 8));
                frame.WriteByte((byte)payload.Length);
            }
            frame.Write(payload, 0, payload.Length);
            lock (_stream)
            {
                frame.WriteTo(_stream);
                _stream.Flush();
            }
        }
    }

    public class HttpServer
    {
        private readonly Func<X509Certificate2> _certificate;
        private readonly Func<Request, Response> _handler;
        private readonly Action<WebSocket> _socketHandler;
        private readonly List<TcpListener> _listeners = new List<TcpListener>();

        /// <summary>The certificate is asked for at each TLS handshake.</summary>
        public HttpServer(Func<X509Certificate2> certificate, Func<Request, Response> handler, Action<WebSocket> socketHandler)
        {
            _certificate = certificate;
            _handler = handler;
            _socketHandler = socketHandler;
        }

        /// <summary>Listens on the loopback address and on those the local host name resolves to.</summary>
        public void Listen(int port)
        {
            var addresses = new[] { IPAddress.Loopback }.Concat(Dns.GetHostAddresses(Dns.GetHostName()))
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork).Distinct();
            foreach (var address in addresses)
            {
                var listener = new TcpListener(address, port);
                listener.Start();
                _listeners.Add(listener);
                new Thread(() => Accept(listener, port)) { IsBackground = true }.Start();
            }
        }

        public void Stop() => _listeners.ForEach(l => l.Stop());

        private void Accept(TcpListener listener, int port)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                new Thread(() => Serve(client, port)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client, int port)
        {
            try
            {
                using (client)
                {
                    var first = new byte[1];
                    if (client.Client.Receive(first, SocketFlags.Peek) == 0)
                        return;
                    Stream stream = client.GetStream();
                    if (first[0] == 0x16)
                    {
                        var tls = new SslStream(stream, false, (sender, certificate, chain, errors) => true);
                        // The protocols offered are TLS 1.0 to 1.2, so a client that accepts only
                        // TLS 1.3 finds no protocol in common. A plain SslStream server can also
                        // negotiate TLS 1.3 where the platform supports it.
                        tls.AuthenticateAsServer(_certificate(), true, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                        stream = tls;
                    }
                    stream = new BufferedStream(stream);
                    while (true)
                    {
                        var request = Read(stream, port);
                        if (request == null)
                            return;
                        if (request.Headers.TryGetValue("Upgrade", out var upgrade) && upgrade.Equals("websocket", StringComparison.OrdinalIgnoreCase))
                        {
                            Upgrade(stream, request);
                            return;
                        }
                        var response = Handle(request);
                        var close = request.Headers.TryGetValue("Connection", out var connection) && connection.Equals("close", StringComparison.OrdinalIgnoreCase);
                        Write(stream, request, response, close);
                        if (close)
                            return;
                    }
                }
            }
            catch (Exception)
            {
                // The peer went away or failed the handshake: only this connection ends.
            }
        }

        private Response Handle(Request request)
        {
            try
            {
                return _handler(request) ?? Response.Error(404, request.Path, "No such resource: " + request.Method + " " + request.Path);
            }
            catch (ServiceException e)
            {
                return Response.Error(e.Status, e.SchemaPath, e.Message);
            }
            catch (JsonException e)
            {
                return Response.Error(400, request.Path, "Malformed JSON: " + e.Message);
            }
            catch (Exception e) when (e is FormatException || e is InvalidDataException)
            {
                return Response.Error(400, request.Path, e.Message);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(request.Method + " " + request.Path + ": " + e);
                return Response.Error(500, request.Path, e.Message);
            }
        }

        private void Upgrade(Stream stream, Request request)
        {
            var accept = Convert.ToBase64String(SHA1.Create().ComputeHash(
                Encoding.ASCII.GetBytes(request.Headers["Sec-WebSocket-Key"].Trim() + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
            // The 101 answer names no Sec-WebSocket-Protocol or Sec-WebSocket-Extensions. Any
            // subprotocol or extension the client proposes is therefore not agreed, and frames are
            // read and written without extensions.
            var head = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Flush();
            _socketHandler(new WebSocket(stream, request));
        }

        private static Request Read(Stream stream, int port)
        {
            var requestLine = ReadLine(stream);
            if (string.IsNullOrEmpty(requestLine))
                return null;
            var parts = requestLine.Split(' ');
            var target = parts[1];
            var question = target.IndexOf('?');
            var request = new Request { Method = parts[0].ToUpperInvariant(), Port = port, Path = Uri.UnescapeDataString(question < 0 ? target : target.Substring(0, question)) };
            if (question >= 0)
                foreach (var pair in target.Substring(question + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var kv = pair.Split(new[] { '=' }, 2);
                    request.Query[Unescape(kv[0])] = kv.Length > 1 ? Unescape(kv[1]) : "";
                }
            for (var line = ReadLine(stream); !string.IsNullOrEmpty(line); line = ReadLine(stream))
            {
                var colon = line.IndexOf(':');
                request.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            if (request.Headers.TryGetValue("Expect", out var expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
            {
                var go = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(go, 0, go.Length);
                stream.Flush();
            }
            // A request that has both Content-Length and chunked Transfer-Encoding is read by its
            // Content-Length here. HTTP/1.1 gives Transfer-Encoding precedence in that case.
            if (request.Headers.TryGetValue("Content-Length", out var length))
                request.Body = ReadExactly(stream, int.Parse(length)) ?? new byte[0];
            else if (request.Headers.TryGetValue("Transfer-Encoding", out var encoding) && encoding.Contains("chunked"))
            {
                var body = new MemoryStream();
                for (var size = Convert.ToInt32(ReadLine(stream).Split(';')[0].Trim(), 16); size > 0; size = Convert.ToInt32(ReadLine(stream).Split(';')[0].Trim(), 16))
                {
                    body.Write(ReadExactly(stream, size), 0, size);
                    ReadLine(stream);
                }
                while (!string.IsNullOrEmpty(ReadLine(stream)))
                {
                }
                request.Body = body.ToArray();
            }
            return request;
        }

        private static string Unescape(string text) => Uri.UnescapeDataString(text.Replace('+', ' '));

        private static void Write(Stream stream, Request request, Response response, bool close)
        {
            var reason = Regex.Replace(((HttpStatusCode)response.Status).ToString(), "(?<=[a-z])(?=[A-Z])", " ");
            var head = new StringBuilder("HTTP/1.1 " + response.Status + " " + reason + "\r\n");
            if (response.ContentType != null)
                head.Append("Content-Type: " + response.ContentType + "\r\n");
            head.Append("Content-Length: " + response.Body.Length + "\r\n");
            head.Append("Connection: " + (close ? "close" : "keep-alive") + "\r\n\r\n");
            var bytes = Encoding.ASCII.GetBytes(head.ToString());
            stream.Write(bytes, 0, bytes.Length);
            if (request.Method != "HEAD")
                stream.Write(response.Body, 0, response.Body.Length);
            stream.Flush();
        }

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            for (var b = stream.ReadByte(); b >= 0; b = stream.ReadByte())
            {
                if (b == '\n')
                    return line.ToString().TrimEnd('\r');
                line.Append((char)b);
            }
            return line.Length == 0 ? null : line.ToString();
        }

        /// <summary>Exactly count bytes, or null when the stream ends first.</summary>
        public static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (var read = 0; read < count;)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buffer;
        }
    }
}
