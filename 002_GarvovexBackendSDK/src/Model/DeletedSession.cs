/*
 * Data contract pairing a SessionData under "Session" with the LastSessionForUser flag; with no
 * constructor, Session starts null.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class DeletedSession : AbstractSchemaPathObject {
		[DataMember(Name = "Session")]
		public SessionData Session {
			get;
			set;
		}

		[DataMember(Name = "LastSessionForUser")]
		public bool LastSessionForUser {
			get;
			set;
		}
	}
}
