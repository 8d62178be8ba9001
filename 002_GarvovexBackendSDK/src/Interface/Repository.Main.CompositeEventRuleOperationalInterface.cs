/*
 * Adds a Delete to the nested composite event rule operational interface. It sends one DELETE
 * request, with the ID appended to the path, through the Main repository's REST client.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using Garvovex.Backend.SDK;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
	public abstract partial class Repository
	{
		public partial class Main
		{
			public partial class CompositeEventRuleOperationalInterface
			{
				#region CRUD

				[StandardMethod(StandardMethod.CRUD_Delete)]
				[HTTPSignature("DELETE", "/qrs", "/compositeeventruleoperational/{id}")]
				public void Delete(Guid id)
				{
					// The Guid is joined to the path in its default hyphenated text form.
					_repositoryMain.RESTClient.Delete("/compositeeventruleoperational/" + id);
				}

				#endregion
			}
		}
	}
}
