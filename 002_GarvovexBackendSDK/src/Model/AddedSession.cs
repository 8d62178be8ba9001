/*
 * Serializable data contract carrying a user's directory and id, a list of SessionUserAttribute
 * entries, a session id and a NewUser flag, each under the DataMember name shown.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;


namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class AddedSession : AbstractSchemaPathObject {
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

		[DataMember(Name = "SessionId")]
		public string SessionId {
			get;
			set;
		}

		[DataMember(Name = "NewUser")]
		public bool NewUser {
			get;
			set;
		}

		/// <summary>
		/// Starts the strings and the list as empty rather than null, while NewUser keeps the bool
		/// default false.
		/// </summary>
		public AddedSession() : base() {
			UserDirectory = "";
			UserId = "";
			Attributes = new List<SessionUserAttribute>();
			SessionId = "";
		}
	}
}
