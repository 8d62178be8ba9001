/*
 * Tags a method with one StandardMethod value fixed at construction. With Inherited = true,
 * lookups that include inheritance find it on overrides too.
 */
using System;

namespace Garvovex.Backend.SDK.Interface.Attributes
{
	[AttributeUsage(AttributeTargets.Method, Inherited = true)]
	public class StandardMethodAttribute : Attribute
	{
		private readonly StandardMethod _operation;

		public StandardMethodAttribute(StandardMethod operation)
		{
			_operation = operation;
		}

		public StandardMethod Operation => _operation;
	}
}
