/*
 * Lists the static content reference entities tied to a selection, in condensed form, through one
 * GET on the owning Repository.Main's RESTClient. The only state is the repository reference set
 * by the constructor, so calls need no particular order.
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
			public partial class StaticContentReferenceInterface
			{
				private readonly Repository.Main _repositoryMain;
				public StaticContentReferenceInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

                /// <summary>
				/// Gets all static content reference entities associated with the specified selection.
				/// </summary>
			    [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/staticcontentreference?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<StaticContentReferenceCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null,
					string filter = null, string orderBy = null)
			    {
			        // Privileges, filter and orderby are each added only when non-null. With all
			        // three null, the request is just /selection/{id}/staticcontentreference with
			        // no query, and appendPrivileges true adds privileges=true.
			        var additionalQueryParams = new Dictionary<string, string>();

			        if (appendPrivileges != null)
			            additionalQueryParams.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						additionalQueryParams.Add("filter", filter);
					if (orderBy != null)
						additionalQueryParams.Add("orderby", orderBy);
					
			        return _repositoryMain.RESTClient.Get<List<StaticContentReferenceCondensed>>(
			            $"/selection/{id}/staticcontentreference", additionalQueryParams);
			    }
			}
		}
    }
}
