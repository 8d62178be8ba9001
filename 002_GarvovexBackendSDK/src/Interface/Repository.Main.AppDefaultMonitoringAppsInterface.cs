/*
 * Fetches the list of default monitoring apps with a parameterless GET on
 * /app/defaultmonitoringapps, using the RESTClient of the Main repository that the constructor
 * receives and keeps in a read-only field.
 */
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;



namespace Garvovex.Backend.SDK.Interface
{
	public abstract partial class Repository
	{

		public partial class Main
		{

			public class AppDefaultMonitoringAppsInterface
			{


				private readonly Main _repositoryMain;

				public AppDefaultMonitoringAppsInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}


				[HTTPSignature("GET", "/qrs", "/app/defaultmonitoringapps")]
				public List<AppCondensed> DefaultMonitoringApps()
				{

					return _repositoryMain.RESTClient.Get<List<AppCondensed>>("/app/defaultmonitoringapps");
				}


			}

		}

	}

}
