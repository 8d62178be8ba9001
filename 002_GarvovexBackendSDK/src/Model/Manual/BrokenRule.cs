/*
 * A serializable pair of a schema path and the error text reported for it, with no equality or
 * diff logic.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model.Manual
{
	[DataContract]
	public class BrokenRule : IModelObject
	{
		[DataMember(Name = "schemaPath")]
		public string SchemaPath { get; set; }

		[DataMember(Name = "errorText")]
		public string ErrorText { get; set; }
	}
}
