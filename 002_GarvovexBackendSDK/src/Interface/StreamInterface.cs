/*
 * Wraps the /stream routes of the /qrs service as typed calls, each building a query dictionary
 * from its optional arguments and handing the route, body and dictionary to the RESTClient held by
 * the shared _repositoryMain. Optional arguments left null are dropped from the query rather than
 * sent empty. Add is the only method here that touches other shared state: unless told not to, it
 * queues a call to Delete for the new stream on _repositoryMain.Deletes. Because of that, Delete
 * must stay callable with just an id.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
	public abstract partial class Repository
  {
    public partial class Main : IRESTInterface
    {
      public partial class StreamInterface
      {
        [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
        [HTTPSignature("GET", "/qrs", "/stream?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public List<StreamCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
          // Keys are added only for arguments the caller supplied, so a call with all defaults
          // sends no query parameters. Each key is added at most once, so Dictionary.Add never
          // meets a duplicate.
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          // A bool? prints as True or False, so ToLower turns appendPrivileges = true into
          // privileges=true. A null value drops the key instead of sending false.
          if (appendPrivileges.HasValue) restQueryDictionary.Add("privileges", appendPrivileges.ToString().ToLower());
          if (filter != null) restQueryDictionary.Add("filter", filter);
	      if(orderBy != null) restQueryDictionary.Add("orderby", orderBy);

	      return _repositoryMain.RESTClient.Get<List<StreamCondensed>>("/stream", restQueryDictionary, null, true); 
        }
        
        [StandardMethod(StandardMethod.CRUD_GetAll)]
        [HTTPSignature("GET", "/qrs", "/stream/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public List<Stream> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (appendPrivileges.HasValue) restQueryDictionary.Add("privileges", appendPrivileges.ToString().ToLower());
          if (filter != null) restQueryDictionary.Add("filter", filter);
	      if(orderBy != null) restQueryDictionary.Add("orderby", orderBy);

	      // This takes the same query as GetAllAsCondensed, but the /full route is read into full
	      // Stream objects instead of StreamCondensed.
	      return _repositoryMain.RESTClient.Get<List<Stream>>("/stream/full", restQueryDictionary, null, true); 
        }
        
        [StandardMethod(StandardMethod.CRUD_GetCount)]
        [HTTPSignature("GET", "/qrs", "/stream/count?filter={filter}")]
        public int GetCount(string filter = null)
        {
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (filter != null) restQueryDictionary.Add("filter", filter);

	      // Only filter is offered here, and the reply body is read as a single int.
	      return _repositoryMain.RESTClient.Get<int>("/stream/count", restQueryDictionary, null, true); 
        }
        
        [StandardMethod(StandardMethod.CRUD_Add)]
        [HTTPSignature("POST", "/qrs", "/stream?privileges={appendPrivileges}")]
        public Stream Add(Stream item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
        {
          IDictionary<string, string> additionalParameters = new Dictionary<string, string>();

          if (appendPrivileges.HasValue) additionalParameters.Add("privileges", appendPrivileges.ToString().ToLower());

          // item is overwritten with the server's reply. The ID that the cleanup lambda below
          // reads is therefore the one the server assigned, not whatever the caller's object held.
          item = _repositoryMain.RESTClient.Post<Stream>("/stream", item, additionalParameters, null, true);
          
          // The lambda captures item and later calls this interface's Delete with its ID. Pass
          // excludeFromCleanUp = true for a stream that must not be removed by that queued action.
          if (!excludeFromCleanUp)
            _repositoryMain.Deletes.Add(() => Delete(item.ID));
          
          return item;
        }
        
        [StandardMethod(StandardMethod.CRUD_AddMany)]
        [HTTPSignature("POST", "/qrs", "/stream/many?privileges={appendPrivileges}")]
        public List<Stream> AddMany(List<Stream> items, bool? appendPrivileges = null)
        {
            IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

            if (appendPrivileges.HasValue) restQueryDictionary.Add("privileges", appendPrivileges.ToString().ToLower());

            // Unlike Add, the streams created here are returned without being queued on
            // _repositoryMain.Deletes.
            return _repositoryMain.RESTClient.Post<List<Stream>>("/stream/many", items, restQueryDictionary, null, true);
        }
        
        [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
        [HTTPSignature("POST", "/qrs", "/stream/previewcreateprivilege")]
        public bool PreviewCreatePrivilege(Stream item)
        {
          // The stream is sent as the body with no query parameters, and the reply is read as a
          // bool.
          return _repositoryMain.RESTClient.Post<Stream, bool>("/stream/previewcreateprivilege", item, null, null, true);
        }
        
        [StandardMethod(StandardMethod.CRUD_Update)]
        [HTTPSignature("PUT", "/qrs", "/stream/{id}?privileges={appendPrivileges}")]
        public Stream Update(Guid id, Stream item, bool? appendPrivileges = null)
        {
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (appendPrivileges.HasValue) restQueryDictionary.Add("privileges", appendPrivileges.ToString().ToLower());

          // The Guid is joined in its default hyphenated form, for example
          // /stream/3f2504e0-4f89-11d3-9a0c-0305e82c3301.
          return _repositoryMain.RESTClient.Put<Stream>("/stream/" + id, item, restQueryDictionary, null, true);
        }
        
        [StandardMethod(StandardMethod.CRUD_Delete)]
        [HTTPSignature("DELETE", "/qrs", "/stream/{id}")]
        public void Delete(Guid id)
        {
          // This call has no query parameters and returns nothing; Add queues it for cleanup.
          _repositoryMain.RESTClient.Delete("/stream/" + id, null, null);
        }
      }
    }
  }
}
