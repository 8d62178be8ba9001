/*
 * Downloads an app as raw bytes with one GET whose path joins the app id, the export ticket id and
 * the local file name, in that order, through the Main repository's RESTClient.
 */
using System;
using Garvovex.Backend.SDK.Interface.Attributes;



namespace Garvovex.Backend.SDK.Interface
{
	public abstract partial class Repository
	{

		public partial class Main
		{

			public class AppDownloadInterface
			{


				private readonly Main _repositoryMain;

				public AppDownloadInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}


				[HTTPSignature("GET", "/qrs", "/download/app/{id}/{exportTicketId}/{localFilename}")]
				public byte[] Download(Guid id, Guid exportTicketId, string localFilename)
				{

					return _repositoryMain.RESTClient.Get<byte[]>("/download/app/" + id + "/" + exportTicketId + "/" + localFilename + "", null, null, false);
				}


			}

		}

	}

}
