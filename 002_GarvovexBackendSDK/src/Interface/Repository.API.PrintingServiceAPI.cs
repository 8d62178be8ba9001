using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
	// ReSharper disable once RedundantExtendsListEntry
	public abstract partial class Repository
	{
		// ReSharper disable once RedundantExtendsListEntry
		public partial class Main
		{
			/// <summary>
			/// Exposes methods from the Garvovex Sense Repository REST API related to the printing service.
			/// </summary>
			public partial class PrintingServiceInterface
			{
				// ReSharper disable once InconsistentNaming
				private readonly Main _repositoryMain;

				/// <summary>
				/// This stores the Main instance whose RESTClient printing service calls go
				/// through. The instance is kept for the object's lifetime.
				/// </summary>
				public PrintingServiceInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

			}
		}
	}
}
