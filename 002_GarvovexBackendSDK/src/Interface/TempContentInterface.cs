/*
 * Builds the Repository Service (QRS) calls for temp content and sends them through the RESTClient
 * of the shared Main instance. Each method turns its optional arguments into a string dictionary
 * of query parameters, adding a key only when the argument was given. The one exception is the
 * filename in Create, which is always added. The method then passes the route and that dictionary
 * to the client and returns the deserialized reply. Routes fall into two groups: /tempcontent/...
 * for every item, and /selection/{id}/tempcontent/... for the items of one selection id. The
 * methods keep no state of their own, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.SDK.Interface.Attributes;

namespace Garvovex.Backend.SDK.Interface {
    public abstract partial class Repository 
    {
        public partial class Main 
        {
            // External methods (/qrs): Handlers provided directly/manually for interaction with the Garvovex Repository Service (QRS).
            public partial class TempContentInterface
            {
                // Route specific methods => refer to this class from the main interface (query by route: /tempContent)

                // System methods
                [HTTPSignature("POST", "/qrs", "/tempcontent/create?filename={fileName}&expires={expires}&serveonce={serveOnce}")]
                public TempContent Create(string fileName, int? expires = null, bool? serveOnce = null)
                {
                    // The filename is always sent, even when it is null, while expires and
                    // serveonce are sent only when they have a value. For example, ("a.txt", 60,
                    // true) yields filename=a.txt, expires=60 and serveonce=true, and ("a.txt")
                    // yields only filename=a.txt.
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    parameters.Add("filename", fileName);
                    if (expires.HasValue) parameters.Add("expires", expires.ToString());
                    // Calling ToString on a bool gives "True" or "False", so it is lowercased to
                    // "true" or "false", which is how the query shows the value.
                    if (serveOnce.HasValue) parameters.Add("serveonce", serveOnce.ToString().ToLower());

                    // The body is null and all input travels in the query dictionary, so object is
                    // only a placeholder for the body type.
                    return _repositoryMain.RESTClient.Post<object, TempContent>("/tempcontent/create", null, parameters);
                }

                /// <summary>
                /// The argument is orderBy, but the query key is the all-lowercase "orderby", as in
                /// the HTTPSignature. Each key is added at most once, so Dictionary.Add cannot hit
                /// a duplicate key.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/tempcontent?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<TempContentCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    // When the Guid is joined to the string it uses Guid.ToString(), which gives
                    // the hyphenated 36-character form inside the path.
                    return _repositoryMain.RESTClient.Get<List<TempContentCondensed>>("/selection/" + id + "/tempcontent", parameters);
                }
                /// <summary>
                /// This is the same as GetAllAsCondensedBySelection, but it calls the /full route
                /// and deserializes full TempContent objects instead of the condensed form.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/tempcontent/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<TempContent> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<TempContent>>("/selection/" + id + "/tempcontent/full", parameters);
                }
                /// <summary>
                /// The count routes accept only a filter, so privileges and ordering cannot be sent
                /// here.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/tempcontent/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/tempcontent/count", parameters);
                }
                /// <summary>
                /// Returns a single SyntheticRootEntity for the selection rather than a list, using
                /// the same privileges and filter handling as the list methods.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/tempcontent/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/tempcontent/synthetic", parameters);
                }
                /// <summary>
                /// The paging and sorting keys keep their camelCase names (sortColumn,
                /// orderAscending). For example, skip 20, take 10 and orderAscending false send
                /// skip=20, take=10 and orderAscending=false.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/tempcontent/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    if (skip.HasValue) parameters.Add("skip", skip.ToString());
                    if (take.HasValue) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    if (orderAscending.HasValue) parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The POST runs first. Its Table and the same TableDefinition that was sent
                    // are then passed to InterfaceSupport.PatchTable, and the method returns what
                    // PatchTable gives back.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/tempcontent/table", tableDefinition, parameters), tableDefinition);
                }
                /// <summary>
                /// This follows CreateTable, but the route is scoped to the selection id, and the
                /// same definition is reused for the patch step.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/tempcontent/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    if (skip.HasValue) parameters.Add("skip", skip.ToString());
                    if (take.HasValue) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    if (orderAscending.HasValue) parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/tempcontent/table", tableDefinition, parameters), tableDefinition);
                }
                /// <summary>
                /// Posts with no body, so only the optional filter shapes the Selection that comes
                /// back.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/tempcontent?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/tempcontent", null, parameters);
                }

                // CRUD methods
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/tempcontent/{id}?privileges={appendPrivileges}")]
                public TempContent Get(Guid id, bool? appendPrivileges = null)
                {
                    // Without appendPrivileges the dictionary is empty, and the request is just
                    // /tempcontent/{id}.
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<TempContent>("/tempcontent/" + id, parameters);
                }

                /// <summary>
                /// This reads across every temp-content item, with no selection, and returns the
                /// condensed form.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/tempcontent?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<TempContentCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<TempContentCondensed>>("/tempcontent", parameters);
                }
                /// <summary>
                /// Returns full TempContent objects for the same query keys that GetAllAsCondensed
                /// uses.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/tempcontent/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<TempContent> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<TempContent>>("/tempcontent/full", parameters);
                }
                /// <summary>
                /// Returns the server's count as an int, taking only the optional filter.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/tempcontent/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/tempcontent/count", parameters);
                }
            }
        }
    }
}
