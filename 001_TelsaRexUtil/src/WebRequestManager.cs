using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Npgsql;
using Newtonsoft.Json;

namespace TelsaRex.Util
{
    /// <summary>
    /// Handles all the web requests done to the local Garvovex Sense service.
    /// </summary>
    public class WebRequestManager
    {
        private Logger _logger;
        private readonly CertificateManager _certificateManager;
        /// <summary>
        /// One generator is shared by every instance and created once in the static constructor.
        /// </summary>
        private static readonly RandomNumberGenerator _random;
        private const string RESTORE_SNAPSHOT_ENDPOINT_SUFFIX = "/qrs/sync/snapshot/restore/";
        private const string QRS_SERVICE_PING_ENDPOINT_SUFFIX = "/ssl/ping/";
		private const string QPS_SERVICE_ALIVE_ENDPOINT_SUFFIX = "/qps/alive/";
		private const int DEFAULT_REPOSITORY_PORT = 4242;
        private const int DEFAULT_PROXY_PORT = 4243;
		private const string VALID_CHARS = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";     

        /// <summary>
        /// For the Xrfkey 
        /// </summary>
        private string _randomXrfKey;
        public string LocalHostName { get; set; }

        static WebRequestManager()
        {
            _random = RandomNumberGenerator.Create();
        }

        public WebRequestManager(CertificateManager cm)
        {
            _logger = Logger.Instance();
            _certificateManager = cm;
            // The key is set here so CreateUri never adds an empty xrfkey to the query string. It
            // relies on _logger being assigned first, because NextXrfKey logs.
            SetXrfKey();
        }

        /// <summary>
        /// Get the rim nodes node from shared persistence
        /// </summary>
        /// <returns></returns>
        IEnumerable<string> GetRimNodesNameList(CommonUtil util)
        {
            _logger.Log(false, "Obtaining rim nodes...");
            using (var qsrConnection = new NpgsqlConnection(util.ConnectionString))
            {
                using (var dbCommand = qsrConnection.CreateCommand())
                {
                    _logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Opening connection towards database using connection string: {0}", util.PasswordCoverDataBaseConnectionString));
                    qsrConnection.Open();
                    _logger.Log(false, "Database connection opened successfully");

                    dbCommand.CommandText =
                        "SELECT \"HostName\" FROM \"ServerNodeConfigurations\" WHERE \"IsCentral\" = FALSE";

                    using (var dbReader = dbCommand.ExecuteReader())
                    {
                        while (dbReader.Read())
                        {
                            // The query selects "HostName" but the lookup asks for "hostName".
                            // This depends on GetOrdinal matching the column name without regard
                            // to case.
                            yield return dbReader.GetString(dbReader.GetOrdinal("hostName"));
                        }
                    }
                }
            }
        }

		/// <summary>
		/// This method tests the service QPS on the local computer and returns the status code 
		/// the service answered with.
		/// Any errors, http exceptions or connection excpetion has to be handled outside this method. 
		/// </summary>
		/// <returns>HttpStatusCode</returns>
		public HttpStatusCode CheckQpsStatus(Logger logger = null)
		{
			// The given logger replaces the instance logger from now on.
			if (logger != null)
			{
				_logger = logger;
			}
            var uri = CreateUri(QPS_SERVICE_ALIVE_ENDPOINT_SUFFIX, LocalHostName, DEFAULT_PROXY_PORT);
            var httpsRequest = CreateWebRequest(uri, "GET");
			using (var responseMessage = SendWebRequest(httpsRequest, _logger))
			{
                _logger.Log(true, $"Sent web request to QPS path:{ uri.AbsolutePath}{ Environment.NewLine} Responce status: { responseMessage.StatusCode}. Response status description:{ responseMessage.StatusDescription}.");

                return responseMessage.StatusCode;
			}
		}

	    /// <summary>
	    /// Pings QRS
	    /// </summary>
	    public HttpStatusCode CheckQrsStatus(Logger logger = null)
	    {
	        if (logger != null)
	        {
	            _logger = logger;
	        }
	        var uri = CreateUri(QRS_SERVICE_PING_ENDPOINT_SUFFIX, LocalHostName, DEFAULT_REPOSITORY_PORT);
            var httpsRequest = CreateWebRequest(uri, "GET");
            using (var responseMessage = SendWebRequest(httpsRequest, _logger))
            {
                _logger.Log(true, $"Sent web request to QRS path:{ uri.AbsolutePath}{ Environment.NewLine} Responce status: { responseMessage.StatusCode}. Response status description:{ responseMessage.StatusDescription}.");

                return responseMessage.StatusCode;
            }
        }

        /// <summary>
        /// Make the request to the remote nodes (if any) and invoke snapshot/restore on them
        /// </summary>
	    public bool DoSnapshotRestoreOnRimNodes(CommonUtil util)
	    {
	        _logger.Log(false, "Attempting to call snapshot/restore on rim nodes, if present...");

	        bool endResult = true;

            try
            {
                // Zero rows means there are no rim nodes. The method then returns true without
                // sending any request.
                var listOfRimNodes = GetRimNodesNameList(util).ToList();

                //Check if there are rim nodes
                if (listOfRimNodes.Any())
                {
                    _logger.Log(false, "Rim node(s) found, setting up certificate for call...");

                    //Only accept certificates that pass the standard validation
                    ServicePointManager.ServerCertificateValidationCallback =
                        (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

                    _logger.Log(false, "Certificate validation callback set...");
                    var maxParallelism = Environment.ProcessorCount;
                    // The degree is the smaller of the processor count and the number of nodes.
                    // For example, 8 cores and 3 nodes gives a degree of 3.
                    var degreeOfParallelism = maxParallelism > listOfRimNodes.Count ? listOfRimNodes.Count : maxParallelism;

                    _logger.Log(false, $"DOP set to {degreeOfParallelism}...");

                    // An exception in any node's request is collected into an AggregateException.
                    // The catch below turns that into false, so a single failing node makes the
                    // whole result false.
                    Parallel.ForEach(listOfRimNodes, new ParallelOptions { MaxDegreeOfParallelism = degreeOfParallelism}, rimNodeName =>
                    {
                        var uri = CreateUri(RESTORE_SNAPSHOT_ENDPOINT_SUFFIX, rimNodeName, DEFAULT_REPOSITORY_PORT);
                     
                        _logger.Log(false, $"Calling {uri}...");

                        var httpsRequest = CreateWebRequest(uri, "POST");
                        _logger.Log(false, $"HTTP request loaded for {uri}");

                        // No logger is passed here, so SendWebRequest leaves the shared _logger
                        // field as it is while the parallel workers run.
                        using (var responseMessage = SendWebRequest(httpsRequest))
                        {

                        //Just to be sure no weird formatting comes back, only accept empty body, which is the expected result
                        var httpStream = responseMessage.GetResponseStream();
                        _logger.Log(false, $"Successfully obtained response from node {rimNodeName}");

                        if (httpStream != null)
                        {
                            var streamReader = new StreamReader(httpStream);
                            var response = streamReader.ReadToEnd();

                            // Only an empty body counts as success. Any text the node returns is
                            // treated as a failure and is logged as it came back.
                            if (String.IsNullOrEmpty(response))
                            {
                                _logger.Log(false, $"snapshot/restore has been invoked on {rimNodeName} (ok)");
                            }
                            else
                            {
                                // Several workers may write this at the same time. They only ever
                                // set it to false, so the order of the writes does not change the
                                // outcome.
                                endResult = false;
                                _logger.Log(false, $"snapshot/restore did not succeed on node {rimNodeName}, msg ret from node={response}");
                            }
                        }
                        else
                        {
                            _logger.Log(false, $"Error: Did not obtain a response stream from the HttpWebResponse from node {rimNodeName}");
                            endResult = false;
                        }
                        }
                    });
                }                
            }
            catch (Exception e)
            {
                _logger.Log(false, $"Error: Exception in DoSnapshotRestoreOnRimNodes: msg={e.Message}, code={e.HResult}");
                endResult = false;
            }

            _logger.Log(false, "Exiting DoSnapshotRestoreOnRimNodes");
            return endResult;
	    }

         /// <summary>
        /// Creates an URI using a certain endpoint suffix, host and port
        /// </summary>
        /// <param name="uriSuffix"></param>
        /// <param name="host"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public Uri CreateUri(string uriSuffix, string host, int port)
        {
            UriBuilder endpoint = new UriBuilder();
            endpoint.Host = host;
            endpoint.Path = uriSuffix;
            // The query is replaced, not appended to. A suffix that carries its own query string
            // would lose it.
            endpoint.Query = string.Format("xrfkey=" + _randomXrfKey);
            endpoint.Port = port;
            endpoint.Scheme = "https";

            return endpoint.Uri;
        }

        /// <summary>
        /// Creates a web request for the specified uri and method
        /// </summary>
        /// <returns></returns>
        public HttpWebRequest CreateWebRequest(Uri uri, string method)
        {
            // Only POST sets KeepAlive, HTTP/1.1 and the JSON content headers. Every other method
            // gets just the client certificate and the Garvovex headers.
            if (method == "POST")
            {
                HttpWebRequest httpsRequest = (HttpWebRequest)WebRequest.Create(uri);

                httpsRequest.KeepAlive = false;
                httpsRequest.ProtocolVersion = HttpVersion.Version11;
                httpsRequest.Method = method;
                httpsRequest.Headers["X-Garvovex-XrfKey"] = _randomXrfKey;
                // Each request runs as the internal sa_repository user, in both branches.
                httpsRequest.Headers.Add("X-Garvovex-User", "UserDirectory=internal;UserId=sa_repository");
                httpsRequest.ContentType = "application/json";
                httpsRequest.Accept = "application/json";
                httpsRequest.ClientCertificates.Add(_certificateManager.GetClientCertificate());

                return httpsRequest;
            }
            else
            {
                HttpWebRequest httpsRequest = (HttpWebRequest)WebRequest.Create(uri);
                httpsRequest.Method = method;
                httpsRequest.ClientCertificates.Add(_certificateManager.GetClientCertificate());
                httpsRequest.Headers["X-Garvovex-XrfKey"] = _randomXrfKey;
                httpsRequest.Headers.Add("X-Garvovex-User", "UserDirectory=internal;UserId=sa_repository");

                return httpsRequest;
            }
        }

        /// <summary>
        /// Runs the specified HTTP request and returns the result of the web request
        /// </summary>
        /// <param name="httpsRequest"></param>
        /// <param name="logger"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public HttpWebResponse SendWebRequest(HttpWebRequest httpsRequest, Logger logger = null, object body = null)
        {
	        // A non-null logger replaces the instance logger for all later calls as well, not only
	        // for this one.
	        if (logger != null)
            {
                _logger = logger;
            }

            _logger.Log(false, $"SendWebRequest {httpsRequest.Method} {httpsRequest.Address}");

            // A POST always writes a body, even when it is empty: ContentLength 0 with zero bytes
            // written. When a body is given, it is serialized to JSON as UTF-8.
            if (httpsRequest.Method == "POST")
            {
                byte[] requestBuffer;
                if (body == null)
                {
                    requestBuffer = new byte[0];
                }
                else
                {
                    string content = JsonConvert.SerializeObject(body);
                    requestBuffer = Encoding.UTF8.GetBytes(content);
                }

                httpsRequest.ContentLength = requestBuffer.Length;
                // ContentLength has to be set before GetRequestStream, because HttpWebRequest
                // cannot change headers once the stream is open.
                Stream requestStream = httpsRequest.GetRequestStream();
                requestStream.Write(requestBuffer, 0, requestBuffer.Length);
                requestStream.Close();
            }

			// GetResponse throws a WebException for non-success status codes. That means a
			// returned response normally carries a success status, and errors go to the caller as
			// exceptions.
			var httpsResponse = (HttpWebResponse) httpsRequest.GetResponse();

			_logger.Log(false, $"{httpsResponse.ResponseUri.AbsolutePath} responded with {httpsResponse.StatusCode} {httpsResponse.StatusDescription}");
	        return httpsResponse;
        }

        /// <summary>
        /// For generating random Xrfkey
        /// </summary>
        public void SetXrfKey()
        {
            // The same key goes into the xrfkey query string by CreateUri and into the
            // X-Garvovex-XrfKey header by CreateWebRequest. Both have to carry the same value, so a
            // request must be built after SetXrfKey and not across a call to it.
            _randomXrfKey = NextXrfKey(16);
        }

        public string NextXrfKey(int length)
        {
            var chars = new StringBuilder(length);
            var randomByte = new byte[1];
            // Rejection sampling. With 62 valid characters the limit is (256 / 62) * 62 = 4 * 62 =
            // 248, so byte values 248..255 are drawn again. Without this, taking the byte modulo
            // 62 would make the first 8 characters slightly more likely than the rest.
            int limit = (256 / VALID_CHARS.Length) * VALID_CHARS.Length;

            for (int i = 0; i < length; i++)
            {
                // This can loop more than once per character. Each draw has a 248/256 chance of
                // being accepted.
                do
                {
                    _random.GetBytes(randomByte);
                } while (randomByte[0] >= limit);

                chars.Append(VALID_CHARS[randomByte[0] % VALID_CHARS.Length]);
            }

            _logger.Log(true, String.Format(CultureInfo.InvariantCulture, "NextXrfKey: key:{0}", chars));
            return chars.ToString();
        }
    }
}
