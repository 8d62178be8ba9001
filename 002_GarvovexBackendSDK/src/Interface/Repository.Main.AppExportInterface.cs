/*
 * Drives app export through three calls on one app id, using the Main repository's RESTClient.
 * AcquireExportToken returns a Guid from GET /app/{id}/export. Export (POST with a null body) and
 * Abort (DELETE) both put such a token in the path after the id, so a token has to be obtained
 * before either of them can be called.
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

			public class AppExportInterface
			{


				private readonly Main _repositoryMain;

				public AppExportInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}


				[HTTPSignature("GET", "/qrs", "/app/{id}/export")]
				public Guid AcquireExportToken(Guid id)
				{

					return _repositoryMain.RESTClient.Get<Guid>("/app/" + id + "/export");
				}

				[HTTPSignature("POST", "/qrs", "/app/{id}/export/{token}")]
				public AppExportResponse Export(Guid id, Guid token)
				{

					return _repositoryMain.RESTClient.Post<object, AppExportResponse>("/app/" + id + "/export/" + token + "", null);
				}

				[HTTPSignature("DELETE", "/qrs", "/app/{id}/export/{token}")]
				public AppExportResponse Abort(Guid id, Guid token)
				{

					return _repositoryMain.RESTClient.Delete<AppExportResponse>("/app/" + id + "/export/" + token + "");
				}


			}

		}

	}

}
