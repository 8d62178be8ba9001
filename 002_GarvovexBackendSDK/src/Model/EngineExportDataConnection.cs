/*
 * Mirrors a DataConnection as a data contract whose member names all begin with q, and converts
 * between the two. To builds a new instance from a DataConnection, carrying over its serialization
 * context as well. From writes the fields back onto an existing DataConnection. Equals,
 * GetHashCode and GetDiff all work over the same nine data members and ignore
 * SerializationContext, so two instances that differ only in context are equal and yield an empty
 * diff.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.Common.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary> Represents a Garvovex Sense data connection. </summary>
    [DataContract]
    public class EngineExportDataConnection : IModelObject
    {
        [DataMember(Name = "qID")]
        public Guid qID { get; set; }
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
        [DataMember(Name = "qEngineObjectID")]
        public string qEngineObjectID { get; set; }
        /// <summary>
        /// This field is not a data member, so it never appears in the serialized contract. To
        /// fills it from the source, but From does not copy it back.
        /// </summary>
        [NonSerialized]
        SerializationContextFlags _serializationContext;
        public SerializationContextFlags SerializationContext
        {
            get { return _serializationContext; }
            set { _serializationContext = value; }
        }
        /// <summary>
        /// Copies each of the nine fields and the context one to one, so src must not be null or a
        /// NullReferenceException is thrown.
        /// </summary>
        public static EngineExportDataConnection To(DataConnection src)
        {
            var dst = new EngineExportDataConnection();
            dst.qID = src.ID;
            dst.qName = src.Name;
            dst.qConnectStatement = src.Connectionstring;
            dst.qType = src.Type;
            dst.qUsername = src.Username;
            dst.qPassword = src.Password;
            dst.qLogOn = src.LogOn;
            dst.qArchitecture = src.Architecture;
            dst.qEngineObjectID = src.EngineObjectId;
            dst.SerializationContext = src.SerializationContext;
            return dst;
        }
        /// <summary>
        /// Overwrites nine properties of an existing dst instead of creating a new object.
        /// Everything else on dst, including its SerializationContext, is kept.
        /// </summary>
        public static void From(EngineExportDataConnection src, DataConnection dst)
        {
            dst.ID = src.qID;
            dst.Name = src.qName;
            dst.Connectionstring = src.qConnectStatement;
            dst.Type = src.qType;
            dst.Username = src.qUsername;
            dst.Password = src.qPassword;
            dst.LogOn = src.qLogOn;
            dst.Architecture = src.qArchitecture;
            dst.EngineObjectId = src.qEngineObjectID;
        }
        /// <summary>
        /// Starts every string at empty rather than null, so two default instances compare equal.
        /// To, From and the setters can still store null, and Equals, GetHashCode and GetDiff all
        /// allow for it.
        /// </summary>
        public EngineExportDataConnection()
        {
            qName = "";
            qConnectStatement = "";
            qType = "";
            qUsername = "";
            qPassword = "";
            qEngineObjectID = "";
        }
        /// <summary>
        /// Strings are compared ordinally, and null matches only null. An empty string and null
        /// therefore differ, so a default instance is not equal to one whose qName was copied as
        /// null.
        /// </summary>
        public override bool Equals(Object obj)
        {
            var other = obj as EngineExportDataConnection;
            return other != null &&
                   qID.Equals(other.qID) &&
                   (qName == null ? other.qName == null : qName.Equals(other.qName)) &&
                   (qConnectStatement == null ? other.qConnectStatement == null : qConnectStatement.Equals(other.qConnectStatement)) &&
                   (qType == null ? other.qType == null : qType.Equals(other.qType)) &&
                   (qUsername == null ? other.qUsername == null : qUsername.Equals(other.qUsername)) &&
                   (qPassword == null ? other.qPassword == null : qPassword.Equals(other.qPassword)) &&
                   qLogOn.Equals(other.qLogOn) &&
                   qArchitecture.Equals(other.qArchitecture) &&
                   (qEngineObjectID == null ? other.qEngineObjectID == null : qEngineObjectID.Equals(other.qEngineObjectID));
        }
        public override int GetHashCode()
        {
            // Multiplying by 397 can overflow int, and unchecked makes it wrap instead of throwing
            // in a checked build. For example, a field hash of 10,000,000 gives 3,970,000,000,
            // which wraps to -324,967,296.
            unchecked
            {
                var hashCode = qID.GetHashCode() * 397;
                hashCode ^= (qName != null ? qName.GetHashCode() : 0) * 397;
                hashCode ^= (qConnectStatement != null ? qConnectStatement.GetHashCode() : 0) * 397;
                hashCode ^= (qType != null ? qType.GetHashCode() : 0) * 397;
                hashCode ^= (qUsername != null ? qUsername.GetHashCode() : 0) * 397;
                hashCode ^= (qPassword != null ? qPassword.GetHashCode() : 0) * 397;
                hashCode ^= qLogOn.GetHashCode() * 397;
                hashCode ^= qArchitecture.GetHashCode() * 397;
                hashCode ^= (qEngineObjectID != null ? qEngineObjectID.GetHashCode() : 0) * 397;
                return hashCode;
            }
        }
        /// <summary>
        /// Starts from a fresh diff with an empty prefix, so keys are the bare member names, such
        /// as "qName".
        /// </summary>
        public static ModelObjectDiff GetDiff(EngineExportDataConnection x1, EngineExportDataConnection x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
        /// <summary>
        /// Lets a caller add entries to an existing diff under a path prefix. Both x1 and x2 must
        /// be non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineExportDataConnection x1, EngineExportDataConnection x2)
        {
            // Each field that does not match adds one entry, keyed by the prefix plus the member
            // name, holding x1's value first and x2's second. For example, with the prefix "conn."
            // and names "A" and "B", the key is "conn.qName" with ("A", "B"). Fields that match
            // add nothing, so identical inputs return diff unchanged.
            if (!x1.qID.Equals(x2.qID)) diff.Add(propertyNamePath + "qID", new PropertyValues<Guid>(x1.qID, x2.qID));
            if (!(x1.qName == null ? x2.qName == null : x1.qName.Equals(x2.qName))) diff.Add(propertyNamePath + "qName", new PropertyValues<string>(x1.qName, x2.qName));
            if (!(x1.qConnectStatement == null ? x2.qConnectStatement == null : x1.qConnectStatement.Equals(x2.qConnectStatement))) diff.Add(propertyNamePath + "qConnectStatement", new PropertyValues<string>(x1.qConnectStatement, x2.qConnectStatement));
            if (!(x1.qType == null ? x2.qType == null : x1.qType.Equals(x2.qType))) diff.Add(propertyNamePath + "qType", new PropertyValues<string>(x1.qType, x2.qType));
            if (!(x1.qUsername == null ? x2.qUsername == null : x1.qUsername.Equals(x2.qUsername))) diff.Add(propertyNamePath + "qUsername", new PropertyValues<string>(x1.qUsername, x2.qUsername));
            if (!(x1.qPassword == null ? x2.qPassword == null : x1.qPassword.Equals(x2.qPassword))) diff.Add(propertyNamePath + "qPassword", new PropertyValues<string>(x1.qPassword, x2.qPassword));
            if (!x1.qLogOn.Equals(x2.qLogOn)) diff.Add(propertyNamePath + "qLogOn", new PropertyValues<LogOnEnum>(x1.qLogOn, x2.qLogOn));
            if (!x1.qArchitecture.Equals(x2.qArchitecture)) diff.Add(propertyNamePath + "qArchitecture", new PropertyValues<ArchitectureEnum>(x1.qArchitecture, x2.qArchitecture));
            if (!(x1.qEngineObjectID == null ? x2.qEngineObjectID == null : x1.qEngineObjectID.Equals(x2.qEngineObjectID))) diff.Add(propertyNamePath + "qEngineObjectID", new PropertyValues<string>(x1.qEngineObjectID, x2.qEngineObjectID));
            return diff;
        }
    }
}
