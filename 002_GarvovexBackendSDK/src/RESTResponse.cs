/*
 * Captures one REST exchange as plain properties: the request, whether a reply came, status,
 * headers, body as text or bytes, broken rules parsed from error bodies, and duration.
 * RESTClient.Call builds it from an IRestResponse, or from only a duration when the call threw.
 * The constructors chain down to the private one, which sets the no-reply values that later
 * constructors overwrite only as far as the reply allows.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Garvovex.Backend.SDK.Model.Manual;
using Garvovex.Sense.Common.Communication.REST.Client;

namespace Garvovex.Backend.SDK {
    public class RESTResponse {
        public class RESTRequest : IRestRequest {
            public RESTRequest()
            {
                Method = null;
                Uri = null;
                Headers = null;
            }

            public RESTRequest(string method, Uri uri, NameValueCollection headers)
            {
                Method = method;
                Uri = uri;
                Headers = headers;
            }

            public string Method { get; private set; }

            public Uri Uri { get; private set; }

            public NameValueCollection Headers { get; private set; }

            public override string ToString()
            {
                // Prints only when method, URI and headers are all present: the method with path
                // and query, without the host, then one "Key: value" line per header.
                return !string.IsNullOrEmpty(Method) && Uri != null && Headers != null
                    ? Method + " " + Uri.PathAndQuery + Environment.NewLine + string.Join(Environment.NewLine, Headers.AllKeys.Select(key => key + ": " + Headers[key])) + Environment.NewLine
                    : "No request";
            }
        }

        /// <summary>
        /// No-reply values: Request is an empty RESTRequest rather than null, and StatusCode
        /// SeeOther, which RESTClient.DeserializeResponse treats like any status other than 200 or
        /// 201.
        /// </summary>
        private RESTResponse()
        {
            Request = new RESTRequest();
            GotResponse = false;
            StatusCode = HttpStatusCode.SeeOther;
            StatusDescription = string.Empty;
            Headers = null;
            Body = null;
            BodyBytes = null;
            BrokenRules = null;
            Duration = TimeSpan.Zero;
        }

        public RESTResponse(TimeSpan duration) : this()
        {
            Duration = duration;
        }

        /// <summary>
        /// A null restRequest keeps the empty RESTRequest from the private constructor.
        /// </summary>
        public RESTResponse(IRestRequest restRequest, TimeSpan duration) : this(duration)
        {
            if (restRequest != null)
                Request = new RESTRequest(restRequest.Method, restRequest.Uri, restRequest.Headers);
        }

        /// <summary>
        /// restResponse is dereferenced for its Request before any check, so it must not be null.
        /// </summary>
        public RESTResponse(IRestResponse restResponse, Func<string, Type, object> deserialize, TimeSpan duration, bool bodyAsBytes = false)
            : this(restResponse.Request, restResponse, deserialize, duration, bodyAsBytes)
        {
        }

        public RESTResponse(IRestRequest restRequest, IRestResponse restResponse, Func<string, Type, object> deserialize, TimeSpan duration, bool bodyAsBytes = false)
            : this(restRequest, duration)
        {
            // Basic
            ExceptionMessage = restResponse.ExceptionMessage;
            ExceptionAsString = restResponse.ExceptionAsString;
            // The exception fields above are set even without a reply; when GotResponse is false
            // the constructor stops here and status, headers and body keep their defaults.
            GotResponse = restResponse.GotResponse;
            if (!GotResponse)
                return;

            // Extended response
            StatusCode = restResponse.StatusCode;
            StatusDescription = restResponse.StatusDescription;
            Headers = restResponse.Headers;
            // The body is read before broken rules are parsed, since that parsing works from Body;
            // any status other than 200, 201 or 204 triggers it, and in byte mode Body is null.
            GetBody(restResponse, bodyAsBytes);

            // Broken rules
            if (StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.Created && StatusCode != HttpStatusCode.NoContent)
                DeserializeBrokenRules(deserialize);
        }

        public RESTRequest Request { get; private set; }

        public bool GotResponse { get; private set; }

        public HttpStatusCode StatusCode { get; private set; }

        public string StatusDescription { get; private set; }

        public string ExceptionMessage { get; private set; }

        public string ExceptionAsString { get; private set; }

        public NameValueCollection Headers { get; private set; }

        public string Body { get; private set; }

        public byte[] BodyBytes { get; private set; }

        public List<BrokenRule> BrokenRules { get; private set; }

        public TimeSpan Duration { get; private set; }

        /// <summary>
        /// A string reply takes precedence over a stream; with neither, Body and BodyBytes both
        /// stay null. Text becomes bytes as UTF-8, and disposing the StreamReader also closes
        /// ResponseStream, which the byte path leaves open.
        /// </summary>
        private void GetBody(IRestResponse restResponse, bool bodyAsBytes)
        {
            if (restResponse.GotString)
            {
                if (bodyAsBytes)
                    BodyBytes = Encoding.UTF8.GetBytes(restResponse.ResponseString);
                else
                    Body = restResponse.ResponseString;
            }
            else if (restResponse.GotStream)
            {
                if (bodyAsBytes)
                {
                    using (var reader = new MemoryStream())
                    {
                        restResponse.ResponseStream.CopyTo(reader);
                        BodyBytes = reader.ToArray();
                    }
                }
                else
                {
                    using (var reader = new StreamReader(restResponse.ResponseStream))
                    {
                        Body = reader.ReadToEnd();
                    }
                }
            }
        }

        /// <summary>
        /// Any exception from the deserializer or the cast leaves BrokenRules null, so an error
        /// body that is not a rule list does not stop the response from being built.
        /// </summary>
        private void DeserializeBrokenRules(Func<string, Type, object> deserialize)
        {
            try
            {
                BrokenRules = (List<BrokenRule>)deserialize(Body, typeof(List<BrokenRule>));
            }
            catch
            {
                BrokenRules = null;
            }
        }

        /// <summary>
        /// Prints e.g. "404 NotFound", each header, a blank line and the body, decoding BodyBytes
        /// as UTF-8 when Body is null; it reads Headers.AllKeys, so it relies on Headers being set
        /// whenever GotResponse is true.
        /// </summary>
        public override string ToString()
        {
            return GotResponse
                ? ((int)StatusCode) + " " + StatusCode + Environment.NewLine + string.Join(Environment.NewLine, Headers.AllKeys.Select(key => key + ": " + Headers[key])) + Environment.NewLine + Environment.NewLine + (Body ?? (BodyBytes != null ? Encoding.UTF8.GetString(BodyBytes) : string.Empty)) + Environment.NewLine
                : "No response";
        }
    }
}
