using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mime;
using System.Text;
using Garvovex.Backend.SDK;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Communication.Security;
using Garvovex.Sense.Logging;

namespace Garvovex.Sense.Common.Communication.REST.Client
{
    public interface IRestRequest
    {
        string Method { get; }

        Uri Uri { get; }

        NameValueCollection Headers { get; }
    }

    /// <summary>
    /// One reply: a body with a declared charset comes as ResponseString, any other as
    /// ResponseStream. Without a reply only the request and the exception are set.
    /// </summary>
    public interface IRestResponse
    {
        IRestRequest Request { get; }

        string ExceptionMessage { get; }

        string ExceptionAsString { get; }

        bool GotResponse { get; }

        HttpStatusCode StatusCode { get; }

        string StatusDescription { get; }

        NameValueCollection Headers { get; }

        bool GotString { get; }

        string ResponseString { get; }

        bool GotStream { get; }

        Stream ResponseStream { get; }
    }

    /// <summary>
    /// Sends requests below one base URI. With serialize set, content goes out as JSON except
    /// byte[] and Stream, which always go out unchanged; without it a string goes out as given.
    /// </summary>
    public interface IBaseRESTClient
    {
        IRestResponse Get(string uriSuffix, IDictionary<string, string> headers, IDictionary<string, string> parameters);

        IRestResponse Post(string uriSuffix, object content, IDictionary<string, string> headers, IDictionary<string, string> parameters, bool serialize);

        IRestResponse Put(string uriSuffix, object content, IDictionary<string, string> headers, IDictionary<string, string> parameters, bool serialize);

        IRestResponse Head(string uriSuffix, object content, IDictionary<string, string> headers, IDictionary<string, string> parameters, bool serialize);

        IRestResponse Options(string uriSuffix, object content, IDictionary<string, string> headers, IDictionary<string, string> parameters, bool serialize);

        IRestResponse Delete(string uriSuffix, object content, IDictionary<string, string> headers, IDictionary<string, string> parameters, bool serialize);

        object Deserialize(string body, Type type);
    }

    public class RestResponse : IRestResponse
    {
        public IRestRequest Request { get; set; }

        public string ExceptionMessage { get; set; }

        public string ExceptionAsString { get; set; }

        public bool GotResponse { get; set; }

        public HttpStatusCode StatusCode { get; set; }

        public string StatusDescription { get; set; }

        public NameValueCollection Headers { get; set; }

        public bool GotString { get; set; }

        public string ResponseString { get; set; }

        public bool GotStream { get; set; }

        public Stream ResponseStream { get; set; }
    }

    /// <summary>
    /// HTTP(S) through HttpWebRequest: presents the client certificate of the cert setup and
    /// trusts the server certificates it accepts. Any status is a reply; a failure to send or to
    /// read one is returned as a response without a reply.
    /// </summary>
    public class BaseRESTClient : IBaseRESTClient
    {
        private readonly Uri _baseUri;
        private readonly ICertSetup _certSetup;
        private readonly JsonContentTypeSerializer _serializer;

        public BaseRESTClient(Uri baseUri, ITypeResolver typeResolver, ICertSetup certSetup, IQSLogManager logManager)
        {
            _baseUri = baseUri;
            _certSetup = certSetup;
            _serializer = new JsonContentTypeSerializer(typeResolver);
        }

        public IRestResponse Get(string uriSuffix, IDictionary<string, string> headers, IDictionary<string, string> parameters)
        {
            return Send("GET", uriSuffix, null, headers, parameters, true);
        }

        public IRestResponse Post(string uriSuffix, object content, IDictionary<string, string> headers, IDictionary<string, string> parameters, bool serialize)
        {
            return Send("POST", uriSuffix, content, headers, parameters, serialize);
        }

        public IRestResponse Put(string uriSuffix, object content, IDictionary<string, string> headers, IDictionary<string, string> parameters, bool serialize)
        {
            return Send("PUT", uriSuffix, content, headers, parameters, serialize);
        }

        public IRestResponse Head(string uriSuffix, object content, IDictionary<string, string> headers, IDictionary<string, string> parameters, bool serialize)
        {
            return Send("HEAD", uriSuffix, content, headers, parameters, serialize);
        }

        public IRestResponse Options(string uriSuffix, object content, IDictionary<string, string> headers, IDictionary<string, string> parameters, bool serialize)
        {
            return Send("OPTIONS", uriSuffix, content, headers, parameters, serialize);
        }

        public IRestResponse Delete(string uriSuffix, object content, IDictionary<string, string> headers, IDictionary<string, string> parameters, bool serialize)
        {
            return Send("DELETE", uriSuffix, content, headers, parameters, serialize);
        }

        public object Deserialize(string body, Type type)
        {
            return _serializer.Deserialize(body, type);
        }

        /// <summary>
        /// A suffix without a leading slash ("slaves" on "/monitor/") is a segment of its own. Query
        /// keys and values are URL-encoded; a null value is sent empty.
        /// </summary>
        private Uri GetUri(string uriSuffix, IDictionary<string, string> parameters)
        {
            var uri = _baseUri.AbsoluteUri.TrimEnd('/') + (uriSuffix.Length == 0 || uriSuffix[0] == '/' || uriSuffix[0] == '?' ? "" : "/") + uriSuffix;
            if (parameters != null && parameters.Count > 0)
                uri += (uriSuffix.Contains("?") ? "&" : "?") + string.Join("&", parameters.Select(x => Uri.EscapeDataString(x.Key) + "=" + Uri.EscapeDataString(x.Value ?? string.Empty)));
            return new Uri(uri);
        }

        private IRestResponse Send(string method, string uriSuffix, object content, IDictionary<string, string> headers, IDictionary<string, string> parameters, bool serialize)
        {
            HttpWebRequest request = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(GetUri(uriSuffix, parameters));
                request.Method = method;
                if (_certSetup != null)
                {
                    if (_certSetup.ClientCertificate != null)
                        request.ClientCertificates.Add(_certSetup.ClientCertificate);
                    request.ServerCertificateValidationCallback = _certSetup.ValidateServerCertificate;
                }
                foreach (var header in headers ?? new Dictionary<string, string>())
                    SetHeader(request, header.Key, header.Value);
                if (content != null && method != "GET" && method != "HEAD")
                    WriteContent(request, content, serialize);
                using (var response = GetResponse(request))
                    return ReadResponse(request, response);
            }
            catch (Exception e)
            {
                return new RestResponse { Request = request == null ? null : GetRequest(request), ExceptionMessage = e.Message, ExceptionAsString = e.ToString() };
            }
        }

        private static void SetHeader(HttpWebRequest request, string name, string value)
        {
            if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase))
                request.ContentType = value;
            else if (string.Equals(name, "Accept", StringComparison.OrdinalIgnoreCase))
                request.Accept = value;
            else
                request.Headers[name] = value;
        }

        private void WriteContent(HttpWebRequest request, object content, bool serialize)
        {
            var stream = content as Stream;
            var bytes = content as byte[];
            if (request.ContentType == null)
                request.ContentType = stream != null || bytes != null ? "application/octet-stream" : "application/json";
            if (stream == null && bytes == null)
                bytes = Encoding.UTF8.GetBytes(!serialize && content is string ? (string)content : _serializer.Serialize(content));
            using (var body = request.GetRequestStream())
            {
                if (stream != null)
                    stream.CopyTo(body);
                else
                    body.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary> An error status is a reply too. </summary>
        private static HttpWebResponse GetResponse(HttpWebRequest request)
        {
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                return (HttpWebResponse)e.Response;
            }
        }

        private static IRestResponse ReadResponse(HttpWebRequest request, HttpWebResponse response)
        {
            var body = new MemoryStream();
            using (var stream = response.GetResponseStream())
                stream.CopyTo(body);
            body.Position = 0;
            var charSet = string.IsNullOrEmpty(response.ContentType) ? null : new ContentType(response.ContentType).CharSet;
            return new RestResponse
            {
                Request = GetRequest(request),
                GotResponse = true,
                StatusCode = response.StatusCode,
                StatusDescription = response.StatusDescription,
                Headers = new NameValueCollection(response.Headers),
                GotString = charSet != null,
                ResponseString = charSet != null ? Encoding.GetEncoding(charSet).GetString(body.ToArray()) : null,
                GotStream = charSet == null,
                ResponseStream = charSet == null ? body : null
            };
        }

        private static IRestRequest GetRequest(HttpWebRequest request)
        {
            return new RESTResponse.RESTRequest(request.Method, request.RequestUri, new NameValueCollection(request.Headers));
        }
    }
}
