/*
 * Covers two app migration calls on one app id through the Main repository's RESTClient:
 * MigrateApp sends a PUT with a null body to /app/{id}/migrate, and MigrationCompleted posts an
 * AppMigrationStatus to /app/{id}/migrationcompleted.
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

			public class AppMigrationInterface
			{


				private readonly Main _repositoryMain;

				public AppMigrationInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}


				[HTTPSignature("PUT", "/qrs", "/app/{id}/migrate")]
				public void MigrateApp(Guid id)
				{

					// This PUT uses the same path as the POST in AppMigrateInterface, but it sends
					// no body and returns nothing.
					_repositoryMain.RESTClient.Put<object>("/app/" + id + "/migrate", null);
				}

				[HTTPSignature("POST", "/qrs", "/app/{id}/migrationcompleted")]
				public void MigrationCompleted(AppMigrationStatus statusDocument, Guid id)
				{

					_repositoryMain.RESTClient.Post<AppMigrationStatus>("/app/" + id + "/migrationcompleted", statusDocument);
				}


			}

		}

	}

}
