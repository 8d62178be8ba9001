/*
 * Reads lock entities within a selection, as condensed lists, full lists or a count, by sending
 * GET requests through _repositoryMain.RESTClient. Each method adds only its non-null optional
 * arguments to the query and lowercases booleans, so null leaves a key out while zero or an empty
 * filter is still sent.
 */
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public partial class Repository
    {
        public partial class Main
        {
            /// <summary>
            /// Lock represents an entity that when exists prevents one User from using a resource at the same time another User is using it.
            /// </summary>
            public partial class LockInterface
            {
                /// <summary>
                /// Main whose RESTClient sends every request; it is assigned only in the
                /// constructor.
                /// </summary>
                private readonly Main _repositoryMain;

                public LockInterface(Main repositoryMain)
                {
                    this._repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Condensed locks of selection id; orderBy is sent under the key orderby and
                /// appendPrivileges under privileges, matching the HTTPSignature template.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/lock?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<LockCondensed> GetAllAsCondensedBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var query = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        query.Add("filter", filter);
                    if (orderBy != null)
                        query.Add("orderby", orderBy);


                    return _repositoryMain.RESTClient.Get<List<LockCondensed>>(
                        $"/selection/{id}/lock", query);
                }

                /// <summary>
                /// Same query as the condensed call, sent to the /full path to get complete Lock
                /// objects.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/lock/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Lock> GetAllBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var query = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        query.Add("filter", filter);
                    if (orderBy != null)
                        query.Add("orderby", orderBy);


                    return _repositoryMain.RESTClient.Get<List<Lock>>(
                        $"/selection/{id}/lock/full", query);
                }

                /// <summary>
                /// Counts the selection's locks that match filter and returns the server's int
                /// unchanged.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/lock/count?filter={filter}")]
                public int GetCountBySelection(System.Guid id, string filter = null)
                {
                    var query = new Dictionary<string, string>();

                    if (filter != null)
                        query.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>(
                        $"/selection/{id}/lock/count", query);
                }
            }
        }
    }
}
