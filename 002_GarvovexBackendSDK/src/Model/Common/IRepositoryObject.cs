/*
 * Extends IModelObject with a Guid identity and a settable serialization context.
 */
using System;
using Garvovex.Sense.Common.Serialization;

namespace Garvovex.Backend.SDK.Model.Common
{
	public interface IRepositoryObject : IModelObject
	{
		Guid ID { get; set; }

		SerializationContextFlags SerializationContext { get; set; }
	}
}
