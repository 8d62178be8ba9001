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
			/// <summary>
			///     Contains operations for the PrintingService entity.
			/// </summary>
			public partial class PrintingServiceInterface
			{
				/// <summary>
				///     Low-level GetLocal operation. Low-level operations perform the plain REST operation and returns the reply
				///     uninterpreted.
				/// </summary>
				[HTTPSignature("GET", "/qrs", "/printingservice/local")]
				public PrintingService GetLocal()
				{
					// This takes no id and no query parameters. The server decides which printing
					// service counts as local.
					return _repositoryMain.RESTClient.Get<PrintingService>("/printingservice/local");
				}

				/// <summary>
				///     Low-level GetAllAsCondensedBySelection operation. Low-level operations perform the plain REST operation and
				///     returns the reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/printingservice?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<PrintingServiceCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					// Each key is added at most once. Dictionary.Add throws on a duplicate key, so
					// any new optional parameter needs its own distinct name.
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						// bool.ToString() yields "True" or "False", so it is lowered to send
						// "true" or "false". A null appendPrivileges adds no key at all, which
						// leaves the choice to the server instead of sending "false".
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					if (filter != null)
					{
						// filter and orderBy are forwarded as given. An empty string still counts
						// as set and is sent, because only null is skipped.
						parameters.Add("filter", filter);
					}
					if (orderBy != null)
					{
						parameters.Add("orderby", orderBy);
					}
					// The Guid is joined with the default ToString format, so the path looks like
					// /selection/<hyphenated guid>/printingservice. The path must stay in step
					// with the HTTPSignature template above, because both describe the same route.
					return _repositoryMain.RESTClient.Get<List<PrintingServiceCondensed>>("/selection/" + id + "/printingservice", parameters);
				}

				/// <summary>
				///     Low-level GetAllBySelection operation. Low-level operations perform the plain REST operation and returns the
				///     reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/printingservice/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<PrintingService> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					if (orderBy != null)
					{
						parameters.Add("orderby", orderBy);
					}
					// The /full path returns complete PrintingService records. The path without
					// /full returns condensed ones, with the same query parameters.
					return _repositoryMain.RESTClient.Get<List<PrintingService>>("/selection/" + id + "/printingservice/full", parameters);
				}

				/// <summary>
				///     Low-level GetCountBySelection operation. Low-level operations perform the plain REST operation and returns the
				///     reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/printingservice/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{
					var parameters = new Dictionary<string, string>();
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					// The reply body is read directly as an int. The count covers only members of
					// the selection that also match the filter, when a filter is given.
					return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/printingservice/count", parameters);
				}

				/// <summary>
				///     Low-level GetSyntheticBySelection operation. Low-level operations perform the plain REST operation and returns
				///     the reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/printingservice/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					// The synthetic view takes no orderby, unlike the list calls. Only privileges
					// and filter are sent.
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/printingservice/synthetic", parameters);
				}

				/// <summary>
				///     Low-level CreateTable operation. Low-level operations perform the plain REST operation and returns the reply
				///     uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/printingservice/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					var parameters = new Dictionary<string, string>();
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					if (skip.HasValue)
					{
						// skip and take are sent only when they have a value. Both are sent as
						// plain integer text, so skip 20 with take 10 becomes skip=20&take=10.
						parameters.Add("skip", skip.ToString());
					}
					if (take.HasValue)
					{
						parameters.Add("take", take.ToString());
					}
					if (sortColumn != null)
					{
						parameters.Add("sortColumn", sortColumn);
					}
					if (orderAscending.HasValue)
					{
						// orderAscending is lowered for the same reason as privileges. Without it,
						// no key is sent and the server picks the direction for sortColumn.
						parameters.Add("orderAscending", orderAscending.ToString().ToLower());
					}
					// The table the server returns is passed through InterfaceSupport.PatchTable
					// together with the same tableDefinition that was posted, so callers receive
					// the patched table and never the raw reply.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/printingservice/table", tableDefinition, parameters), tableDefinition);
				}

				/// <summary>
				///     Low-level CreateTableBySelection operation. Low-level operations perform the plain REST operation and returns
				///     the reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/printingservice/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					var parameters = new Dictionary<string, string>();
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					if (skip.HasValue)
					{
						parameters.Add("skip", skip.ToString());
					}
					if (take.HasValue)
					{
						parameters.Add("take", take.ToString());
					}
					if (sortColumn != null)
					{
						parameters.Add("sortColumn", sortColumn);
					}
					if (orderAscending.HasValue)
					{
						parameters.Add("orderAscending", orderAscending.ToString().ToLower());
					}
					// The selection id goes in the path, while filter, paging and sorting go in
					// the query. Everything else matches CreateTable.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/printingservice/table", tableDefinition, parameters), tableDefinition);
				}

				/// <summary>
				///     Low-level CreateSelectionByType operation. Low-level operations perform the plain REST operation and returns
				///     the reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/printingservice?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					var parameters = new Dictionary<string, string>();
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					// The selection is defined only by the filter in the query string, so the body
					// is posted as null. With no filter, no filter key is sent and the server
					// decides which printing services go into the selection.
					return _repositoryMain.RESTClient.Post<Object, Selection>("/selection/printingservice", null, parameters);
				}

				/// <summary>
				///     Low-level UpdateSelectionBySynthetic operation. Low-level operations perform the plain REST operation and
				///     returns the reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs", "/selection/{id}/printingservice/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					var parameters = new Dictionary<string, string>();
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					// The body is the caller's SyntheticRootEntity. Nothing is returned, so any
					// reply content from the PUT is discarded.
					_repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/" + id + "/printingservice/synthetic", item, parameters);
				}

				/// <summary>
				///     Low-level Get operation. Low-level operations perform the plain REST operation and returns the reply
				///     uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/printingservice/{id}?privileges={appendPrivileges}")]
				public PrintingService Get(Guid id, bool? appendPrivileges = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					// Only privileges is optional here. The id is always part of the path.
					return _repositoryMain.RESTClient.Get<PrintingService>("/printingservice/" + id, parameters);
				}

				/// <summary>
				///     Low-level GetAllAsCondensed operation. Low-level operations perform the plain REST operation and returns the
				///     reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/printingservice?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<PrintingServiceCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					if (orderBy != null)
					{
						parameters.Add("orderby", orderBy);
					}
					// No selection is involved here, so the query covers every printing service
					// the server returns for the filter.
					return _repositoryMain.RESTClient.Get<List<PrintingServiceCondensed>>("/printingservice", parameters);
				}

				/// <summary>
				///     Low-level GetAll operation. Low-level operations perform the plain REST operation and returns the reply
				///     uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/printingservice/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<PrintingService> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					if (orderBy != null)
					{
						parameters.Add("orderby", orderBy);
					}
					return _repositoryMain.RESTClient.Get<List<PrintingService>>("/printingservice/full", parameters);
				}

				/// <summary>
				///     Low-level GetCount operation. Low-level operations perform the plain REST operation and returns the reply
				///     uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/printingservice/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					var parameters = new Dictionary<string, string>();
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					// No selection is involved here. With a null filter, the count covers every
					// printing service.
					return _repositoryMain.RESTClient.Get<int>("/printingservice/count", parameters);
				}

				/// <summary>
				///     Low-level Update operation. Low-level operations perform the plain REST operation and returns the reply
				///     uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs", "/printingservice/{id}?privileges={appendPrivileges}")]
				public PrintingService Update(Guid id, PrintingService item, bool? appendPrivileges = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					// The id in the path selects the record to update. The body item is sent
					// unchanged, and the server's version of the record is returned.
					return _repositoryMain.RESTClient.Put<PrintingService>("/printingservice/" + id, item, parameters);
				}
			}

			/// <summary>
			///     Contains operations for the ProxyService entity.
			/// </summary>
			public class ProxyServiceInterface
			{
				private readonly Repository.Main _repositoryMain;

				/// <summary>
				/// Every operation below dereferences this instance to reach RESTClient, so it must
				/// be non-null before any call is made.
				/// </summary>
				public ProxyServiceInterface(Repository.Main repositoryMain)
				{
					this._repositoryMain = repositoryMain;
				}

				/// <summary>
				///     Low-level GetLocal operation. Low-level operations perform the plain REST operation and returns the reply
				///     uninterpreted.
				/// </summary>
				[HTTPSignature("GET", "/qrs", "/proxyservice/local")]
				public ProxyService GetLocal()
				{
					// This takes no id and no query parameters. The server decides which proxy
					// service counts as local.
					return _repositoryMain.RESTClient.Get<ProxyService>("/proxyservice/local");
				}

				/// <summary>
				///     Low-level GetAllAsCondensedBySelection operation. Low-level operations perform the plain REST operation and
				///     returns the reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/proxyservice?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ProxyServiceCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					if (orderBy != null)
					{
						parameters.Add("orderby", orderBy);
					}
					// The Guid uses the default hyphenated format. The path must match the
					// HTTPSignature template.
					return _repositoryMain.RESTClient.Get<List<ProxyServiceCondensed>>("/selection/" + id + "/proxyservice", parameters);
				}

				/// <summary>
				///     Low-level GetAllBySelection operation. Low-level operations perform the plain REST operation and returns the
				///     reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/proxyservice/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ProxyService> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					if (orderBy != null)
					{
						parameters.Add("orderby", orderBy);
					}
					return _repositoryMain.RESTClient.Get<List<ProxyService>>("/selection/" + id + "/proxyservice/full", parameters);
				}

				/// <summary>
				///     Low-level GetCountBySelection operation. Low-level operations perform the plain REST operation and returns the
				///     reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/proxyservice/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{
					var parameters = new Dictionary<string, string>();
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					// The reply body is read directly as an int.
					return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/proxyservice/count", parameters);
				}

				/// <summary>
				///     Low-level GetSyntheticBySelection operation. Low-level operations perform the plain REST operation and returns
				///     the reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/proxyservice/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					// Only privileges and filter apply to the synthetic view. No orderby is sent.
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/proxyservice/synthetic", parameters);
				}

				/// <summary>
				///     Low-level CreateTable operation. Low-level operations perform the plain REST operation and returns the reply
				///     uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/proxyservice/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					var parameters = new Dictionary<string, string>();
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					if (skip.HasValue)
					{
						parameters.Add("skip", skip.ToString());
					}
					if (take.HasValue)
					{
						parameters.Add("take", take.ToString());
					}
					if (sortColumn != null)
					{
						parameters.Add("sortColumn", sortColumn);
					}
					if (orderAscending.HasValue)
					{
						parameters.Add("orderAscending", orderAscending.ToString().ToLower());
					}
					// Same as the printing service table: the reply is patched with the posted
					// definition before it is returned.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/proxyservice/table", tableDefinition, parameters), tableDefinition);
				}

				/// <summary>
				///     Low-level CreateTableBySelection operation. Low-level operations perform the plain REST operation and returns
				///     the reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/proxyservice/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					var parameters = new Dictionary<string, string>();
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					if (skip.HasValue)
					{
						parameters.Add("skip", skip.ToString());
					}
					if (take.HasValue)
					{
						parameters.Add("take", take.ToString());
					}
					if (sortColumn != null)
					{
						parameters.Add("sortColumn", sortColumn);
					}
					if (orderAscending.HasValue)
					{
						parameters.Add("orderAscending", orderAscending.ToString().ToLower());
					}
					// The selection id goes in the path. The reply is patched with the posted
					// definition.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/proxyservice/table", tableDefinition, parameters), tableDefinition);
				}

				/// <summary>
				///     Low-level CreateSelectionByType operation. Low-level operations perform the plain REST operation and returns
				///     the reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/proxyservice?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					var parameters = new Dictionary<string, string>();
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					// A null body is posted, so the filter alone defines which proxy services are
					// selected.
					return _repositoryMain.RESTClient.Post<Object, Selection>("/selection/proxyservice", null, parameters);
				}

				/// <summary>
				///     Low-level UpdateSelectionBySynthetic operation. Low-level operations perform the plain REST operation and
				///     returns the reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs", "/selection/{id}/proxyservice/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					var parameters = new Dictionary<string, string>();
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					// Nothing is returned, so any reply content from the PUT is discarded.
					_repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/" + id + "/proxyservice/synthetic", item, parameters);
				}

				/// <summary>
				///     Low-level Get operation. Low-level operations perform the plain REST operation and returns the reply
				///     uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/proxyservice/{id}?privileges={appendPrivileges}")]
				public ProxyService Get(Guid id, bool? appendPrivileges = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					// privileges is sent only when it has a value. A null value lets the server
					// default apply.
					return _repositoryMain.RESTClient.Get<ProxyService>("/proxyservice/" + id, parameters);
				}

				/// <summary>
				///     Low-level GetAllAsCondensed operation. Low-level operations perform the plain REST operation and returns the
				///     reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/proxyservice?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ProxyServiceCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					if (orderBy != null)
					{
						parameters.Add("orderby", orderBy);
					}
					return _repositoryMain.RESTClient.Get<List<ProxyServiceCondensed>>("/proxyservice", parameters);
				}

				/// <summary>
				///     Low-level GetAll operation. Low-level operations perform the plain REST operation and returns the reply
				///     uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/proxyservice/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ProxyService> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					if (orderBy != null)
					{
						parameters.Add("orderby", orderBy);
					}
					return _repositoryMain.RESTClient.Get<List<ProxyService>>("/proxyservice/full", parameters);
				}

				/// <summary>
				///     Low-level GetCount operation. Low-level operations perform the plain REST operation and returns the reply
				///     uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/proxyservice/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					var parameters = new Dictionary<string, string>();
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					return _repositoryMain.RESTClient.Get<int>("/proxyservice/count", parameters);
				}

				/// <summary>
				///     Low-level Update operation. Low-level operations perform the plain REST operation and returns the reply
				///     uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs", "/proxyservice/{id}?privileges={appendPrivileges}")]
				public ProxyService Update(Guid id, ProxyService item, bool? appendPrivileges = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					// The id in the path selects the proxy service to update. The updated record
					// is returned.
					return _repositoryMain.RESTClient.Put<ProxyService>("/proxyservice/" + id, item, parameters);
				}
			}

			/// <summary>
			///     Contains operations for the ProxyServiceCertificate entity.
			/// </summary>
			public partial class ProxyServiceCertificateInterface
			{
				/// <summary>
				/// This instance is the only route to RESTClient for the certificate operations. It
				/// is set once here and never reassigned.
				/// </summary>
				private readonly Repository.Main _repositoryMain;

				public ProxyServiceCertificateInterface(Repository.Main repositoryMain)
				{
					this._repositoryMain = repositoryMain;
				}

				/// <summary>
				///     Low-level GetAllAsCondensedBySelection operation. Low-level operations perform the plain REST operation and
				///     returns the reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/proxyservicecertificate?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ProxyServiceCertificateCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					if (orderBy != null)
					{
						parameters.Add("orderby", orderBy);
					}
					// Condensed certificate records for the selection. The /full path below
					// returns complete records instead, with the same parameters.
					return _repositoryMain.RESTClient.Get<List<ProxyServiceCertificateCondensed>>("/selection/" + id + "/proxyservicecertificate", parameters);
				}

				/// <summary>
				///     Low-level GetAllBySelection operation. Low-level operations perform the plain REST operation and returns the
				///     reply uninterpreted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/proxyservicecertificate/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ProxyServiceCertificate> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					var parameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue)
					{
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					}
					if (filter != null)
					{
						parameters.Add("filter", filter);
					}
					if (orderBy != null)
					{
						parameters.Add("orderby", orderBy);
					}
					// Full certificate records. privileges, filter and orderby behave as in the
					// condensed variant, and each one is omitted when it is not set.
					return _repositoryMain.RESTClient.Get<List<ProxyServiceCertificate>>("/selection/" + id + "/proxyservicecertificate/full", parameters);
				}
			}
		}
	}
}
