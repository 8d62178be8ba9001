/*
 * Holds a condensed, serializable view of a request record, along with value equality, a matching
 * hash and a field-by-field diff for comparing two such views. The constructor gives every string
 * and enum a non-null default. Equals, GetHashCode and GetDiff then walk the same fields in the
 * same order, and GetDiff also reports ID. The two nested objects, Link and GeneratedApp, take
 * part only through their ID, so none of the three methods sees changes inside them that keep the
 * same ID.
 */
using Garvovex.Sense.Common.Types;
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class OdagRequestCondensed : AbstractCondensedRepositoryRootObject 
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        /// <summary>
        /// Left null by the constructor; the comparison methods read only its ID, and only after a
        /// null check.
        /// </summary>
        [DataMember(Name = "link")]
        public OdagLink Link { get; set; }

        [DataMember(Name = "selectionAppId")]
        public string SelectionAppId { get; set; }

        [DataMember(Name = "selectionAppOrigName")]
        public string SelectionAppOrigName { get; set; }

        [DataMember(Name = "sheetname")]
        public string Sheetname { get; set; }

        [DataMember(Name = "clientContextHandle")]
        public string ClientContextHandle { get; set; }

        /// <summary>
        /// Also left null by the constructor and, like Link, compared only by ID.
        /// </summary>
        [DataMember(Name = "generatedApp")]
        public App GeneratedApp { get; set; }

        [DataMember(Name = "parentRequestId")]
        public string ParentRequestId { get; set; }

        [DataMember(Name = "odagRequestKind")]
        public OdagRequestKindEnum OdagRequestKind { get; set; }

        [DataMember(Name = "odagRequestState")]
        public OdagRequestStateEnum OdagRequestState { get; set; }

        [DataMember(Name = "engine")]
        public string Engine { get; set; }

        [DataMember(Name = "odagRequestLoadStatus")]
        public OdagRequestLoadStatusEnum OdagRequestLoadStatus { get; set; }

        /// <summary>
        /// Each string starts as an empty string and each enum as single, validating or pending, so
        /// a fresh instance holds no null strings. Values assigned later or filled in by
        /// deserialization may still be null, which is why every reference-typed field is
        /// null-tested in Equals, GetHashCode and GetDiff.
        /// </summary>
        public OdagRequestCondensed()
        {
            ID = new Guid();
            SelectionAppId = @"";
            SelectionAppOrigName = @"";
            Sheetname = @"";
            ClientContextHandle = @"";
            ParentRequestId = @"";
            OdagRequestKind = OdagRequestKindEnum.single;
            OdagRequestState = OdagRequestStateEnum.validating;
            Engine = @"";
            OdagRequestLoadStatus = OdagRequestLoadStatusEnum.pending;
        }

        /// <summary>
        /// A null argument, or one of another type, makes the as-cast yield null and the result
        /// false. Strings use String.Equals, which is ordinal and case-sensitive, and null matches
        /// only null.
        /// </summary>
        public override bool Equals(object obj) 
        {
            var other = obj as OdagRequestCondensed;
            
            // Link and GeneratedApp compare only by their ID, so two requests pointing at
            // differently populated objects with the same ID count as equal; if only one side is
            // null, the requests differ.
            return other != null && base.Equals(other) && 
                (Link == null ? other.Link == null : other.Link != null && Link.ID.Equals(other.Link.ID)) && 
                (SelectionAppId == null ? other.SelectionAppId == null : SelectionAppId.Equals(other.SelectionAppId)) && 
                (SelectionAppOrigName == null ? other.SelectionAppOrigName == null : SelectionAppOrigName.Equals(other.SelectionAppOrigName)) && 
                (Sheetname == null ? other.Sheetname == null : Sheetname.Equals(other.Sheetname)) && 
                (ClientContextHandle == null ? other.ClientContextHandle == null : ClientContextHandle.Equals(other.ClientContextHandle)) && 
                (GeneratedApp == null ? other.GeneratedApp == null : other.GeneratedApp != null && GeneratedApp.ID.Equals(other.GeneratedApp.ID)) && 
                (ParentRequestId == null ? other.ParentRequestId == null : ParentRequestId.Equals(other.ParentRequestId)) && 
                OdagRequestKind.Equals(other.OdagRequestKind) && 
                OdagRequestState.Equals(other.OdagRequestState) && 
                (Engine == null ? other.Engine == null : Engine.Equals(other.Engine)) && 
                OdagRequestLoadStatus.Equals(other.OdagRequestLoadStatus);
        }

        /// <summary>
        /// Because * binds tighter than ^, each field's hash is multiplied by 397 before being
        /// XORed in; for example, a field hashing to 2 adds 794, and a null reference adds 0. Link
        /// and GeneratedApp feed in only their ID hash, in step with Equals. Products beyond int
        /// range wrap in C#'s default unchecked context instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^ (Link != null ? Link.ID.GetHashCode() : 0) * 397 ^ (SelectionAppId != null ? SelectionAppId.GetHashCode() : 0) * 397 ^ (SelectionAppOrigName != null ? SelectionAppOrigName.GetHashCode() : 0) * 397 ^ (Sheetname != null ? Sheetname.GetHashCode() : 0) * 397 ^ (ClientContextHandle != null ? ClientContextHandle.GetHashCode() : 0) * 397 ^ (GeneratedApp != null ? GeneratedApp.ID.GetHashCode() : 0) * 397 ^ (ParentRequestId != null ? ParentRequestId.GetHashCode() : 0) * 397 ^ OdagRequestKind.GetHashCode() * 397 ^ OdagRequestState.GetHashCode() * 397 ^ (Engine != null ? Engine.GetHashCode() : 0) * 397 ^ OdagRequestLoadStatus.GetHashCode() * 397;
        }

        /// <summary>
        /// Starts a fresh diff with an empty path prefix, so keys come out as bare names such as
        /// "Engine". Neither argument may be null.
        /// </summary>
        public static ModelObjectDiff GetDiff(OdagRequestCondensed x1, OdagRequestCondensed x2) 
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Appends one entry per differing field to the given diff and returns that same instance.
        /// propertyNamePath is prepended to every key, so a caller can nest these entries under its
        /// own path. Neither argument is checked, and x1.ID is read first, so a null argument
        /// throws NullReferenceException.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, OdagRequestCondensed x1, OdagRequestCondensed x2) 
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            // If exactly one side is null, a Link.IsNull entry holds both null flags, e.g. (true,
            // false) when only x1 lacks a link. Two links with different IDs give a Link.ID entry,
            // and two null links add nothing.
            if (x1.Link == null && x2.Link != null || x1.Link != null && x2.Link == null) 
                diff.Add(propertyNamePath + "Link.IsNull", new PropertyValues<bool>(x1.Link == null, x2.Link == null));
            else if (x1.Link != null && x2.Link != null && !x1.Link.ID.Equals(x2.Link.ID))
                diff.Add(propertyNamePath + "Link.ID", new PropertyValues<Guid>(x1.Link.ID, x2.Link.ID));

            // Null-safe string check used for each string below: null matches only null; otherwise
            // String.Equals decides.
            if (!(x1.SelectionAppId == null ? x2.SelectionAppId == null : x1.SelectionAppId.Equals(x2.SelectionAppId)))
                diff.Add(propertyNamePath + "SelectionAppId", new PropertyValues<string>(x1.SelectionAppId, x2.SelectionAppId));

            if (!(x1.SelectionAppOrigName == null ? x2.SelectionAppOrigName == null : x1.SelectionAppOrigName.Equals(x2.SelectionAppOrigName)))
                diff.Add(propertyNamePath + "SelectionAppOrigName", new PropertyValues<string>(x1.SelectionAppOrigName, x2.SelectionAppOrigName));

            if (!(x1.Sheetname == null ? x2.Sheetname == null : x1.Sheetname.Equals(x2.Sheetname)))
                diff.Add(propertyNamePath + "Sheetname", new PropertyValues<string>(x1.Sheetname, x2.Sheetname));

            if (!(x1.ClientContextHandle == null ? x2.ClientContextHandle == null : x1.ClientContextHandle.Equals(x2.ClientContextHandle)))
                diff.Add(propertyNamePath + "ClientContextHandle", new PropertyValues<string>(x1.ClientContextHandle, x2.ClientContextHandle));

            // Same three-way handling as Link: a null mismatch, differing IDs, or nothing.
            if (x1.GeneratedApp == null && x2.GeneratedApp != null || x1.GeneratedApp != null && x2.GeneratedApp == null) 
                diff.Add(propertyNamePath + "GeneratedApp.IsNull", new PropertyValues<bool>(x1.GeneratedApp == null, x2.GeneratedApp == null));
            else if (x1.GeneratedApp != null && x2.GeneratedApp != null && !x1.GeneratedApp.ID.Equals(x2.GeneratedApp.ID))
                diff.Add(propertyNamePath + "GeneratedApp.ID", new PropertyValues<Guid>(x1.GeneratedApp.ID, x2.GeneratedApp.ID));

            if (!(x1.ParentRequestId == null ? x2.ParentRequestId == null : x1.ParentRequestId.Equals(x2.ParentRequestId)))
                diff.Add(propertyNamePath + "ParentRequestId", new PropertyValues<string>(x1.ParentRequestId, x2.ParentRequestId));

            // Enum properties have no null case and compare by value.
            if (!x1.OdagRequestKind.Equals(x2.OdagRequestKind))
                diff.Add(propertyNamePath + "OdagRequestKind", new PropertyValues<OdagRequestKindEnum>(x1.OdagRequestKind, x2.OdagRequestKind));

            if (!x1.OdagRequestState.Equals(x2.OdagRequestState))
                diff.Add(propertyNamePath + "OdagRequestState", new PropertyValues<OdagRequestStateEnum>(x1.OdagRequestState, x2.OdagRequestState));

            if (!(x1.Engine == null ? x2.Engine == null : x1.Engine.Equals(x2.Engine)))
                diff.Add(propertyNamePath + "Engine", new PropertyValues<string>(x1.Engine, x2.Engine));

            if (!x1.OdagRequestLoadStatus.Equals(x2.OdagRequestLoadStatus))
                diff.Add(propertyNamePath + "OdagRequestLoadStatus", new PropertyValues<OdagRequestLoadStatusEnum>(x1.OdagRequestLoadStatus, x2.OdagRequestLoadStatus));

            return diff;
        }
    }
}
