/*
 * Mirrors a Stream as a data contract holding an ID, a name and privileges, and converts in both
 * directions. To creates a new instance and also copies the serialization context, while From
 * writes the three fields onto an existing Stream. Equality, hashing and GetDiff use only qID and
 * qName.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary> Represents a Garvovex Sense stream. </summary>
    [DataContract]
    public class EngineStream : IModelObject
    {
        [DataMember(Name = "qID")]
        public Guid qID { get; set; }
        [DataMember(Name = "qName")]
        public string qName { get; set; }
        [DataMember(Name = "privileges")]
        public string[] privileges { get; set; }
        [NonSerialized]
        SerializationContextFlags _serializationContext;
        public SerializationContextFlags SerializationContext
        {
            get { return _serializationContext; }
            set { _serializationContext = value; }
        }
        /// <summary>
        /// Copies the privileges array reference, so the new instance and src share the same array.
        /// </summary>
        public static EngineStream To(Stream src)
        {
            var dst = new EngineStream();
            dst.qID = src.ID;
            dst.qName = src.Name;
            dst.privileges = src.Privileges;
            dst.SerializationContext = src.SerializationContext;
            return dst;
        }
        /// <summary>
        /// Overwrites ID, Name and Privileges on dst and leaves its SerializationContext unchanged.
        /// </summary>
        public static void From(EngineStream src, Stream dst)
        {
            dst.ID = src.qID;
            dst.Name = src.qName;
            dst.Privileges = src.privileges;
        }
        public EngineStream()
        {
            qName = "";
        }
        /// <summary>
        /// The privileges member is left out, so two streams that differ only in privileges are
        /// equal and give an empty diff.
        /// </summary>
        public override bool Equals(Object obj)
        {
            var other = obj as EngineStream;
            return other != null &&
                   qID.Equals(other.qID) &&
                   (qName == null ? other.qName == null : qName.Equals(other.qName));
        }
        public override int GetHashCode()
        {
            // Lets the multiplication by 397 wrap on overflow instead of throwing.
            unchecked
            {
                var hashCode = qID.GetHashCode() * 397;
                hashCode ^= (qName != null ? qName.GetHashCode() : 0) * 397;
                return hashCode;
            }
        }
        public static ModelObjectDiff GetDiff(EngineStream x1, EngineStream x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineStream x1, EngineStream x2)
        {
            if (!x1.qID.Equals(x2.qID)) diff.Add(propertyNamePath + "qID", new PropertyValues<Guid>(x1.qID, x2.qID));
            if (!(x1.qName == null ? x2.qName == null : x1.qName.Equals(x2.qName))) diff.Add(propertyNamePath + "qName", new PropertyValues<string>(x1.qName, x2.qName));
            return diff;
        }
    }
}
