/*
 * Describes a named, typed node in a tree: Children are further SyntheticEntity objects, alongside
 * a string Access list and a SyntheticProperty list.
 */
using System;
using System.Collections.Generic;

namespace Garvovex.Backend.SDK.Model
{
	public interface ISyntheticEntity
	{
		string Name { get; set; }
		string Type { get; set; }

		System.Collections.Generic.List<string> Access { get; set; }
		System.Collections.Generic.List<SyntheticEntity> Children { get; set; }
		System.Collections.Generic.List<SyntheticProperty> Properties { get; set; }
	}
}
