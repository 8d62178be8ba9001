/*
 * Posts an EngineAppChange as the body to /app/{id}/migrate through the Main repository's
 * RESTClient and returns the EngineAppBundle it replies with; the body comes first and the app id
 * second in the signature.
 */
using System;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;



namespace Garvovex.Backend.SDK.Interface
{
	public abstract partial class Repository
	{

		public partial class Main
		{

			public class AppMigrateInterface
			{


				private readonly Main _repositoryMain;

				public AppMigrateInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}


				[HTTPSignature("POST", "/qrs", "/app/{id}/migrate")]
				public EngineAppBundle Migrate(EngineAppChange appChanges, Guid id)
				{

					return _repositoryMain.RESTClient.Post<EngineAppChange, EngineAppBundle>("/app/" + id + "/migrate", appChanges);
				}


			}

		}

	}

}
