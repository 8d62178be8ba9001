/*
 * Wraps the /qrs endpoints for app objects through the Main repository's RESTClient: adding an
 * object, publishing and unpublishing it, reading engine-side copies, a draft cycle, and
 * selection-scoped lists. The draft calls share a draft id: LinkDraft ties it to a source object
 * passed as objectid, GetTarget reads /getdraft for it, and CommitDraft posts it with a content
 * hash in the path. Optional query values are added only when non-null, except in
 * GetEngineAppObjectIDs and LinkDraft, which always send theirs.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;



namespace Garvovex.Backend.SDK.Interface
{
	public abstract partial class Repository
	{

		public partial class Main
		{

			public partial class AppObjectInterface
			{


				private readonly Main _repositoryMain;

				public AppObjectInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}


				/// <summary>
				/// The path keeps a trailing slash; the item is the POST body, and the reply is
				/// deserialized as an AppObject, the same type that was sent.
				/// </summary>
				[HTTPSignature("POST", "/qrs", "/app/object/?privileges={appendPrivileges}")]
				public AppObject Add(AppObject item, bool? appendPrivileges = null)
				{

					var p = new Dictionary<string, string>();
					if (appendPrivileges != null) p.Add("privileges", appendPrivileges.ToString().ToLower());
					return _repositoryMain.RESTClient.Post<AppObject>("/app/object/", item, p);
				}

				/// <summary>
				/// Publish and Unpublish return an AppObject, while the variants below hit
				/// /internal-publish and /internal-unpublish and return an EngineAppObject; all
				/// four send a PUT with a null body.
				/// </summary>
				[HTTPSignature("PUT", "/qrs", "/app/object/{id}/publish")]
				public AppObject Publish(Guid id)
				{

					return _repositoryMain.RESTClient.Put<object, AppObject>("/app/object/" + id + "/publish", null);
				}

				[HTTPSignature("PUT", "/qrs", "/app/object/{id}/unpublish")]
				public AppObject Unpublish(Guid id)
				{

					return _repositoryMain.RESTClient.Put<object, AppObject>("/app/object/" + id + "/unpublish", null);
				}

				[HTTPSignature("PUT", "/qrs", "/app/object/{id}/internal-publish")]
				public EngineAppObject EnginePublish(Guid id)
				{

					return _repositoryMain.RESTClient.Put<object, EngineAppObject>("/app/object/" + id + "/internal-publish", null);
				}

				[HTTPSignature("PUT", "/qrs", "/app/object/{id}/internal-unpublish")]
				public EngineAppObject EngineUnpublish(Guid id)
				{

					return _repositoryMain.RESTClient.Put<object, EngineAppObject>("/app/object/" + id + "/internal-unpublish", null);
				}

				[HTTPSignature("GET", "/qrs", "/app/object/{id}/get")]
				public EngineAppObject GetEngineAppObject(Guid id)
				{

					return _repositoryMain.RESTClient.Get<EngineAppObject>("/app/object/" + id + "/get");
				}

				[HTTPSignature("GET", "/qrs", "/app/object/get?filter={filter}")]
				public List<Guid> GetEngineAppObjectIDs(string filter)
				{

					var p = new Dictionary<string, string>();
					// filter is added without a null check, so it always goes into the query
					// dictionary, even when it is null, unlike the optional filters elsewhere.
					p.Add("filter", filter);
					return _repositoryMain.RESTClient.Get<List<Guid>>("/app/object/get", p);
				}

				[HTTPSignature("POST", "/qrs", "/app/object/{draftid}/draft?objectid={srcid}")]
				public EngineAppObject LinkDraft(Guid draftid, Guid srcid)
				{

					// draftid goes into the path, and srcid is sent as the objectid query value in
					// its Guid string form.
					var p = new Dictionary<string, string>();
					p.Add("objectid", srcid.ToString());
					return _repositoryMain.RESTClient.Post<object, EngineAppObject>("/app/object/" + draftid + "/draft", null, p);
				}

				[HTTPSignature("GET", "/qrs", "/app/object/{draftid}/getdraft")]
				public EngineAppObject GetTarget(Guid draftid)
				{

					return _repositoryMain.RESTClient.Get<EngineAppObject>("/app/object/" + draftid + "/getdraft");
				}

				[HTTPSignature("POST", "/qrs", "/app/object/{draftid}/{contenthash}/commit")]
				public EngineAppObject CommitDraft(Guid draftid, string contenthash)
				{

					// contenthash is concatenated into the path as given, between the draft id and
					// /commit, and the request has a null body.
					return _repositoryMain.RESTClient.Post<object, EngineAppObject>("/app/object/" + draftid + "/" + contenthash + "/commit", null);
				}

				/// <summary>
				/// These are selection-scoped lists: the Guid is a selection id placed after
				/// /selection/, with the same optional privileges, filter and orderby as elsewhere.
				/// This method returns condensed items, and GetAllBySelection below returns the
				/// full ones from /full.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/app/object?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<AppObjectCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{

					var p = new Dictionary<string, string>();
					if (appendPrivileges != null) p.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) p.Add("filter", filter);
					if (orderBy != null) p.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<AppObjectCondensed>>("/selection/" + id + "/app/object", p);
				}

				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/app/object/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<AppObject> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{

					var p = new Dictionary<string, string>();
					if (appendPrivileges != null) p.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) p.Add("filter", filter);
					if (orderBy != null) p.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<AppObject>>("/selection/" + id + "/app/object/full", p);
				}


			}

		}

	}

}
