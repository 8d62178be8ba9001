/*
 * Data contract naming a user by directory and id alongside a Message text; the constructor starts
 * all three strings as empty rather than null.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class ModuleError : AbstractSchemaPathObject {
		[DataMember(Name = "UserDirectory")]
		public string UserDirectory {
			get;
			set;
		}

		[DataMember(Name = "UserId")]
		public string UserId {
			get;
			set;
		}

		[DataMember(Name = "Message")]
		public string Message {
			get;
			set;
		}

		public ModuleError() : base() {
			UserDirectory = "";
			UserId = "";
			Message = "";
		}
	}
}
