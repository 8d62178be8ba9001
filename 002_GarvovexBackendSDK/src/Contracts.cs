/*
 * Declares two contracts: a REST client bound to one host, root path, port and SSL setting, and a
 * DNS helper. Every verb has typed forms and raw forms. Each form takes a uriSuffix plus optional
 * query parameters and extra headers. The raw forms return the body as a string or as a byte
 * array. Per-client state sits beside the calls: a settable user directory and user id, a headers
 * dictionary, a LastResponse property and the security setup.
 */
using Garvovex.Sense.Common.Security;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Garvovex.Backend.SDK
{
	/// <summary>
	/// The connection properties are read-only, so host, root path, port and scheme stay fixed for
	/// the life of an instance. Only the user identity can change afterwards.
	/// </summary>
	public interface IRESTClient
	{
		#region Connection Setup Properties

		string HostName { get; }

		string RootPath { get; }

		int Port { get; }

		bool SSL { get; }

		/// <summary>
		/// Settable, unlike the connection properties. The Proxy wrappers expose this and UserId as
		/// ClientUserDirectory and ClientUserId.
		/// </summary>
		string UserDirectory { get; set; }

		string UserId { get; set; }

		/// <summary>
		/// Getter only, but the dictionary itself is returned, so callers change the default
		/// headers by mutating it. The per-call headers arguments are a separate dictionary.
		/// </summary>
		IDictionary<string, string> Headers { get; }

		#endregion


		#region Last Response

		RESTResponse LastResponse { get; }

		#endregion


		#region Utility Methods

		void Reset();

		#endregion


		#region GET

		/// <summary>
		/// GET carries no body. parameters and headers default to null and deserializeResponse
		/// defaults to true, so a bare suffix is a complete call, as in Get&lt;bool&gt;("/alive")
		/// in Proxy.
		/// </summary>
		TReturn Get<TReturn>(string uriSuffix, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true);

		/// <summary>
		/// Raw forms have no type parameter and return the response body as text, or as bytes in
		/// RawGetAsBytes.
		/// </summary>
		string RawGet(string uriSuffix, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		byte[] RawGetAsBytes(string uriSuffix, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		#endregion


		#region POST

		/// <summary>
		/// This non-generic overload takes dynamic content and returns nothing. Calls such as
		/// Post&lt;dynamic&gt;(suffix, null, parameters) name a type argument, so they bind to
		/// Post&lt;T&gt; instead of this overload.
		/// </summary>
		void Post(string uriSuffix, dynamic content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		/// <summary>
		/// The request and the result share one type T. Use the two-type-argument form when the
		/// response type differs, as PostTicket does with TicketRequest and TicketResponse.
		/// </summary>
		T Post<T>(string uriSuffix, T content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true);

		TReturn Post<TParam, TReturn>(string uriSuffix, TParam content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true);

		/// <summary>
		/// The three RawPost overloads differ only in how the body is supplied: a string, a byte
		/// array or a readable Stream.
		/// </summary>
		string RawPost(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		string RawPost(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		string RawPost(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		/// <summary>
		/// The same three body shapes as RawPost, with the response returned as bytes.
		/// </summary>
		byte[] RawPostAsBytes(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		byte[] RawPostAsBytes(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		byte[] RawPostAsBytes(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		#endregion


		#region PUT

		/// <summary>
		/// PUT mirrors the POST family overload for overload.
		/// </summary>
		void Put(string uriSuffix, dynamic content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		T Put<T>(string uriSuffix, T content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true);

		TReturn Put<TParam, TReturn>(string uriSuffix, TParam content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true);

		string RawPut(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		string RawPut(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		string RawPut(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		byte[] RawPutAsBytes(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		byte[] RawPutAsBytes(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		byte[] RawPutAsBytes(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		#endregion


		#region HEAD

		/// <summary>
		/// HEAD and OPTIONS take a request body and the same overload set as POST and PUT, unlike
		/// GET and DELETE.
		/// </summary>
		void Head(string uriSuffix, dynamic content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		T Head<T>(string uriSuffix, T content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true);

		TReturn Head<TParam, TReturn>(string uriSuffix, TParam content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true);

		string RawHead(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		string RawHead(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		string RawHead(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		byte[] RawHeadAsBytes(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		byte[] RawHeadAsBytes(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		byte[] RawHeadAsBytes(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		#endregion


		#region OPTIONS

		void Options(string uriSuffix, dynamic content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		T Options<T>(string uriSuffix, T content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true);

		TReturn Options<TParam, TReturn>(string uriSuffix, TParam content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true);

		string RawOptions(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		string RawOptions(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		string RawOptions(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		byte[] RawOptionsAsBytes(string uriSuffix, string content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		byte[] RawOptionsAsBytes(string uriSuffix, byte[] content, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		byte[] RawOptionsAsBytes(string uriSuffix, Stream contentStream, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		#endregion


		#region DELETE

		/// <summary>
		/// DELETE takes no body, only the suffix, query parameters and headers, like GET.
		/// </summary>
		void Delete(string uriSuffix, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		/// <summary>
		/// The typed form the proxy's user and session deletes use to read back SessionData[] or
		/// DeletedSession results.
		/// </summary>
		TReturn Delete<TReturn>(string uriSuffix, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, bool deserializeResponse = true);

		string RawDelete(string uriSuffix, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);

		byte[] RawDeleteAsBytes(string uriSuffix, IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null);
		#endregion


		#region Security

		/// <summary>
		/// Exposes the client's ISecuritySetup. InterfaceSupport resolves objects of this type from
		/// its IoC container.
		/// </summary>
		ISecuritySetup SecuritySetup { get; }

		#endregion
	}

	/// <summary>
	/// Host-name helper used alongside the REST client. InterfaceSupport creates one DnsUtility
	/// with its log manager and exposes it through this contract.
	/// </summary>
	public interface IDnsUtility
	{
		#region IPHostEntry Retreival

		/// <summary>
		/// Returns a System.Net IPHostEntry, which holds a host name, its aliases and its
		/// addresses.
		/// </summary>
		IPHostEntry GetHostEntry(string hostname);

		#endregion


		#region Hostname Retreival

		string GetLocalHostName();

		string GetFormattedHostName(string hostname);

		#endregion
	}
}
