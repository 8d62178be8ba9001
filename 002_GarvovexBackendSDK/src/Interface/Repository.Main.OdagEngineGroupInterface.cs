/*
 * Holds the Repository.Main that the endpoint methods of OdagEngineGroupInterface send their
 * requests through. The constructor stores that reference once, in a readonly field.
 */
#pragma warning disable 108
using Garvovex.Backend.SDK;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;



namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
		public partial class Main : IRESTInterface
		{
			public partial class OdagEngineGroupInterface
			{
				private readonly Repository.Main _repositoryMain;
				public OdagEngineGroupInterface(Repository.Main repositoryMain)
				{
					this._repositoryMain = repositoryMain;
				}
			}
		}
	}
}
