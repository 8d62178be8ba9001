/*
 * Builds JSON-RPC request strings for the engine and turns its replies into a single string.
 * SerializeEngineMessage writes an EngineMessage with lowercased property names.
 * DeserializeEngineResponse chooses an error or a result shape by looking at the raw text. The
 * lowercase jsonresponse and jsonrpcerror classes match JSON property names directly, with no
 * resolver needed.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.Test.Support.GenericHelpers
{
    public static class Serialize
    {
        /// <summary>
        /// A null parameters list becomes empty, so "params" is always an array. The handle is
        /// always -1, the id 1 and the version "2.0". Calling it with "Foo" gives
        /// {"method":"Foo","handle":-1,"params":[],"id":1,"jsonrpc":"2.0"}.
        /// </summary>
        public static string SerializeEngineMessage(string message, List<string> parameters = null)
        {
            parameters = parameters ?? new List<string>();
            const int handle = -1;
            const string jsonrpc = "2.0";
            var contractResolver = new JsonSerializerSettings
            {
                ContractResolver = new LowercaseContractResolver()
            };
            var engineMessage = new EngineMessage(message, handle, parameters, 1, jsonrpc);
            return JsonConvert.SerializeObject(engineMessage, Formatting.None, contractResolver);
        }

        /// <summary>
        /// The reply must not be null. Text that already starts with "Error:" passes through
        /// unchanged. Any reply that contains the lowercase text "error" anywhere is read as an
        /// EngineError, and its message is returned. Everything else is read as an EngineResult,
        /// and its qReturn is returned.
        /// </summary>
        public static string DeserializeEngineResponse(string response)
        {
            string finalMessage;
            if (response.StartsWith("Error:"))
            {
                finalMessage = response;
            }
            else if (response.Contains("error"))
            {
                try
                {
                    // Json.NET matches names such as "error" and "message" to these properties
                    // without regard to case, and it fills the classes through their single
                    // constructor.
                    finalMessage = JsonConvert.DeserializeObject<EngineError>(response).Error.Message;
                }
                catch
                {
                    // A parse failure becomes an "Error:" string instead of an exception, so
                    // callers test the prefix.
                    finalMessage = "Error: Failed to deserialize response from engine: " + response;
                }
            }
            else
            {
                try
                {
                    finalMessage = JsonConvert.DeserializeObject<EngineResult>(response).Result.QReturn;
                }
                catch
                {
                    finalMessage = "Error: Failed to deserialize response from engine: " + response;
                }
            }
            return finalMessage;
        }
    }

    /// <summary>
    /// Request body; its property names are lowercased on output by LowercaseContractResolver.
    /// </summary>
    public class EngineMessage
    {
        // jsonrpc call
        public EngineMessage(string method, int handle, List<string> parameters, int id, string jsonrpc)
        {
            Method = method;
            Handle = handle;
            Params = parameters;
            Id = id;
            Jsonrpc = jsonrpc;
        }

        public string Method { get; set; }
        public int Handle { get; set; }
        public List<string> Params { get; set; }
        public int Id { get; set; }
        /// <remarks>
        /// The jsonrpc property of all requests and responses 
        /// will be the JSON RPC specification version, that is, of "2.0".
        /// </remarks>
        public string Jsonrpc { get; set; }
    }

    /// <summary>
    /// Success reply shape; Result carries the returned value in QReturn.
    /// </summary>
    public class EngineResult
    {
        public EngineResult(string jsonrpc, int id, Result result)
        {
            Jsonrpc = jsonrpc;
            Id = id;
            Result = result;
        }

        public string Jsonrpc { get; set; }
        public int Id { get; set; }
        public Result Result { get; set; }
    }

    /// <summary>
    /// Failure reply shape; Error carries code, parameter and message.
    /// </summary>
    public class EngineError
    {
        public EngineError(string jsonrpc, int id, Error error)
        {
            Jsonrpc = jsonrpc;
            Id = id;
            Error = error;
        }

        public string Jsonrpc { get; set; }
        public int Id { get; set; }
        public Error Error { get; set; }
    }

    public class Result
    {
        public Result(string qReturn)
        {
            QReturn = qReturn;
        }

        public string QReturn { get; set; }
    }

    public class Error
    {
        public Error(int code, string parameter, string message)
        {
            Code = code;
            Parameter = parameter;
            Message = message;
        }

        public int Code { get; set; }
        public string Parameter { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Lowercases each whole name, so "QReturn" is written as "qreturn" and "Jsonrpc" as "jsonrpc".
    /// </summary>
    public class LowercaseContractResolver : DefaultContractResolver
    {
        protected override string ResolvePropertyName(string propertyName)
        {
            return propertyName.ToLower();
        }
    }

    /// <summary>
    /// Wrapper for a reply whose value is a list of App items; the property names are already in
    /// JSON case.
    /// </summary>
    public class jsonresponseapplist
    {
        public string jsonrpc { get; set; }
        public jsonresultAppList result { get; set; }
    }

    public class jsonresultAppList
    {
        public string type { get; set; }
        public bool isList { get; set; }
        public List<App> value { get; set; }
    }

    public class jsonresponseapp
    {
        public string jsonrpc { get; set; }
        public jsonresultApp result { get; set; }
    }

    public class jsonresultApp
    {
        public string type { get; set; }
        public bool isList { get; set; }
        public App value { get; set; }
    }

    /// <summary>
    /// Same wrapper shape as the App ones, for Stream values.
    /// </summary>
    public class jsonresponsestreamlist
    {
        public string jsonrpc { get; set; }
        public jsonresultStreamList result { get; set; }
    }

    public class jsonresultStreamList
    {
        public string type { get; set; }
        public bool isList { get; set; }
        public List<Stream> value { get; set; }
    }

    public class jsonresponsestream
    {
        public string jsonrpc { get; set; }
        public jsonresultStream result { get; set; }
    }

    public class jsonresultStream
    {
        public string type { get; set; }
        public bool isList { get; set; }
        public Stream value { get; set; }
    }
    /// <summary>
    /// Error reply read with exact lowercase names, with code and message only.
    /// </summary>
    public class jsonrpcerror
    {
        public string jsonrpc { get; set; }
        public jsonrpcerrormessage error { get; set; }
        public int id { get; set; }
    }

    public class jsonrpcerrormessage
    {
        public int code { get; set; }
        public string message { get; set; }
    }
}
