/*
 * Lists the files under a given path through the static content endpoint. It returns condensed
 * entries that the owning Repository.Main's RESTClient deserializes from one GET.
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
			public class StaticContentInterface
			{
				private readonly Repository.Main _repositoryMain;
				public StaticContentInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

                /// <summary>	
                /// Enumerates files in a specified path.
                /// </summary>
				[HTTPSignature("GET", "/qrs", "/staticcontent/enumerateFiles?path={path}")]
				public List<EnumeratedFileCondensed> EnumerateFiles(string path)
				{
					// path is always placed in the query, even when null, since it goes straight
					// into the dictionary initializer.
					var additionalQueryParams = new Dictionary<string, string> {{"path", path}};
					return _repositoryMain.RESTClient.Get<List<EnumeratedFileCondensed>>(
                        $"/staticcontent/enumerateFiles", additionalQueryParams);
				}
			}
		}
    }
}   
