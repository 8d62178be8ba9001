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
			public partial class LicenseProfessionalAccessGroupInterface
			{
				#region Methods Generic REST Calls

				/// <summary>
				/// Preview creating new license professional access group privilege
				/// </summary>
				/// <param name="item">entity to be created</param>
				[StandardMethodAttribute(StandardMethod.CRUD_PreviewCreatePrivilege)]
				[HTTPSignature("POST", "/qrs", "/license/professionalaccessgroup/previewcreateprivilege")]
				public bool PreviewCreatePrivilege(LicenseProfessionalAccessGroup item)
				{
					// Returns the server's yes/no answer on whether this group could be created
					// with the caller's privileges. No path id is sent, because the entity has not
					// been created yet.
					return _repositoryMain.RESTClient.Post<LicenseProfessionalAccessGroup, Boolean>("/license/professionalaccessgroup/previewcreateprivilege", item);
				}

				/// <summary>
				/// Update existing license professional access group
				/// </summary>
				/// <param name="id">identity of entity to be updated</param>
				/// <param name="item">entity to be updated</param>
				[StandardMethodAttribute(StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs", "/license/professionalaccessgroup/{id}?privileges={appendPrivileges}")]
				public LicenseProfessionalAccessGroup Update(Guid id, LicenseProfessionalAccessGroup item, Boolean? appendPrivileges = null)
				{
					var privileges = new Dictionary<String, String>();
					// Boolean.ToString gives "True" or "False", so it is lowered to "true" or
					// "false" for the query string. A null value leaves the "privileges" key out,
					// so the server uses its own default.
					if (appendPrivileges != null) privileges.Add("privileges", appendPrivileges.ToString().ToLower());

					// The Guid is concatenated in its default hyphenated form. Only the privileges
					// flag travels in the query; every field of the group goes in the PUT body.
					return _repositoryMain.RESTClient.Put<LicenseProfessionalAccessGroup>("/license/professionalaccessgroup/" + id, item, privileges);
				}

				/// <summary>
				/// Delete existing license professional access group
				/// </summary>
				/// <param name="id">identity of entity to be deleted</param>
				[StandardMethodAttribute(StandardMethod.CRUD_Delete)]
				[HTTPSignature("DELETE", "/qrs", "/license/professionalaccessgroup/{id}")]
				public void Delete(Guid id)
				{
					// This deletes the single entity by id. Nothing here removes a cleanup entry
					// that the Add method may have queued for the same id.
					_repositoryMain.RESTClient.Delete("/license/professionalaccessgroup/" + id);
				}

				#endregion
			}
		}
	}
}
