/*
 * Describes a request record that is serialized through data contracts under the wire names given
 * on each property, and gives it value comparison. The constructor sets every string field to an
 * empty string, every date to DateTimeUtilities.SQLMinValue and the three enum fields to fixed
 * starting values, and leaves the four object references null. Equals and GetHashCode read the
 * same set of properties and match related objects only by their ID. GetDiff walks the properties
 * in declaration order and records each difference into a ModelObjectDiff, keyed by a property
 * path.
 */
#pragma warning disable 1591 // necessary in order to keep XML and standard documentation in the ObjectProxyBuilder.cs:generated code

using System;
using Garvovex.Sense.Common.Types;
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.Server.Web.RepositoryAPI;
using Garvovex.Sense.ExtendedFramework.Attributes;

using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// Only members marked DataMember are serialized. If DataContractSerializer reads this type,
	/// the constructor is not run, so the defaults below do not apply to deserialized objects and
	/// absent members stay null or zero.
	/// </summary>
	[DataContract]
	public class OdagRequest : AbstractRepositoryRootObject
	{
		/// <summary>
		/// Overrides the base identifier so it can carry the wire name "id". Equals leaves it to
		/// base.Equals, while GetDiff compares it directly.
		/// </summary>
		[DataMember(Name = "id")]
		[InCondensed]
		override public Guid ID { get; set; }

		[DataMember(Name = "createdDate")]
		override public DateTime CreatedDate { get; set; }

		[DataMember(Name = "modifiedDate")]
		override public DateTime ModifiedDate { get; set; }

		[DataMember(Name = "modifiedByUserName")]
		override public string ModifiedByUserName { get; set; }

		/// <summary>
		/// Compared in Equals, GetHashCode and GetDiff by Owner.ID alone, so two User objects with
		/// the same ID but different other fields count as equal here.
		/// </summary>
		[DataMember(Name = "owner")]
		public User Owner { get; set; }

		[DataMember(Name = "link")]
		[InCondensed]
		public OdagLink Link { get; set; }

		[DataMember(Name = "selectionAppId")]
		[InCondensed]
		public string SelectionAppId { get; set; }

		[DataMember(Name = "selectionAppOrigName")]
		[InCondensed]
		public string SelectionAppOrigName { get; set; }

		/// <summary>
		/// The wire name is all lowercase ("sheetname"), unlike the camel-case names around it, and
		/// serialized payloads must use that exact spelling.
		/// </summary>
		[DataMember(Name = "sheetname")]
		[InCondensed]
		public string Sheetname { get; set; }

		[DataMember(Name = "clientContextHandle")]
		[InCondensed]
		public string ClientContextHandle { get; set; }

		[DataMember(Name = "targetSheet")]
		public string TargetSheet { get; set; }

		[DataMember(Name = "generatedAppOrigName")]
		public string GeneratedAppOrigName { get; set; }

		/// <summary>
		/// Like Owner, Link and EngineGroup, this takes part in equality, hashing and diffing only
		/// through its ID.
		/// </summary>
		[DataMember(Name = "generatedApp")]
		[InCondensed]
		public App GeneratedApp { get; set; }

		[DataMember(Name = "engineGroup")]
		public OdagEngineGroup EngineGroup { get; set; }

		/// <summary>
		/// Held as a string, so it is compared ordinally and case-sensitively, not as a Guid.
		/// </summary>
		[DataMember(Name = "parentRequestId")]
		[InCondensed]
		public string ParentRequestId { get; set; }

		[DataMember(Name = "odagRequestKind")]
		[InCondensed]
		public OdagRequestKindEnum OdagRequestKind { get; set; }

		[DataMember(Name = "odagRequestState")]
		[InCondensed]
		public OdagRequestStateEnum OdagRequestState { get; set; }

		[DataMember(Name = "engine")]
		[InCondensed]
		public string Engine { get; set; }

		[DataMember(Name = "startedAt")]
		public DateTime StartedAt { get; set; }

		[DataMember(Name = "finishedAt")]
		public DateTime FinishedAt { get; set; }

		[DataMember(Name = "odagRequestLoadStatus")]
		[InCondensed]
		public OdagRequestLoadStatusEnum OdagRequestLoadStatus { get; set; }

		[DataMember(Name = "timeToLive")]
		public int TimeToLive { get; set; }

		[DataMember(Name = "purgeAfter")]
		public DateTime PurgeAfter { get; set; }

		[DataMember(Name = "curRowEstExpr")]
		public string CurRowEstExpr { get; set; }

		/// <summary>
		/// Not assigned in the constructor, so it starts at the int default of 0. The same holds
		/// for CurRowEstHighBound, ActualRowEst and BindingStateHash.
		/// </summary>
		[DataMember(Name = "curRowEstLowBound")]
		public int CurRowEstLowBound { get; set; }

		[DataMember(Name = "curRowEstHighBound")]
		public int CurRowEstHighBound { get; set; }

		[DataMember(Name = "actualRowEst")]
		public int ActualRowEst { get; set; }

		[DataMember(Name = "bindingState")]
		public string BindingState { get; set; }

		/// <summary>
		/// Compared separately from BindingState, so a change to either one alone breaks equality.
		/// </summary>
		[DataMember(Name = "bindingStateHash")]
		public long BindingStateHash { get; set; }

		[DataMember(Name = "messages")]
		public string Messages { get; set; }

		public OdagRequest() : base()
		{
			// Only scalar fields are set here. Owner, Link, GeneratedApp and EngineGroup stay
			// null, and Equals, GetHashCode and GetDiff each guard against that.
			this.ID =  new Guid();
			// Dates start at DateTimeUtilities.SQLMinValue rather than default(DateTime), so
			// comparisons against an unset date must use that value.
			this.CreatedDate =  DateTimeUtilities.SQLMinValue;
			this.ModifiedDate =  DateTimeUtilities.SQLMinValue;
			// Starting strings at "" rather than null matters, because Equals, GetHashCode and
			// GetDiff treat null and "" as different values.
			this.ModifiedByUserName = "";
			this.SelectionAppId = "";
			this.SelectionAppOrigName = "";
			this.Sheetname = "";
			this.ClientContextHandle = "";
			this.TargetSheet = "";
			this.GeneratedAppOrigName = "";
			this.ParentRequestId = "";
			this.OdagRequestKind = OdagRequestKindEnum.single;
			this.OdagRequestState = OdagRequestStateEnum.validating;
			this.Engine = "";
			this.StartedAt =  DateTimeUtilities.SQLMinValue;
			this.FinishedAt =  DateTimeUtilities.SQLMinValue;
			this.OdagRequestLoadStatus = OdagRequestLoadStatusEnum.pending;
			this.TimeToLive = 0;
			this.PurgeAfter =  DateTimeUtilities.SQLMinValue;
			this.CurRowEstExpr = "";
			this.BindingState = "";
			this.Messages = "";
		}

        /// <summary>
        /// Returns false for null or for any object that the as cast cannot turn into an
        /// OdagRequest. It then requires base.Equals and every listed property to match, stopping
        /// at the first mismatch. ID, CreatedDate, ModifiedDate and ModifiedByUserName are not
        /// compared here, so any check of them comes from base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
			OdagRequest o = obj as OdagRequest;
			
			// For strings, no null check on o's value is needed, because string.Equals(null)
			// returns false. For related objects, o.X != null must be checked before o.X.ID is
			// read. DateTime.Equals compares ticks only.
			return o != null && base.Equals(o)
			&& (Owner == null ? o.Owner == null : o.Owner != null && Owner.ID.Equals(o.Owner.ID))
			&& (Link == null ? o.Link == null : o.Link != null && Link.ID.Equals(o.Link.ID))
			&& (SelectionAppId == null ? o.SelectionAppId == null : SelectionAppId.Equals(o.SelectionAppId))
			&& (SelectionAppOrigName == null ? o.SelectionAppOrigName == null : SelectionAppOrigName.Equals(o.SelectionAppOrigName))
			&& (Sheetname == null ? o.Sheetname == null : Sheetname.Equals(o.Sheetname))
			&& (ClientContextHandle == null ? o.ClientContextHandle == null : ClientContextHandle.Equals(o.ClientContextHandle))
			&& (TargetSheet == null ? o.TargetSheet == null : TargetSheet.Equals(o.TargetSheet))
			&& (GeneratedAppOrigName == null ? o.GeneratedAppOrigName == null : GeneratedAppOrigName.Equals(o.GeneratedAppOrigName))
			&& (GeneratedApp == null ? o.GeneratedApp == null : o.GeneratedApp != null && GeneratedApp.ID.Equals(o.GeneratedApp.ID))
			&& (EngineGroup == null ? o.EngineGroup == null : o.EngineGroup != null && EngineGroup.ID.Equals(o.EngineGroup.ID))
			&& (ParentRequestId == null ? o.ParentRequestId == null : ParentRequestId.Equals(o.ParentRequestId))
			&& OdagRequestKind.Equals(o.OdagRequestKind)
			&& OdagRequestState.Equals(o.OdagRequestState)
			&& (Engine == null ? o.Engine == null : Engine.Equals(o.Engine))
			&& StartedAt.Equals(o.StartedAt)
			&& FinishedAt.Equals(o.FinishedAt)
			&& OdagRequestLoadStatus.Equals(o.OdagRequestLoadStatus)
			&& TimeToLive.Equals(o.TimeToLive)
			&& PurgeAfter.Equals(o.PurgeAfter)
			&& (CurRowEstExpr == null ? o.CurRowEstExpr == null : CurRowEstExpr.Equals(o.CurRowEstExpr))
			&& CurRowEstLowBound.Equals(o.CurRowEstLowBound)
			&& CurRowEstHighBound.Equals(o.CurRowEstHighBound)
			&& ActualRowEst.Equals(o.ActualRowEst)
			&& (BindingState == null ? o.BindingState == null : BindingState.Equals(o.BindingState))
			&& BindingStateHash.Equals(o.BindingStateHash)
			&& (Messages == null ? o.Messages == null : Messages.Equals(o.Messages))
			;
        } 

        /// <summary>
        /// Hashes exactly the properties Equals compares, plus base.GetHashCode, so equal objects
        /// hash equally as long as the base pair agrees. Every property is settable, so the hash
        /// changes when the object is mutated. An instance should therefore not change while it is
        /// a key in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
			// Multiplication binds tighter than ^, so each term is multiplied by 397 before the
			// XOR. In the default unchecked context, overflowing products wrap instead of
			// throwing. A null Owner contributes 0, and TimeToLive = 2 contributes 2 * 397 = 794.
			return base.GetHashCode() 
			^ (Owner != null ? Owner.ID.GetHashCode() : 0) * 397
			^ (Link != null ? Link.ID.GetHashCode() : 0) * 397
			^ (SelectionAppId != null ? SelectionAppId.GetHashCode() : 0) * 397
			^ (SelectionAppOrigName != null ? SelectionAppOrigName.GetHashCode() : 0) * 397
			^ (Sheetname != null ? Sheetname.GetHashCode() : 0) * 397
			^ (ClientContextHandle != null ? ClientContextHandle.GetHashCode() : 0) * 397
			^ (TargetSheet != null ? TargetSheet.GetHashCode() : 0) * 397
			^ (GeneratedAppOrigName != null ? GeneratedAppOrigName.GetHashCode() : 0) * 397
			^ (GeneratedApp != null ? GeneratedApp.ID.GetHashCode() : 0) * 397
			^ (EngineGroup != null ? EngineGroup.ID.GetHashCode() : 0) * 397
			^ (ParentRequestId != null ? ParentRequestId.GetHashCode() : 0) * 397
			^ OdagRequestKind.GetHashCode() * 397
			^ OdagRequestState.GetHashCode() * 397
			^ (Engine != null ? Engine.GetHashCode() : 0) * 397
			^ StartedAt.GetHashCode() * 397
			^ FinishedAt.GetHashCode() * 397
			^ OdagRequestLoadStatus.GetHashCode() * 397
			^ TimeToLive.GetHashCode() * 397
			^ PurgeAfter.GetHashCode() * 397
			^ (CurRowEstExpr != null ? CurRowEstExpr.GetHashCode() : 0) * 397
			^ CurRowEstLowBound.GetHashCode() * 397
			^ CurRowEstHighBound.GetHashCode() * 397
			^ ActualRowEst.GetHashCode() * 397
			^ (BindingState != null ? BindingState.GetHashCode() : 0) * 397
			^ BindingStateHash.GetHashCode() * 397
			^ (Messages != null ? Messages.GetHashCode() : 0) * 397
			;
        }
		/// <summary>
		/// Starts a fresh diff with an empty path prefix, so keys are bare names such as
		/// "Sheetname" or "Owner.ID". Both arguments must be non-null, because the first comparison
		/// reads x1.ID and x2.ID and throws NullReferenceException otherwise.
		/// </summary>
		public static ModelObjectDiff GetDiff(OdagRequest x1, OdagRequest x2)
		{
			return GetDiff(
			new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Adds one entry per differing property to the given diff, prefixing each key with
		/// propertyNamePath as is. With the prefix "Parent.", a changed Sheetname is recorded as
		/// "Parent.Sheetname", so the prefix must already end with its separator. Unlike Equals,
		/// this compares the base-class properties directly. When everything matches, the diff
		/// comes back unchanged.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, OdagRequest x1, OdagRequest x2)
		{
			// Each entry stores a PropertyValues pair holding x1's value first, then x2's.
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

			// Uses the same null-aware ordinal test as Equals, so null on one side and "" on the
			// other is recorded as a difference.
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

			// A related object yields at most one entry. When exactly one side is null,
			// "Owner.IsNull" holds the two null flags: x1.Owner null and x2.Owner set gives (true,
			// false). "Owner.ID" is added only when both are set and their IDs differ. Both null
			// adds nothing.
			if (x1.Owner == null && x2.Owner != null || x1.Owner != null && x2.Owner == null)
				diff.Add(propertyNamePath + "Owner.IsNull",  new PropertyValues<bool>(x1.Owner == null, x2.Owner == null));
			else if (x1.Owner != null && x2.Owner != null && !x1.Owner.ID.Equals(x2.Owner.ID))
				diff.Add(propertyNamePath + "Owner.ID",  new PropertyValues<Guid>(x1.Owner.ID, x2.Owner.ID));

			// Same single-entry rule as Owner, applied to Link.
			if (x1.Link == null && x2.Link != null || x1.Link != null && x2.Link == null)
				diff.Add(propertyNamePath + "Link.IsNull",  new PropertyValues<bool>(x1.Link == null, x2.Link == null));
			else if (x1.Link != null && x2.Link != null && !x1.Link.ID.Equals(x2.Link.ID))
				diff.Add(propertyNamePath + "Link.ID",  new PropertyValues<Guid>(x1.Link.ID, x2.Link.ID));

			if (!(x1.SelectionAppId == null ? x2.SelectionAppId == null : x1.SelectionAppId.Equals(x2.SelectionAppId)))
				diff.Add(propertyNamePath + "SelectionAppId", new PropertyValues<string>(x1.SelectionAppId, x2.SelectionAppId));

			if (!(x1.SelectionAppOrigName == null ? x2.SelectionAppOrigName == null : x1.SelectionAppOrigName.Equals(x2.SelectionAppOrigName)))
				diff.Add(propertyNamePath + "SelectionAppOrigName", new PropertyValues<string>(x1.SelectionAppOrigName, x2.SelectionAppOrigName));

			if (!(x1.Sheetname == null ? x2.Sheetname == null : x1.Sheetname.Equals(x2.Sheetname)))
				diff.Add(propertyNamePath + "Sheetname", new PropertyValues<string>(x1.Sheetname, x2.Sheetname));

			if (!(x1.ClientContextHandle == null ? x2.ClientContextHandle == null : x1.ClientContextHandle.Equals(x2.ClientContextHandle)))
				diff.Add(propertyNamePath + "ClientContextHandle", new PropertyValues<string>(x1.ClientContextHandle, x2.ClientContextHandle));

			if (!(x1.TargetSheet == null ? x2.TargetSheet == null : x1.TargetSheet.Equals(x2.TargetSheet)))
				diff.Add(propertyNamePath + "TargetSheet", new PropertyValues<string>(x1.TargetSheet, x2.TargetSheet));

			if (!(x1.GeneratedAppOrigName == null ? x2.GeneratedAppOrigName == null : x1.GeneratedAppOrigName.Equals(x2.GeneratedAppOrigName)))
				diff.Add(propertyNamePath + "GeneratedAppOrigName", new PropertyValues<string>(x1.GeneratedAppOrigName, x2.GeneratedAppOrigName));

			// Same single-entry rule as Owner, applied to GeneratedApp and, below, to EngineGroup.
			if (x1.GeneratedApp == null && x2.GeneratedApp != null || x1.GeneratedApp != null && x2.GeneratedApp == null)
				diff.Add(propertyNamePath + "GeneratedApp.IsNull",  new PropertyValues<bool>(x1.GeneratedApp == null, x2.GeneratedApp == null));
			else if (x1.GeneratedApp != null && x2.GeneratedApp != null && !x1.GeneratedApp.ID.Equals(x2.GeneratedApp.ID))
				diff.Add(propertyNamePath + "GeneratedApp.ID",  new PropertyValues<Guid>(x1.GeneratedApp.ID, x2.GeneratedApp.ID));

			if (x1.EngineGroup == null && x2.EngineGroup != null || x1.EngineGroup != null && x2.EngineGroup == null)
				diff.Add(propertyNamePath + "EngineGroup.IsNull",  new PropertyValues<bool>(x1.EngineGroup == null, x2.EngineGroup == null));
			else if (x1.EngineGroup != null && x2.EngineGroup != null && !x1.EngineGroup.ID.Equals(x2.EngineGroup.ID))
				diff.Add(propertyNamePath + "EngineGroup.ID",  new PropertyValues<Guid>(x1.EngineGroup.ID, x2.EngineGroup.ID));

			if (!(x1.ParentRequestId == null ? x2.ParentRequestId == null : x1.ParentRequestId.Equals(x2.ParentRequestId)))
				diff.Add(propertyNamePath + "ParentRequestId", new PropertyValues<string>(x1.ParentRequestId, x2.ParentRequestId));

				// Enum values are compared by value and stored under their own enum type in
				// PropertyValues.
				if (!x1.OdagRequestKind.Equals(x2.OdagRequestKind))
					diff.Add(propertyNamePath + "OdagRequestKind", new PropertyValues<OdagRequestKindEnum>(x1.OdagRequestKind, x2.OdagRequestKind));

				if (!x1.OdagRequestState.Equals(x2.OdagRequestState))
					diff.Add(propertyNamePath + "OdagRequestState", new PropertyValues<OdagRequestStateEnum>(x1.OdagRequestState, x2.OdagRequestState));

			if (!(x1.Engine == null ? x2.Engine == null : x1.Engine.Equals(x2.Engine)))
				diff.Add(propertyNamePath + "Engine", new PropertyValues<string>(x1.Engine, x2.Engine));

			// DateTime.Equals compares ticks only, so two dates with equal ticks but different
			// Kind produce no entry.
			if (!x1.StartedAt.Equals(x2.StartedAt))
				diff.Add(propertyNamePath + "StartedAt", new PropertyValues<DateTime>(x1.StartedAt, x2.StartedAt));

			if (!x1.FinishedAt.Equals(x2.FinishedAt))
				diff.Add(propertyNamePath + "FinishedAt", new PropertyValues<DateTime>(x1.FinishedAt, x2.FinishedAt));

				if (!x1.OdagRequestLoadStatus.Equals(x2.OdagRequestLoadStatus))
					diff.Add(propertyNamePath + "OdagRequestLoadStatus", new PropertyValues<OdagRequestLoadStatusEnum>(x1.OdagRequestLoadStatus, x2.OdagRequestLoadStatus));

			if (!x1.TimeToLive.Equals(x2.TimeToLive))
				diff.Add(propertyNamePath + "TimeToLive", new PropertyValues<int>(x1.TimeToLive, x2.TimeToLive));

			if (!x1.PurgeAfter.Equals(x2.PurgeAfter))
				diff.Add(propertyNamePath + "PurgeAfter", new PropertyValues<DateTime>(x1.PurgeAfter, x2.PurgeAfter));

			if (!(x1.CurRowEstExpr == null ? x2.CurRowEstExpr == null : x1.CurRowEstExpr.Equals(x2.CurRowEstExpr)))
				diff.Add(propertyNamePath + "CurRowEstExpr", new PropertyValues<string>(x1.CurRowEstExpr, x2.CurRowEstExpr));

			if (!x1.CurRowEstLowBound.Equals(x2.CurRowEstLowBound))
				diff.Add(propertyNamePath + "CurRowEstLowBound", new PropertyValues<int>(x1.CurRowEstLowBound, x2.CurRowEstLowBound));

			if (!x1.CurRowEstHighBound.Equals(x2.CurRowEstHighBound))
				diff.Add(propertyNamePath + "CurRowEstHighBound", new PropertyValues<int>(x1.CurRowEstHighBound, x2.CurRowEstHighBound));

			if (!x1.ActualRowEst.Equals(x2.ActualRowEst))
				diff.Add(propertyNamePath + "ActualRowEst", new PropertyValues<int>(x1.ActualRowEst, x2.ActualRowEst));

			if (!(x1.BindingState == null ? x2.BindingState == null : x1.BindingState.Equals(x2.BindingState)))
				diff.Add(propertyNamePath + "BindingState", new PropertyValues<string>(x1.BindingState, x2.BindingState));

			// Checked independently of BindingState, so the diff can list either key alone or
			// both.
			if (!x1.BindingStateHash.Equals(x2.BindingStateHash))
				diff.Add(propertyNamePath + "BindingStateHash", new PropertyValues<long>(x1.BindingStateHash, x2.BindingStateHash));

			if (!(x1.Messages == null ? x2.Messages == null : x1.Messages.Equals(x2.Messages)))
				diff.Add(propertyNamePath + "Messages", new PropertyValues<string>(x1.Messages, x2.Messages));

			// Returns the same instance that was passed in, so a caller nesting this inside a
			// larger comparison keeps collecting into one object.
			return diff;
		}
	}
}
#pragma warning restore 1591
