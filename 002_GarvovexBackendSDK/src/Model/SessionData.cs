using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    ///     Session Data / Details 
    /// </summary>
    [DataContract]
    public class SessionData : AbstractSchemaPathObject
    {
        /// <summary>
        ///     SessionData Constructor
        /// </summary>
        public SessionData()
        {
            // Strings start empty rather than null, and Attributes starts as an empty list, so a
            // freshly built session can be read without null checks.
            UserDirectory = "";
            UserId = "";
            Attributes = new List<SessionUserAttribute>();
            SessionId = "";
        }

        [DataMember(Name = "UserDirectory")]
        public string UserDirectory { get; set; }

        [DataMember(Name = "UserId")] public string UserId { get; set; }

        [DataMember(Name = "Attributes")]
        public List<SessionUserAttribute> Attributes { get; set; }

        [DataMember(Name = "SessionId")] public string SessionId { get; set; }

    }

    /// <summary>
    ///     Session User Attribute
    /// </summary>
    [Serializable]
    public class SessionUserAttribute : ISerializable
    {
        /// <summary>
        ///     SessionUserAttribute Constructor
        /// </summary>
        public SessionUserAttribute()
        {
        }

        /// <summary>
        ///     SessionUserAttribute Constructor
        /// </summary>
        public SessionUserAttribute(string attribute, string value)
        {
            Attribute = attribute;
            Value = value;
        }
        public string Attribute { get; set; }

        public string Value { get; set; }
        
        /// <summary>
        /// Reads back only the first entry of the serialization info: its name becomes Attribute
        /// and its string value becomes Value. This mirrors GetObjectData, which writes a single
        /// entry keyed by the attribute name.
        /// </summary>
        protected SessionUserAttribute(SerializationInfo info, StreamingContext context)
        {
            SerializationInfoEnumerator enumerator = info.GetEnumerator();
            enumerator.MoveNext();
            Attribute = enumerator.Current.Name;
            Value = info.GetString(Attribute);
        }

        /// <summary>
        ///     Gets the object data.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The attribute name itself is the serialization key, so an attribute "role" with
            // value "admin" is written as role = admin instead of as two named fields.
            info.AddValue(Attribute, Value);
        }


        /// <summary>
        ///     Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        ///     A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Invariant culture keeps the "Attribute: Value" text the same on every machine
            // locale.
            return string.Format(CultureInfo.InvariantCulture, "{0}: {1}", Attribute, Value);
        }
    }
}
