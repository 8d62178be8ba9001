/*
 * Data contract carrying a user's directory and id, a list of SessionUserAttribute entries and a
 * TargetId; the constructor sets the three strings to empty and the list to a new empty list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class TicketRequest : AbstractSchemaPathObject {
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

		[DataMember(Name = "Attributes")]
		public List<SessionUserAttribute> Attributes {
			get;
			set;
		}

		[DataMember(Name = "TargetId")]
		public string TargetId {
			get;
			set;
		}

		public TicketRequest() : base() {
			UserDirectory = "";
			UserId = "";
			Attributes = new List<SessionUserAttribute>();
			TargetId = "";
		}
	}
}
