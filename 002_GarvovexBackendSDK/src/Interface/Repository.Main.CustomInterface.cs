/*
 * Passes a provider name and an argument string to the custom endpoint and returns the reply
 * deserialized as a plain object. The request goes through the REST client of the Main repository
 * given to the constructor.
 */
using System.Collections.Generic;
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
			public class CustomInterface
			{
				private readonly Repository.Main _repositoryMain;

				public CustomInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}


				#region GET
				
				/// <summary>
				/// Each argument is sent only when it is not null. With both null, the request goes
				/// to /custom/ with no query keys, and the caller must cast or inspect the untyped
				/// result.
				/// </summary>
				[HTTPSignature("GET", "/qrs", "/custom/?provider={provider}&args={args}")]
				public object GetCustom(string provider = null, string args = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(provider != null) queryparams.Add("provider", provider);
					if(args != null) queryparams.Add("args", args);
				
					return _repositoryMain.RESTClient.Get<object>("/custom/", queryparams);
				}
				
				#endregion

			}
		}
	}
}
