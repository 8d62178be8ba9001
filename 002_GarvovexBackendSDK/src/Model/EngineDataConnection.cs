/*
 * Mirrors a DataConnection as a data contract for the engine, with members named as on the wire,
 * and maps between the two. To builds a fresh instance from every DataConnection field plus its
 * serialization context. From copies back onto an existing DataConnection every field but
 * ModifiedDate and the context. Equals and GetHashCode cover every field except privileges, and
 * GetDiff reports the same set of fields, each under its own name, in declaration order.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class EngineDataConnection: Common.IModelObject
	{
		/// <summary>
		/// Per-instance flags with no DataMember attribute, so they are not written on the wire.
		/// </summary>
		[NonSerialized]
		private SerializationContextFlags _serializationContext;

		[DataMember(Name = "qID")]
		public System.Guid qID { get; set; }

		[DataMember(Name = "qName")]
		public string qName { get; set; }

		[DataMember(Name = "qConnectStatement")]
		public string qConnectStatement { get; set; }

		[DataMember(Name = "qType")]
		public string qType { get; set; }

		[DataMember(Name = "qUsername")]
		public string qUsername { get; set; }

		[DataMember(Name = "qPassword")]
		public string qPassword { get; set; }

		[DataMember(Name = "qLogOn")]
		public LogOnEnum qLogOn { get; set; }

		[DataMember(Name = "qArchitecture")]
		public ArchitectureEnum qArchitecture { get; set; }

		[DataMember(Name = "modifiedDate")]
		public System.DateTime modifiedDate { get; set; }

		[DataMember(Name = "privileges")]
		public string[] privileges { get; set; }

		[DataMember(Name = "qEngineObjectID")]
		public string qEngineObjectID { get; set; }

		public SerializationContextFlags SerializationContext
		{
			get { return _serializationContext; }
			set { _serializationContext = value; }
		}

		public static EngineDataConnection To(DataConnection src)
		{
			var dst = new EngineDataConnection();

			dst.qID = src.ID;
			dst.qName = src.Name;
			// The SDK side names this Connectionstring; on the wire it is qConnectStatement.
			dst.qConnectStatement = src.Connectionstring;
			dst.qType = src.Type;
			dst.qUsername = src.Username;
			dst.qPassword = src.Password;
			dst.qLogOn = src.LogOn;
			dst.qArchitecture = src.Architecture;
			dst.modifiedDate = src.ModifiedDate;
			dst.privileges = src.Privileges;
			dst.qEngineObjectID = src.EngineObjectId;

			dst.SerializationContext = src.SerializationContext;
			return dst;
		}

		/// <summary>
		/// Overwrites dst in place, field by field, so a caller's own ModifiedDate and
		/// SerializationContext on dst survive; privileges is copied even though it plays no part
		/// in equality.
		/// </summary>
		public static void From(EngineDataConnection src, DataConnection dst)
		{
			dst.ID = src.qID;
			dst.Name = src.qName;
			dst.Connectionstring = src.qConnectStatement;
			dst.Type = src.qType;
			dst.Username = src.qUsername;
			dst.Password = src.qPassword;
			dst.LogOn = src.qLogOn;
			dst.Architecture = src.qArchitecture;
			dst.Privileges = src.privileges;
			dst.EngineObjectId = src.qEngineObjectID;
		}

		/// <summary>
		/// Every string member starts as empty, not null, while modifiedDate stays at DateTime's
		/// default and both enums at their zero value; two freshly built instances therefore
		/// compare equal, as both qID values are Guid.Empty.
		/// </summary>
		public EngineDataConnection() : base()
		{
			qName = "";
			qConnectStatement = "";
			qType = "";
			qUsername = "";
			qPassword = "";
			qEngineObjectID = "";
		}

		public override bool Equals(object obj)
		{
			var cast = obj as EngineDataConnection;
			// String members compare with string.Equals, so the match is ordinal and
			// case-sensitive, and a null equals only a null.
			return cast != null &&
				qID.Equals(cast.qID) &&
				(qName == null ? cast.qName == null : qName.Equals(cast.qName)) &&
				(qConnectStatement == null ? cast.qConnectStatement == null : qConnectStatement.Equals(cast.qConnectStatement)) &&
				(qType == null ? cast.qType == null : qType.Equals(cast.qType)) &&
				(qUsername == null ? cast.qUsername == null : qUsername.Equals(cast.qUsername)) &&
				(qPassword == null ? cast.qPassword == null : qPassword.Equals(cast.qPassword)) &&
				qLogOn.Equals(cast.qLogOn) &&
				qArchitecture.Equals(cast.qArchitecture) &&
				modifiedDate.Equals(cast.modifiedDate) &&
				(qEngineObjectID == null ? cast.qEngineObjectID == null : qEngineObjectID.Equals(cast.qEngineObjectID));
		}

		public override int GetHashCode()
		{
			unchecked // Overflow is fine, just wrap
			{
				// Every term, with a null string counting as 0, is multiplied by 397 and XORed in;
				// if qID hashes to 2 and every later term is 0, the result is 794.
				var result = qID.GetHashCode() * 397;
				result = result ^ ((qName != null ? qName.GetHashCode() : 0) * 397);
				result = result ^ ((qConnectStatement != null ? qConnectStatement.GetHashCode() : 0) * 397);
				result = result ^ ((qType != null ? qType.GetHashCode() : 0) * 397);
				result = result ^ ((qUsername != null ? qUsername.GetHashCode() : 0) * 397);
				result = result ^ ((qPassword != null ? qPassword.GetHashCode() : 0) * 397);
				// Enum and DateTime members always contribute a term, as they cannot be null.
				result = result ^ (qLogOn.GetHashCode() * 397);
				result = result ^ (qArchitecture.GetHashCode() * 397);
				result = result ^ (modifiedDate.GetHashCode() * 397);
				result = result ^ ((qEngineObjectID != null ? qEngineObjectID.GetHashCode() : 0) * 397);
				return result;
			}
		}
		public static ModelObjectDiff GetDiff(EngineDataConnection x1, EngineDataConnection x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
		/// <summary>
		/// Compares the same fields as Equals, in declaration order, and appends one entry per
		/// differing field holding the x1 and x2 values; x1 and x2 are dereferenced without a null
		/// check, so callers must pass two instances.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineDataConnection x1, EngineDataConnection x2)
		{
			if (!x1.qID.Equals(x2.qID))
				diff.Add(propertyNamePath + "qID", new PropertyValues<System.Guid>(x1.qID, x2.qID));
			if (!(x1.qName == null ? x2.qName == null : x1.qName.Equals(x2.qName)))
				diff.Add(propertyNamePath + "qName", new PropertyValues<string>(x1.qName, x2.qName));
			if (!(x1.qConnectStatement == null ? x2.qConnectStatement == null : x1.qConnectStatement.Equals(x2.qConnectStatement)))
				diff.Add(propertyNamePath + "qConnectStatement", new PropertyValues<string>(x1.qConnectStatement, x2.qConnectStatement));
			if (!(x1.qType == null ? x2.qType == null : x1.qType.Equals(x2.qType)))
				diff.Add(propertyNamePath + "qType", new PropertyValues<string>(x1.qType, x2.qType));
			if (!(x1.qUsername == null ? x2.qUsername == null : x1.qUsername.Equals(x2.qUsername)))
				diff.Add(propertyNamePath + "qUsername", new PropertyValues<string>(x1.qUsername, x2.qUsername));
			if (!(x1.qPassword == null ? x2.qPassword == null : x1.qPassword.Equals(x2.qPassword)))
				diff.Add(propertyNamePath + "qPassword", new PropertyValues<string>(x1.qPassword, x2.qPassword));
			if (!x1.qLogOn.Equals(x2.qLogOn))
				diff.Add(propertyNamePath + "qLogOn", new PropertyValues<LogOnEnum>(x1.qLogOn, x2.qLogOn));
			if (!x1.qArchitecture.Equals(x2.qArchitecture))
				diff.Add(propertyNamePath + "qArchitecture", new PropertyValues<ArchitectureEnum>(x1.qArchitecture, x2.qArchitecture));
			// Two DateTime values with the same ticks but a different Kind compare equal here, as
			// DateTime.Equals looks at ticks only.
			if (!x1.modifiedDate.Equals(x2.modifiedDate))
				diff.Add(propertyNamePath + "modifiedDate", new PropertyValues<System.DateTime>(x1.modifiedDate, x2.modifiedDate));
			if (!(x1.qEngineObjectID == null ? x2.qEngineObjectID == null : x1.qEngineObjectID.Equals(x2.qEngineObjectID)))
				diff.Add(propertyNamePath + "qEngineObjectID", new PropertyValues<string>(x1.qEngineObjectID, x2.qEngineObjectID));
			return diff;
		}
	}
}
