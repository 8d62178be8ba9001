/*
 * A reduced form of a data connection that carries only the ID, name, connection string, type,
 * engine object id, credentials, log-on mode and architecture, with no owner, dates, custom
 * properties or tags. It has value-based Equals and a matching GetHashCode over those fields, and
 * a GetDiff that records each field that differs in a ModelObjectDiff under a path prefix. The
 * field set and serialized names mirror the InCondensed properties of DataConnection.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Uses the same DataMember names as DataConnection, so both serialize the shared fields under
    /// the same keys.
    /// </summary>
    [DataContract]
    public class DataConnectionCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "connectionstring")]
        public string Connectionstring { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "engineObjectId")]
        public string EngineObjectId { get; set; }

        [DataMember(Name = "username")]
        public string Username { get; set; }

        [DataMember(Name = "password")]
        public string Password { get; set; }

        [DataMember(Name = "logOn")]
        public LogOnEnum LogOn { get; set; }

        [DataMember(Name = "architecture")]
        public ArchitectureEnum Architecture { get; set; }

        /// <summary>
        /// Strings start empty except Password, which stays null; the enums keep their defaults and
        /// ID is Guid.Empty.
        /// </summary>
        public DataConnectionCondensed()
        {
            ID = default(Guid);
            Name = "";
            Connectionstring = "";
            Type = "";
            EngineObjectId = "";
            Username = "";
        }

        /// <summary>
        /// Rejects null or other types through the as-cast, delegates to base.Equals, then compares
        /// each string with a null-aware check and each enum with Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            var o = obj as DataConnectionCondensed;
            return o != null
                 && base.Equals(o)
                 && (Name == null ? o.Name == null : Name.Equals(o.Name))
                 && (Connectionstring == null ? o.Connectionstring == null : Connectionstring.Equals(o.Connectionstring))
                 && (Type == null ? o.Type == null : Type.Equals(o.Type))
                 && (EngineObjectId == null ? o.EngineObjectId == null : EngineObjectId.Equals(o.EngineObjectId))
                 && (Username == null ? o.Username == null : Username.Equals(o.Username))
                 && (Password == null ? o.Password == null : Password.Equals(o.Password))
                 && (LogOn.Equals(o.LogOn))
                 && (Architecture.Equals(o.Architecture));
        }

        /// <summary>
        /// XORs the base hash with each field's hash times 397, with 0 for a null string, so two
        /// objects that are Equals produce the same value.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode()
                 ^ (Name == null ? 0 : Name.GetHashCode() * 397)
                 ^ (Connectionstring == null ? 0 : Connectionstring.GetHashCode() * 397)
                 ^ (Type == null ? 0 : Type.GetHashCode() * 397)
                 ^ (EngineObjectId == null ? 0 : EngineObjectId.GetHashCode() * 397)
                 ^ (Username == null ? 0 : Username.GetHashCode() * 397)
                 ^ (Password == null ? 0 : Password.GetHashCode() * 397)
                 ^ (LogOn.GetHashCode() * 397)
                 ^ (Architecture.GetHashCode() * 397);
        }

        /// <summary>
        /// Root entry point: an empty prefix gives keys such as "Name" or "LogOn".
        /// </summary>
        public static ModelObjectDiff GetDiff(DataConnectionCondensed x1, DataConnectionCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Both arguments are dereferenced at once and must not be null; the path prefix lets a
        /// caller place these entries under its own property path.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, DataConnectionCondensed x1, DataConnectionCondensed x2)
        {
            // Unlike Equals, which leaves ID to base.Equals, the diff compares ID itself.
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));

            if (!(x1.Connectionstring == null ? x2.Connectionstring == null : x1.Connectionstring.Equals(x2.Connectionstring)))
                diff.Add(propertyNamePath + "Connectionstring", new PropertyValues<string>(x1.Connectionstring, x2.Connectionstring));

            if (!(x1.Type == null ? x2.Type == null : x1.Type.Equals(x2.Type)))
                diff.Add(propertyNamePath + "Type", new PropertyValues<string>(x1.Type, x2.Type));

            if (!(x1.EngineObjectId == null ? x2.EngineObjectId == null : x1.EngineObjectId.Equals(x2.EngineObjectId)))
                diff.Add(propertyNamePath + "EngineObjectId", new PropertyValues<string>(x1.EngineObjectId, x2.EngineObjectId));

            if (!(x1.Username == null ? x2.Username == null : x1.Username.Equals(x2.Username)))
                diff.Add(propertyNamePath + "Username", new PropertyValues<string>(x1.Username, x2.Username));

            if (!(x1.Password == null ? x2.Password == null : x1.Password.Equals(x2.Password)))
                diff.Add(propertyNamePath + "Password", new PropertyValues<string>(x1.Password, x2.Password));

            if (!x1.LogOn.Equals(x2.LogOn))
                diff.Add(propertyNamePath + "LogOn", new PropertyValues<LogOnEnum>(x1.LogOn, x2.LogOn));

            if (!x1.Architecture.Equals(x2.Architecture))
                diff.Add(propertyNamePath + "Architecture", new PropertyValues<ArchitectureEnum>(x1.Architecture, x2.Architecture));

            // The caller's diff instance is returned, with one entry added for each differing
            // field.
            return diff;
        }
    }
}
