using System;
using Garvovex.Sense.Common.Serialization;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// Enum with possible Change Types 
	/// </summary>
	public enum ChangeType
	{
		/// <summary>
		/// The explicit values keep each change type's number fixed; Undefined is 0 and so is the
		/// default.
		/// </summary>
		Undefined = 0,
		Add = 1,
		Update = 2,
		Delete = 3
	}
}
