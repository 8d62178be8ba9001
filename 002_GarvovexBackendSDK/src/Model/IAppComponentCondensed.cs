/*
 * Condensed counterpart of IAppComponent, keeping only ID, Name, EngineObjectId and ContentHash.
 */
using System;

namespace Garvovex.Backend.SDK.Model
{
	public interface IAppComponentCondensed
	{
		Guid ID { get; set; }
		string Name { get; set; }
		string EngineObjectId { get; set; }
		string ContentHash { get; set; }
	}
}
