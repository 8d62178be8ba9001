using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Garvovex.Backend.Test.Support.Tests
{
    public class WebSocketConnectionTests
    {
        [Fact]
        public void HeaderUserGetsTheEngineVersion()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var engine = Task.Run(() => AnswerOneRequest(listener, "{\"jsonrpc\":\"2.0\",\"id\":1,\"result\":{\"qReturn\":\"12.3.4\"}}"));
            try
            {
                using (var connection = new WebSocketConnection("127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port))
                {
                    Assert.Equal("OK", connection.OpenAsHeaderUser("app/engineData", "jdoe", "X-Test-User", false));
                    Assert.Equal("12.3.4", connection.GetQvVersion());
                }
                Assert.Contains("X-Test-User: jdoe", engine.Result.Item1);
                Assert.Contains("\"method\":\"QvVersion\"", engine.Result.Item2);
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary> A websocket server for one connection: accepts it, reads one text frame and answers it. </summary>
        private static Tuple<string, string> AnswerOneRequest(TcpListener listener, string reply)
        {
            using (var client = listener.AcceptTcpClient())
            {
                var stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.ASCII);
                var head = new StringBuilder();
                for (var line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
                    head.AppendLine(line);
                var key = head.ToString().Split('\n').First(x => x.StartsWith("Sec-WebSocket-Key:")).Substring(18).Trim();
                var accept = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
                Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n"));

                var frame = new byte[2];
                Read(stream, frame);
                var mask = new byte[4];
                Read(stream, mask);
                var payload = new byte[frame[1] & 127];
                Read(stream, payload);
                var request = Encoding.UTF8.GetString(payload.Select((x, i) => (byte)(x ^ mask[i % 4])).ToArray());
                var answer = Encoding.UTF8.GetBytes(reply);
                Write(stream, new byte[] { 0x81, (byte)answer.Length }.Concat(answer).ToArray());
                return Tuple.Create(head.ToString(), request);
            }
        }

        private static void Read(Stream stream, byte[] buffer)
        {
            for (var read = 0; read < buffer.Length;)
                read += stream.Read(buffer, read, buffer.Length - read);
        }

        private static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
