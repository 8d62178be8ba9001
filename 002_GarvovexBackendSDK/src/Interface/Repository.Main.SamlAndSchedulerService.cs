/*
 * Wraps a REST API whose routes sit under "/qrs", turning each method call into one HTTP request
 * through the RESTClient of the enclosing Main instance and returning the deserialized response.
 * Each method builds a fresh query dictionary from only the optional arguments that were given,
 * puts any Guid into the path, and makes one call. Table-creating calls pass the response and the
 * sent definition through InterfaceSupport.PatchTable before returning it. The nested interface
 * classes share no state beyond the Main reference each keeps, so calls can be made in any order.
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
			public partial class RepositoryServiceInterface
			{
				/// <summary>
				/// Creates a table over repository services from the posted definition. Every
				/// paging and sorting argument is optional, and only those given become query keys:
				/// skip 20, take 10 and orderAscending true give skip=20, take=10 and
				/// orderAscending=true, with no filter or sortColumn keys at all.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs",
				               "/repositoryservice/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null,
				                         Int32? skip = null,
				                         Int32? take = null, string sortColumn = null, Boolean? orderAscending = null)
				{
					// A new dictionary per call means no query values carry over between calls. An
					// omitted argument leaves its key out entirely rather than sending it empty.
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (filter != null) requestQuery.Add("filter", filter);
					if (skip.HasValue) requestQuery.Add("skip", skip.ToString()); 
					if (take.HasValue) requestQuery.Add("take", take.ToString()); 
					if (sortColumn != null) requestQuery.Add("sortColumn", sortColumn); 
					// Boolean.ToString yields "True" or "False", so it is lowercased here to send
					// "true" or "false". The same lowering is used for every Boolean query value
					// in this file.
					if (orderAscending.HasValue) requestQuery.Add("orderAscending", orderAscending.ToString().ToLower()); 

					// The definition is the request body. The returned Table is handed to
					// PatchTable together with that same definition, and PatchTable's result is
					// what the caller gets. The trailing null and true arguments appear on every
					// table, selection and synthetic call in this file, while plain CRUD calls
					// leave them out.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table> ("/repositoryservice/table", tableDefinition, requestQuery,  null, true), tableDefinition);
				}

				/// <summary>
				/// Same as CreateTable, but limited to the selection whose id forms part of the
				/// path. The query is built identically, so the same skip, take and sort rules
				/// apply.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs",
				               "/selection/{id}/repositoryservice/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null,
				                                    Int32? skip = null,
				                                    Int32? take = null, string sortColumn = null, Boolean? orderAscending = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (filter != null) requestQuery.Add("filter", filter);
					if (skip.HasValue) requestQuery.Add("skip", skip.ToString()); 
					if (take.HasValue) requestQuery.Add("take", take.ToString()); 
					if (sortColumn != null) requestQuery.Add("sortColumn", sortColumn); 
					if (orderAscending.HasValue) requestQuery.Add("orderAscending", orderAscending.ToString().ToLower()); 

					// Guid.ToString() uses the default hyphenated 32-hex-digit form, so the path
					// reads "/selection/<guid>/repositoryservice/table".
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table> ("/selection/" + id.ToString() + "/repositoryservice/table", tableDefinition, requestQuery,  null, true), tableDefinition);
				}

				/// <summary>
				/// Creates a selection of repository services, optionally narrowed by a filter.
				/// Nothing but the filter is sent. The methods in this file that take a selection
				/// id address a selection through "/selection/{id}/" in their paths.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs",
				               "/selection/repositoryservice?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (filter != null) requestQuery.Add("filter", filter);

					// The body type is object and the body is null, so the request carries no
					// entity. Only the query string shapes the selection.
					return _repositoryMain.RESTClient.Post<object, Selection> ("/selection/repositoryservice", null, requestQuery,  null, true);
				}

				/// <summary>
				/// Sends a synthetic entity to update the entities of a selection. The method
				/// returns void and reads no result, so a caller learns the outcome only from what
				/// the PUT call itself does on failure.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs",
				               "/selection/{id}/repositoryservice/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (filter != null) requestQuery.Add("filter", filter);

					// Put is called with only the body type, and its result, if any, is dropped.
					_repositoryMain.RESTClient.Put<SyntheticRootEntity> ("/selection/" + id.ToString() + "/repositoryservice/synthetic", item, requestQuery,  null, true);
				}

				/// <summary>
				/// Fetches one repository service by id. When appendPrivileges is given, it is sent
				/// as the "privileges" key, so the parameter name and the query key differ.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs",
				               "/repositoryservice/{id}?privileges={appendPrivileges}")]
				public RepositoryService Get(Guid id, Boolean? appendPrivileges = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (appendPrivileges.HasValue) requestQuery.Add("privileges", appendPrivileges.ToString().ToLower()); 

					return _repositoryMain.RESTClient.Get<RepositoryService> ("/repositoryservice/" + id.ToString(), requestQuery);
				}

				/// <summary>
				/// Returns the condensed list from the bare collection path, while GetAll uses
				/// "/full" for complete entities. The parameter order (appendPrivileges, filter,
				/// orderBy) differs from the order in the URI template, so positional callers must
				/// follow the signature.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs",
				               "/repositoryservice?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<RepositoryServiceCondensed> GetAllAsCondensed(Boolean? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (appendPrivileges.HasValue) requestQuery.Add("privileges", appendPrivileges.ToString().ToLower()); 
					if (filter != null) requestQuery.Add("filter", filter);
					// The query key is the lowercase "orderby", unlike the camel-case parameter
					// name.
					if (orderBy != null) requestQuery.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<RepositoryServiceCondensed>> ("/repositoryservice", requestQuery);
				}

				/// <summary>
				/// Same query as GetAllAsCondensed, but against "/full", and it returns full
				/// RepositoryService entities.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs",
				               "/repositoryservice/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<RepositoryService> GetAll(Boolean? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (appendPrivileges.HasValue) requestQuery.Add("privileges", appendPrivileges.ToString().ToLower()); 
					if (filter != null) requestQuery.Add("filter", filter);
					if (orderBy != null) requestQuery.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<RepositoryService>> ("/repositoryservice/full", requestQuery);
				}

				/// <summary>
				/// Returns the count as an Int32 deserialized from the response. With no filter the
				/// query is empty.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs",
				               "/repositoryservice/count?filter={filter}")]
				public Int32 GetCount(string filter = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (filter != null) requestQuery.Add("filter", filter);

					return _repositoryMain.RESTClient.Get<Int32> ("/repositoryservice/count", requestQuery);
				}

				/// <summary>
				/// Replaces the repository service at the given id with item and returns the entity
				/// from the response. The path uses the id argument, not any id carried inside
				/// item.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs",
				               "/repositoryservice/{id}?privileges={appendPrivileges}")]
				public RepositoryService Update(Guid id, RepositoryService item, Boolean? appendPrivileges = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (appendPrivileges.HasValue) requestQuery.Add("privileges", appendPrivileges.ToString().ToLower()); 

					return _repositoryMain.RESTClient.Put<RepositoryService> ("/repositoryservice/" + id.ToString(), item, requestQuery);
				}
			}

			/// <summary>
			/// Posts an AccessTypeRequest to one of two license routes. The two methods differ only
			/// in the path, and neither sends a query string.
			/// </summary>
			public class RequestAccessTypeInterface
			{
				/// <summary>
				/// The Main whose RESTClient carries every request from this class. It is set once
				/// by the constructor and never replaced.
				/// </summary>
				private readonly Main _repositoryMain;

				public RequestAccessTypeInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

				[HTTPSignature("POST", "/qrs",
				               "/license/requestaccesstype")]
				public AccessTypeResult RequestAccessType(AccessTypeRequest item)
				{
					// Only the route and body are passed, without the trailing arguments used by
					// the selection calls.
					return _repositoryMain.RESTClient.Post<AccessTypeRequest, AccessTypeResult> ("/license/requestaccesstype", item);
				}

				[HTTPSignature("POST", "/qrs",
				               "/license/requestuseraccesstype")]
				public AccessTypeResult RequestUserAccessType(AccessTypeRequest item)
				{
					return _repositoryMain.RESTClient.Post<AccessTypeRequest, AccessTypeResult> ("/license/requestuseraccesstype", item);
				}
			}

			/// <summary>
			/// Fetches SAML metadata as raw bytes from a download route keyed by a Guid and a file
			/// name.
			/// </summary>
			public class SamlMetadataDownloadInterface
			{
				private readonly Main _repositoryMain;

				public SamlMetadataDownloadInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

				[HTTPSignature("GET", "/qrs",
				               "/download/samlmetadata/{exportTicketId}/{localFilename}")]
				public byte[] DownloadFile(Guid exportTicketId, String localFilename)
				{
					// The Guid and file name are joined into the path as given. This Get call
					// passes null, null and false after the path, unlike the other Get calls in
					// this file.
					return _repositoryMain.RESTClient.Get<byte[]> ("/download/samlmetadata/" + exportTicketId + "/" + localFilename, null, null, false);
				}
			}

			/// <summary>
			/// Asks the server to generate SAML metadata for the virtual proxy configuration whose
			/// id is given, and returns the Guid from the response.
			/// </summary>
			public class SamlMetadataGenerateInterface
			{
				private readonly Main _repositoryMain;

				public SamlMetadataGenerateInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

				[HTTPSignature("GET", "/qrs",
				               "/virtualproxyconfig/{vpId}/generate/samlmetadata")]
				public Guid GenerateFile(Guid vpId)
				{
					// Concatenating a Guid with strings calls Guid.ToString(), so the id has the
					// same hyphenated form used elsewhere in this file.
					return _repositoryMain.RESTClient.Get<Guid> ("/virtualproxyconfig/" + vpId + "/generate/samlmetadata");
				}
			}

			/// <summary>
			/// Calls to scheduler service routes. It mirrors the repository service methods,
			/// including selection-scoped reads, and adds GetLocal and SharedPersistence. It has
			/// its own constructor that stores the Main reference.
			/// </summary>
			public class SchedulerServiceInterface
			{
				private readonly Main _repositoryMain;

				public SchedulerServiceInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

				[HTTPSignature("GET", "/qrs",
				               "/schedulerservice/local")]
				public SchedulerService GetLocal()
				{
					// Takes no arguments and sends no query. It returns the single
					// SchedulerService from the response.
					return _repositoryMain.RESTClient.Get<SchedulerService> ("/schedulerservice/local");
				}

				[HTTPSignature("GET", "/qrs",
				               "/schedulerservice/sharedpersistence")]
				public Boolean SharedPersistence()
				{
					// The response is deserialized straight into a Boolean.
					return _repositoryMain.RESTClient.Get<Boolean> ("/schedulerservice/sharedpersistence");
				}

				/// <summary>
				/// Lists condensed scheduler services in the selection named by id. The query rules
				/// match GetAllAsCondensed: privileges, filter and orderby are sent only when
				/// given.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs",
				               "/selection/{id}/schedulerservice?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SchedulerServiceCondensed> GetAllAsCondensedBySelection(Guid id, Boolean? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (appendPrivileges.HasValue) requestQuery.Add("privileges", appendPrivileges.ToString().ToLower()); 
					if (filter != null) requestQuery.Add("filter", filter);
					if (orderBy != null) requestQuery.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<SchedulerServiceCondensed>> ("/selection/" + id.ToString() + "/schedulerservice", requestQuery);
				}

				/// <summary>
				/// Same query as GetAllAsCondensedBySelection, but against the "/full" route, and
				/// it returns complete SchedulerService entities.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs",
				               "/selection/{id}/schedulerservice/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SchedulerService> GetAllBySelection(Guid id, Boolean? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (appendPrivileges.HasValue) requestQuery.Add("privileges", appendPrivileges.ToString().ToLower()); 
					if (filter != null) requestQuery.Add("filter", filter);
					if (orderBy != null) requestQuery.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<SchedulerService>> ("/selection/" + id.ToString() + "/schedulerservice/full", requestQuery);
				}

				/// <summary>
				/// Counts scheduler services in the selection, optionally filtered. Only the filter
				/// can reach the query.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs",
				               "/selection/{id}/schedulerservice/count?filter={filter}")]
				public Int32 GetCountBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (filter != null) requestQuery.Add("filter", filter);

					return _repositoryMain.RESTClient.Get<Int32> ("/selection/" + id.ToString() + "/schedulerservice/count", requestQuery);
				}

				/// <summary>
				/// Reads the selection as one SyntheticRootEntity. This is the same entity type
				/// that UpdateSelectionBySynthetic sends back with PUT.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs",
				               "/selection/{id}/schedulerservice/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, Boolean? appendPrivileges = null, string filter = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (appendPrivileges.HasValue) requestQuery.Add("privileges", appendPrivileges.ToString().ToLower()); 
					if (filter != null) requestQuery.Add("filter", filter);

					return _repositoryMain.RESTClient.Get<SyntheticRootEntity> ("/selection/" + id.ToString() + "/schedulerservice/synthetic", requestQuery);
				}

				/// <summary>
				/// Table creation for scheduler services. The query is built key for key like the
				/// repository service CreateTable, and the result also passes through PatchTable
				/// with the posted definition.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs",
				               "/schedulerservice/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null,
				                         Int32? skip = null,
				                         Int32? take = null, string sortColumn = null, Boolean? orderAscending = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (filter != null) requestQuery.Add("filter", filter);
					if (skip.HasValue) requestQuery.Add("skip", skip.ToString()); 
					if (take.HasValue) requestQuery.Add("take", take.ToString()); 
					if (sortColumn != null) requestQuery.Add("sortColumn", sortColumn); 
					if (orderAscending.HasValue) requestQuery.Add("orderAscending", orderAscending.ToString().ToLower()); 

					// PatchTable gets the response and the definition that was sent. Passing a
					// different definition would make the two disagree.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table> ("/schedulerservice/table", tableDefinition, requestQuery,  null, true), tableDefinition);
				}

				/// <summary>
				/// Selection-scoped form of CreateTable. The selection id goes into the path, and
				/// the paging and sort keys go into the query as before.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs",
				               "/selection/{id}/schedulerservice/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null,
				                                    Int32? skip = null,
				                                    Int32? take = null, string sortColumn = null, Boolean? orderAscending = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (filter != null) requestQuery.Add("filter", filter);
					if (skip.HasValue) requestQuery.Add("skip", skip.ToString()); 
					if (take.HasValue) requestQuery.Add("take", take.ToString()); 
					if (sortColumn != null) requestQuery.Add("sortColumn", sortColumn); 
					if (orderAscending.HasValue) requestQuery.Add("orderAscending", orderAscending.ToString().ToLower()); 

					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table> ("/selection/" + id.ToString() + "/schedulerservice/table", tableDefinition, requestQuery,  null, true), tableDefinition);
				}

				/// <summary>
				/// Creates a selection of scheduler services from an optional filter. The call
				/// posts a null body.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs",
				               "/selection/schedulerservice?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (filter != null) requestQuery.Add("filter", filter);

					return _repositoryMain.RESTClient.Post<object, Selection> ("/selection/schedulerservice", null, requestQuery,  null, true);
				}

				/// <summary>
				/// PUTs the synthetic entity to the selection's synthetic route and discards any
				/// response.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs",
				               "/selection/{id}/schedulerservice/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (filter != null) requestQuery.Add("filter", filter);

					_repositoryMain.RESTClient.Put<SyntheticRootEntity> ("/selection/" + id.ToString() + "/schedulerservice/synthetic", item, requestQuery,  null, true);
				}

				/// <summary>
				/// Fetches one scheduler service by id. appendPrivileges, when given, becomes
				/// "privileges=true" or "privileges=false".
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs",
				               "/schedulerservice/{id}?privileges={appendPrivileges}")]
				public SchedulerService Get(Guid id, Boolean? appendPrivileges = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (appendPrivileges.HasValue) requestQuery.Add("privileges", appendPrivileges.ToString().ToLower()); 

					return _repositoryMain.RESTClient.Get<SchedulerService> ("/schedulerservice/" + id.ToString(), requestQuery);
				}

				/// <summary>
				/// Condensed list from the bare "/schedulerservice" route. Only the given arguments
				/// become query keys.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs",
				               "/schedulerservice?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SchedulerServiceCondensed> GetAllAsCondensed(Boolean? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (appendPrivileges.HasValue) requestQuery.Add("privileges", appendPrivileges.ToString().ToLower()); 
					if (filter != null) requestQuery.Add("filter", filter);
					if (orderBy != null) requestQuery.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<SchedulerServiceCondensed>> ("/schedulerservice", requestQuery);
				}

				/// <summary>
				/// Full entities from "/schedulerservice/full", with the same optional query keys
				/// as the condensed list.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs",
				               "/schedulerservice/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SchedulerService> GetAll(Boolean? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (appendPrivileges.HasValue) requestQuery.Add("privileges", appendPrivileges.ToString().ToLower()); 
					if (filter != null) requestQuery.Add("filter", filter);
					if (orderBy != null) requestQuery.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<SchedulerService>> ("/schedulerservice/full", requestQuery);
				}

				/// <summary>
				/// Returns an Int32 count. With a null filter the request carries no query keys.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs",
				               "/schedulerservice/count?filter={filter}")]
				public Int32 GetCount(string filter = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (filter != null) requestQuery.Add("filter", filter);

					return _repositoryMain.RESTClient.Get<Int32> ("/schedulerservice/count", requestQuery);
				}

				/// <summary>
				/// PUTs item to the id given in the path and returns the SchedulerService from the
				/// response.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs",
				               "/schedulerservice/{id}?privileges={appendPrivileges}")]
				public SchedulerService Update(Guid id, SchedulerService item, Boolean? appendPrivileges = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (appendPrivileges.HasValue) requestQuery.Add("privileges", appendPrivileges.ToString().ToLower()); 

					return _repositoryMain.RESTClient.Put<SchedulerService> ("/schedulerservice/" + id.ToString(), item, requestQuery);
				}
			}

			public partial class SchemaEventInterface
			{
				/// <summary>
				/// The Main whose RESTClient serves the schema event queries below. It is set once
				/// in the constructor.
				/// </summary>
				private readonly Main _repositoryMain;

				public SchemaEventInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

				/// <summary>
				/// Lists condensed schema events in a selection. privileges, filter and orderby are
				/// each added only when supplied.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs",
				               "/selection/{id}/schemaevent?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SchemaEventCondensed> GetAllAsCondensedBySelection(Guid id, Boolean? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (appendPrivileges.HasValue) requestQuery.Add("privileges", appendPrivileges.ToString().ToLower()); 
					if (filter != null) requestQuery.Add("filter", filter);
					if (orderBy != null) requestQuery.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<SchemaEventCondensed>> ("/selection/" + id.ToString() + "/schemaevent", requestQuery);
				}

				/// <summary>
				/// Same query as GetAllAsCondensedBySelection, but against "/full", and it returns
				/// complete SchemaEvent entities.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs",
				               "/selection/{id}/schemaevent/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SchemaEvent> GetAllBySelection(Guid id, Boolean? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (appendPrivileges.HasValue) requestQuery.Add("privileges", appendPrivileges.ToString().ToLower()); 
					if (filter != null) requestQuery.Add("filter", filter);
					if (orderBy != null) requestQuery.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<SchemaEvent>> ("/selection/" + id.ToString() + "/schemaevent/full", requestQuery);
				}

				/// <summary>
				/// Counts schema events in the selection. Only an optional filter is sent, and with
				/// none the query dictionary stays empty.
				/// </summary>
				[StandardMethod(Attributes.StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs",
				               "/selection/{id}/schemaevent/count?filter={filter}")]
				public Int32 GetCountBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> requestQuery = new Dictionary<string, string> ();
					if (filter != null) requestQuery.Add("filter", filter);

					return _repositoryMain.RESTClient.Get<Int32> ("/selection/" + id.ToString() + "/schemaevent/count", requestQuery);
				}
			}
		}
	}
}
