/*
 * Wraps an IBaseRESTClient obtained from InterfaceSupport with typed and raw methods for GET,
 * POST, PUT, HEAD, OPTIONS and DELETE. Each verb funnels through one private Internal method that
 * hands a lambda to Call, which times it, wraps the outcome in a RESTResponse and stores it in
 * LastResponse, so LastResponse is overwritten by every request. Headers for each request come
 * from GetHeaders, which merges the instance Headers, an optional user header and the per-call
 * headers. Typed methods deserialize the body only for status 200 or 201, otherwise returning
 * default; raw methods hand back Body or BodyBytes as read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Stream = System.IO.Stream;
using System.Linq;
using System.Net;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.SDK.Model.Manual;
using Garvovex.Sense.Common.Communication.REST.Client;
using Garvovex.Sense.Common.Security;
using Garvovex.Sense.Communication.Communication;

namespace Garvovex.Backend.SDK {
    public partial class RESTClient : IRESTClient {
        /// <summary>
        /// Transport for every request; set in the constructor and replaced by Reset, after which
        /// all later calls go through the new instance.
        /// </summary>
        private IBaseRESTClient _baseRestClient;

        /// <summary>
        /// userDirectory and userId default to null, which keeps the user header out of GetHeaders
        /// until both are set; the base client is created last, from the properties already
        /// assigned.
        /// </summary>
        public RESTClient(string hostName, string rootPath, int port, string userDirectory = null, string userId = null, bool ssl = true)
        {
            HostName = hostName;
            RootPath = rootPath;
            Port = port;
            SSL = ssl;
            UserDirectory = userDirectory;
            UserId = userId;
            // Starts empty; entries added here go out with every request, but a per-call header or
            // the user header of the same name overrides them.
            Headers = new Dictionary<string, string>();
            LastResponse = null;
            _baseRestClient = InterfaceSupport.GetRESTClient(HostName, RootPath, Port, SSL);
        }

        public string HostName { get; private set; }

        public string RootPath { get; private set; }

        public int Port { get; private set; }

        public bool SSL { get; private set; }

        /// <summary>
        /// GetHeaders reads UserDirectory and UserId on each request, so changing either affects
        /// the next call, and setting either to null drops the user header.
        /// </summary>
        public string UserDirectory { get; set; }

        public string UserId { get; set; }

        public IDictionary<string, string> Headers { get; private set; }

        /// <summary>
        /// The response of the latest call; null until the first call.
        /// </summary>
        public RESTResponse LastResponse { get; private set; }

        public ISecuritySetup SecuritySetup
        {
            get { return InterfaceSupport.SecuritySetup; }
        }

        /// <summary>
        /// Re-runs SetupSecurity before building the new base client, so the replacement is created
        /// after setup; Headers, the user values and LastResponse are left unchanged.
        /// </summary>
        public void Reset()
        {
            InterfaceSupport.SetupSecurity();
            _baseRestClient = InterfaceSupport.GetRESTClient(HostName, RootPath, Port, SSL);
        }

        #region GET

        /// <summary>
        /// Bytes are returned unparsed only when TReturn is byte[] and deserializeResponse is
        /// false; for any other TReturn, passing false still deserializes. E.g.
        /// Get&lt;byte[]&gt;(s, deserializeResponse: false) gives BodyBytes, while
        /// Get&lt;byte[]&gt;(s) tries to parse the text body into byte[].
        /// </summary>
        public TReturn Get<TReturn>(string uriSuffix, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true)
        {
            var returnBytes = typeof(TReturn) == typeof(byte[]) && !deserializeResponse;
            var result = InternalGet(uriSuffix, parameters, headers, returnBytes);

            // The cast through object is needed because byte[] has no compile-time conversion to
            // an open TReturn; it succeeds at run time since returnBytes implies TReturn is
            // byte[].
            return returnBytes
                ? (TReturn)(object)result.BodyBytes
                : DeserializeResponse<TReturn>(result);
        }

        /// <summary>
        /// Returns the text body without deserializing; it is null when the call threw, when no
        /// reply arrived, or when the reply had neither string nor stream.
        /// </summary>
        public string RawGet(string uriSuffix, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalGet(uriSuffix, parameters, headers, false).Body;
        }

        /// <summary>
        /// Asks RESTResponse for bytes, so a string reply is encoded as UTF-8 and Body stays null.
        /// </summary>
        public byte[] RawGetAsBytes(string uriSuffix, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalGet(uriSuffix, parameters, headers, true).BodyBytes;
        }

        /// <summary>
        /// GetHeaders runs inside the lambda, so the header merge is timed and any exception it
        /// throws is caught by Call like a transport failure.
        /// </summary>
        private RESTResponse InternalGet(string uriSuffix, IDictionary<string, string> parameters, IDictionary<string, string> headers, bool returnRawBytes)
        {
            return Call(() => _baseRestClient.Get(uriSuffix, GetHeaders(headers), parameters), returnRawBytes);
        }

        #endregion

        #region POST

        /// <summary>
        /// Uses byte[] with deserializeResponse false so the reply is never parsed and is
        /// discarded; it is still available through LastResponse.
        /// </summary>
        public void Post(string uriSuffix, object content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            Post<object, byte[]>(uriSuffix, content, parameters, headers, false);
        }

        /// <summary>
        /// Request and reply share one type; e.g. Post&lt;AddedSession&gt;(s, x) serializes x and
        /// reads an AddedSession back, or default unless the status is 200 or 201 with a non-empty
        /// body.
        /// </summary>
        public T Post<T>(string uriSuffix, T content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true)
        {
            return Post<T, T>(uriSuffix, content, parameters, headers, deserializeResponse);
        }

        public TReturn Post<TParam, TReturn>(string uriSuffix, TParam content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true)
        {
            var returnBytes = typeof(TReturn) == typeof(byte[]) && !deserializeResponse;
            // serialize is true here, so the base client serializes content; the Raw overloads
            // pass false and send content as given.
            var result = InternalPost(uriSuffix, content, parameters, headers, true, returnBytes);

            return returnBytes
                ? (TReturn)(object)result.BodyBytes
                : DeserializeResponse<TReturn>(result);
        }

        /// <summary>
        /// The three RawPost overloads differ only in the static type of content, which reaches
        /// InternalPost as object with serialize false; each returns the text body.
        /// </summary>
        public string RawPost(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalPost(uriSuffix, content, parameters, headers, false, false).Body;
        }

        public string RawPost(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalPost(uriSuffix, content, parameters, headers, false, false).Body;
        }

        public string RawPost(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalPost(uriSuffix, contentStream, parameters, headers, false, false).Body;
        }

        /// <summary>
        /// Same requests as RawPost, but bodyAsBytes fills BodyBytes and leaves Body null.
        /// </summary>
        public byte[] RawPostAsBytes(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalPost(uriSuffix, content, parameters, headers, false, true).BodyBytes;
        }

        public byte[] RawPostAsBytes(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalPost(uriSuffix, content, parameters, headers, false, true).BodyBytes;
        }

        public byte[] RawPostAsBytes(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalPost(uriSuffix, contentStream, parameters, headers, false, true).BodyBytes;
        }

        /// <summary>
        /// Shared by every POST overload; parameters are passed through as given, null included,
        /// while headers are replaced by the merged set.
        /// </summary>
        private RESTResponse InternalPost(string uriSuffix, object content, IDictionary<string, string> parameters, IDictionary<string, string> headers, bool serialize, bool returnRawBytes)
        {
            return Call(() => _baseRestClient.Post(uriSuffix, content, GetHeaders(headers), parameters, serialize), returnRawBytes);
        }

        #endregion

        #region PUT

        /// <summary>
        /// Discards the reply in the same way as the void Post.
        /// </summary>
        public void Put(string uriSuffix, object content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            Put<object, byte[]>(uriSuffix, content, parameters, headers, false);
        }

        public T Put<T>(string uriSuffix, T content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true)
        {
            return Put<T, T>(uriSuffix, content, parameters, headers, deserializeResponse);
        }

        /// <summary>
        /// Follows the typed Post path: content is serialized and the byte[] shortcut applies under
        /// the same condition.
        /// </summary>
        public TReturn Put<TParam, TReturn>(string uriSuffix, TParam content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true)
        {
            var returnBytes = typeof(TReturn) == typeof(byte[]) && !deserializeResponse;
            var result = InternalPut(uriSuffix, content, parameters, headers, true, returnBytes);

            return returnBytes
                ? (TReturn)(object)result.BodyBytes
                : DeserializeResponse<TReturn>(result);
        }

        /// <summary>
        /// Raw PUT overloads send content unserialized; the AsBytes forms return BodyBytes.
        /// </summary>
        public string RawPut(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalPut(uriSuffix, content, parameters, headers, false, false).Body;
        }

        public string RawPut(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalPut(uriSuffix, content, parameters, headers, false, false).Body;
        }

        public string RawPut(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalPut(uriSuffix, contentStream, parameters, headers, false, false).Body;
        }

        public byte[] RawPutAsBytes(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalPut(uriSuffix, content, parameters, headers, false, true).BodyBytes;
        }

        public byte[] RawPutAsBytes(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalPut(uriSuffix, content, parameters, headers, false, true).BodyBytes;
        }

        public byte[] RawPutAsBytes(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalPut(uriSuffix, contentStream, parameters, headers, false, true).BodyBytes;
        }

        private RESTResponse InternalPut(string uriSuffix, object content, IDictionary<string, string> parameters, IDictionary<string, string> headers, bool serialize, bool returnRawBytes)
        {
            return Call(() => _baseRestClient.Put(uriSuffix, content, GetHeaders(headers), parameters, serialize), returnRawBytes);
        }

        #endregion

        #region HEAD

        /// <summary>
        /// HEAD here takes a content argument, which the typed overloads serialize like a POST
        /// body.
        /// </summary>
        public void Head(string uriSuffix, object content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            Head<object, byte[]>(uriSuffix, content, parameters, headers, false);
        }

        public T Head<T>(string uriSuffix, T content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true)
        {
            return Head<T, T>(uriSuffix, content, parameters, headers, deserializeResponse);
        }

        /// <summary>
        /// With an empty body, as HEAD replies normally have, DeserializeResponse returns
        /// default(TReturn) through its IsNullOrEmpty check.
        /// </summary>
        public TReturn Head<TParam, TReturn>(string uriSuffix, TParam content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true)
        {
            var returnBytes = typeof(TReturn) == typeof(byte[]) && !deserializeResponse;
            var result = InternalHead(uriSuffix, content, parameters, headers, true, returnBytes);

            return returnBytes
                ? (TReturn)(object)result.BodyBytes
                : DeserializeResponse<TReturn>(result);
        }

        public string RawHead(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalHead(uriSuffix, content, parameters, headers, false, false).Body;
        }

        public string RawHead(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalHead(uriSuffix, content, parameters, headers, false, false).Body;
        }

        public string RawHead(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalHead(uriSuffix, contentStream, parameters, headers, false, false).Body;
        }

        public byte[] RawHeadAsBytes(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalHead(uriSuffix, content, parameters, headers, false, true).BodyBytes;
        }

        public byte[] RawHeadAsBytes(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalHead(uriSuffix, content, parameters, headers, false, true).BodyBytes;
        }

        public byte[] RawHeadAsBytes(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalHead(uriSuffix, contentStream, parameters, headers, false, true).BodyBytes;
        }

        private RESTResponse InternalHead(string uriSuffix, object content, IDictionary<string, string> parameters, IDictionary<string, string> headers, bool serialize, bool returnRawBytes)
        {
            return Call(() => _baseRestClient.Head(uriSuffix, content, GetHeaders(headers), parameters, serialize), returnRawBytes);
        }

        #endregion

        #region OPTIONS

        /// <summary>
        /// Discards the reply like the other void verb methods.
        /// </summary>
        public void Options(string uriSuffix, object content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            Options<object, byte[]>(uriSuffix, content, parameters, headers, false);
        }

        public T Options<T>(string uriSuffix, T content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true)
        {
            return Options<T, T>(uriSuffix, content, parameters, headers, deserializeResponse);
        }

        /// <summary>
        /// Content is serialized and the reply handled as in the typed Post.
        /// </summary>
        public TReturn Options<TParam, TReturn>(string uriSuffix, TParam content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true)
        {
            var returnBytes = typeof(TReturn) == typeof(byte[]) && !deserializeResponse;
            var result = InternalOptions(uriSuffix, content, parameters, headers, true, returnBytes);

            return returnBytes
                ? (TReturn)(object)result.BodyBytes
                : DeserializeResponse<TReturn>(result);
        }

        public string RawOptions(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalOptions(uriSuffix, content, parameters, headers, false, false).Body;
        }

        public string RawOptions(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalOptions(uriSuffix, content, parameters, headers, false, false).Body;
        }

        public string RawOptions(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalOptions(uriSuffix, contentStream, parameters, headers, false, false).Body;
        }

        public byte[] RawOptionsAsBytes(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalOptions(uriSuffix, content, parameters, headers, false, true).BodyBytes;
        }

        public byte[] RawOptionsAsBytes(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalOptions(uriSuffix, content, parameters, headers, false, true).BodyBytes;
        }

        public byte[] RawOptionsAsBytes(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalOptions(uriSuffix, contentStream, parameters, headers, false, true).BodyBytes;
        }

        private RESTResponse InternalOptions(string uriSuffix, object content, IDictionary<string, string> parameters, IDictionary<string, string> headers, bool serialize, bool returnRawBytes)
        {
            return Call(() => _baseRestClient.Options(uriSuffix, content, GetHeaders(headers), parameters, serialize), returnRawBytes);
        }

        #endregion

        #region DELETE

        /// <summary>
        /// Discards the reply by requesting byte[] with deserializeResponse false.
        /// </summary>
        public void Delete(string uriSuffix, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            Delete<byte[]>(uriSuffix, parameters, headers, false);
        }

        public TReturn Delete<TReturn>(string uriSuffix, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true)
        {
            var returnBytes = typeof(TReturn) == typeof(byte[]) && !deserializeResponse;
            var result = InternalDelete(uriSuffix, parameters, headers, returnBytes);

            return returnBytes
                ? (TReturn)(object)result.BodyBytes
                : DeserializeResponse<TReturn>(result);
        }

        public string RawDelete(string uriSuffix, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalDelete(uriSuffix, parameters, headers, false).Body;
        }

        public byte[] RawDeleteAsBytes(string uriSuffix, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null)
        {
            return InternalDelete(uriSuffix, parameters, headers, true).BodyBytes;
        }

        private RESTResponse InternalDelete(string uriSuffix, IDictionary<string, string> parameters, IDictionary<string, string> headers, bool returnRawBytes)
        {
            // Passes null content with serialize true, so this client supplies no body; unlike the
            // other Internal methods it has no serialize parameter.
            return Call(() => _baseRestClient.Delete(uriSuffix, null, GetHeaders(headers), parameters, true), returnRawBytes);
        }

        #endregion

        /// <summary>
        /// Times the call and keeps its response as LastResponse; a call that throws gives a
        /// response without a reply.
        /// </summary>
        private RESTResponse Call(Func<IRestResponse> call, bool returnRawBytes)
        {
            // Elapsed is read as an argument after call() returns, so Duration covers the header
            // merge and the request but not the body reading inside the RESTResponse constructor.
            var stopwatch = Stopwatch.StartNew();
            RESTResponse response;
            try
            {
                response = new RESTResponse(call(), _baseRestClient.Deserialize, stopwatch.Elapsed, returnRawBytes);
            }
            catch (System.Exception)
            {
                // Any exception, including one raised while building the response, ends here; the
                // result has GotResponse false, StatusCode SeeOther and null Body, and the
                // exception's message is not kept, so callers check GotResponse instead of
                // catching.
                response = new RESTResponse(stopwatch.Elapsed);
            }
            // The assignment both stores and returns the response, so LastResponse equals the
            // value just handed back.
            return LastResponse = response;
        }

        private TReturn DeserializeResponse<TReturn>(RESTResponse response)
        {
            // && binds tighter than ||, so this reads (not 200 and not 201) or empty body: 204
            // gives default, 201 with "{}" is parsed, 200 with "" gives default. A failed call
            // keeps SeeOther and also yields default. Deserializer exceptions are not caught and
            // reach the caller.
            return response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Created || string.IsNullOrEmpty(response.Body)
                ? default(TReturn)
                : (TReturn)(object)_baseRestClient.Deserialize(response.Body, typeof(TReturn));
        }

        /// <summary>
        /// Merge order is defaults, then the user header, then per-call headers; a later entry
        /// overrides an earlier one with the same name.
        /// </summary>
        private IDictionary<string, string> GetHeaders(IDictionary<string, string> headers)
        {
            IEnumerable<KeyValuePair<string, string>> result = Headers;
            // The user header is added only when both values are non-null; empty strings still
            // produce it.
            if (UserDirectory != null && UserId != null)
                result = result.Concat(new Dictionary<string, string> { { "X-Garvovex-User", HttpConstants.GenerateUserHeaderValue(UserDirectory, UserId) } }.ToList());
            if (headers != null)
                result = result.Concat(headers);
            // GroupBy keeps first-seen key order and Last takes the final value, so Headers {A:1}
            // with call headers {A:2} yields A:2. Keys compare case-sensitively, so "accept" and
            // "Accept" both remain. A new dictionary is returned and neither input is changed.
            return result.GroupBy(x => x.Key).ToDictionary(g => g.Key, g => g.Last().Value);
        }

        /// <summary>
        /// Builds a new one-entry dictionary for use as per-call headers, e.g. "application/json"
        /// gives {Content-Type: application/json}.
        /// </summary>
        public static IDictionary<string, string> GetContentTypeHeader(string contentType)
        {
            return new Dictionary<string, string>
            {
                { "Content-Type", contentType }
            };
        }
    }
}
