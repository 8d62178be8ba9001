/*
 * Describes the full shape of an app component: identity, audit fields, engine object id, content
 * hash, owning App and size.
 */
using System;

namespace Garvovex.Backend.SDK.Model
{
	public interface IAppComponent
	{
		Guid ID { get; set; }
		DateTime CreatedDate { get; set; }
		DateTime ModifiedDate { get; set; }
		string ModifiedByUserName { get; set; }
		string Name { get; set; }
		string EngineObjectId { get; set; }
		string ContentHash { get; set; }
		App App { get; set; }
		long Size { get; set; }
	}
}
