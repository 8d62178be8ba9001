/*
 * Reads operational event records over HTTP GET through the REST client of the Main repository
 * passed to the constructor. GetAllAsCondensed asks for the short list at /eventoperational, and
 * GetAll asks for full objects at /eventoperational/full. GetAllAsCondensedBySelection asks for
 * the short list limited to a selection whose id is placed in the path. Each method builds its own
 * query dictionary from the optional arguments and returns the client's result unchanged.
 */
using Garvovex.Backend.SDK.Model;
using System;
using System.Collections.Generic;

using Garvovex.Backend.SDK.Interface.Attributes;

namespace Garvovex.Backend.SDK.Interface
{

    public abstract partial class Repository
    {

        public partial class Main
        {
            /// <summary>
            /// Interface for EventOperational proxies
            /// </summary>
            public partial class EventOperationalInterface
            {
                /// <summary>
                /// Record the MainRepositoryInstance private object reference
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                /// Recording the MainRepositoryInstance private object reference constructor
                /// </summary>
                /// <param name="repositoryMain"></param>
                public EventOperationalInterface(Main repositoryMain)
                {

                    // Every method later dereferences this reference's RESTClient. There is no
                    // null check here, so a null Main only fails on the first request.
                    _repositoryMain = repositoryMain;

                }


                #region

                /// <summary>
                /// Gets all objects
                /// 
                /// Simplify the Property type data
                /// </summary>
                /// <param name="appendPrivileges">Privilege Management</param>
                /// <param name="filter">QRS query attributes</param>
                /// <param name="orderBy">Sort</param>
                [StandardMethod(StandardMethod.BaseObject_GetAllAsCondensed)]
                [HTTPSignature("GET", "/qrs", "/eventoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<IEventOperationalCondensed> GetAllAsCondensed(Boolean? appendPrivileges = null, String filter = null, String orderBy = null)
                {

                    // A new dictionary is built on each call, so parameters never carry over
                    // between calls. When all optional arguments are null, it is sent empty.
                    var Parameters = new Dictionary<String, String>();

                    // HasValue acts the same as the != null test in the other methods. Nullable
                    // bool prints "True" or "False", and ToLower makes it "true" or "false". For
                    // example, appendPrivileges = true adds privileges=true.
                    if (appendPrivileges.HasValue) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // Only null is skipped. An empty string is still added as an empty filter
                    // value.
                    if (filter != null) Parameters.Add("filter", filter);
                    // The key is the lowercase "orderby", which matches the query template in the
                    // HTTPSignature attribute rather than the parameter's spelling.
                    if (orderBy != null) Parameters.Add("orderby", orderBy);

                    // The response is typed as a list of the condensed interface and returned with
                    // no post-processing.
                    return _repositoryMain.RESTClient.Get<
                        List<IEventOperationalCondensed>
                    >(
                        "/eventoperational"
                        , Parameters, null, true
                        );

                }

                /// <summary>
                /// Gets all objects
                /// 
                /// Gets all data details
                /// </summary>
                /// <param name="appendPrivileges">Privilege Management</param>
                /// <param name="filter">QRS query attributes</param>
                /// <param name="orderBy">Sort</param>
                [StandardMethod(StandardMethod.BaseObject_GetAll)]
                [HTTPSignature("GET", "/qrs", "/eventoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<IEventOperational> GetAll(Boolean? appendPrivileges = null, String filter = null, String orderBy = null)
                {

                    // This method follows the same per-call dictionary pattern as
                    // GetAllAsCondensed.
                    var Parameters = new Dictionary<String, String>();

                    // A null appendPrivileges leaves the privileges key out entirely instead of
                    // sending false.
                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) Parameters.Add("filter", filter);
                    if (orderBy != null) Parameters.Add("orderby", orderBy);

                    // The "/full" suffix is the only difference from GetAllAsCondensed's path, and
                    // the result is typed as full IEventOperational objects.
                    return _repositoryMain.RESTClient.Get<List<IEventOperational>>(
                        "/eventoperational/full"
                        , Parameters, null, true);



                }

                /// <summary>
                /// Data by querying and selecting
                /// 
                /// Simplify the Property type data
                /// </summary>
                /// <param name="id">Selection ID</param>
                /// <param name="appendPrivileges">Privilege Management</param>
                /// <param name="filter">QRS query attributes</param>
                /// <param name="orderBy">Sort</param>
                [StandardMethod(StandardMethod.BaseObject_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/eventoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<IEventOperationalCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    // A fresh dictionary is built for the selection query.
                    var Parameters = new Dictionary<String, String>();

                    // The flag is lowercased exactly as in the unscoped queries.
                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) Parameters.Add("filter", filter);
                    if (orderBy != null) Parameters.Add("orderby", orderBy);

                    // The selection id is concatenated into the path in hyphenated Guid form, so
                    // the query runs against /selection/{id}/eventoperational rather than the
                    // whole collection.
                    return _repositoryMain.RESTClient.Get<List<IEventOperationalCondensed>>(
                        "/selection/" + id + "/eventoperational"
                        , Parameters, null, true);



                }

                #endregion

            }
        }
    }
}
