/*
 * Data contract carrying a user's directory and id, a list of SessionUserAttribute entries, a
 * Ticket string and a TargetUri; the constructor sets the four strings to empty and the list to a
 * new empty list, so none start null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class TicketResponse : AbstractSchemaPathObject {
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

		[DataMember(Name = "Ticket")]
		public string Ticket {
			get;
			set;
		}

		[DataMember(Name = "TargetUri")]
		public string TargetUri {
			get;
			set;
		}

		public TicketResponse() : base() {
			UserDirectory = "";
			UserId = "";
			Attributes = new List<SessionUserAttribute>();
			Ticket = "";
			TargetUri = "";
		}
	}
}
