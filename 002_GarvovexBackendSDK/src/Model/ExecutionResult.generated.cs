using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Garvovex.Backend.SDK.Model;

#pragma warning disable S1066
namespace Garvovex.Backend.SDK.Model
{
/// <summary>
/// Condensed form of an execution result. Details are compared and diffed only by their IDs, so
/// edits inside a detail do not count as a difference here.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute()]
public class ExecutionResultCondensed : AbstractCondensedRepositoryRootObject
{
	#region Properties

	[System.Runtime.Serialization.DataMemberAttribute(Name="id")]
	public override System.Guid ID
	{
		get;
		set;
	}

	[System.Runtime.Serialization.DataMemberAttribute(Name="executingNodeName")]
	public string ExecutingNodeName
	{
		get;
		set;
	}

	[System.Runtime.Serialization.DataMemberAttribute(Name="status")]
	public StatusEnum Status
	{
		get;
		set;
	}

	[System.Runtime.Serialization.DataMemberAttribute(Name="startTime")]
	public System.DateTime StartTime
	{
		get;
		set;
	}

	[System.Runtime.Serialization.DataMemberAttribute(Name="stopTime")]
	public System.DateTime StopTime
	{
		get;
		set;
	}

	[System.Runtime.Serialization.DataMemberAttribute(Name="duration")]
	public int Duration
	{
		get;
		set;
	}

	[System.Runtime.Serialization.DataMemberAttribute(Name="fileReferenceID")]
	public System.Guid FileReferenceID
	{
		get;
		set;
	}

	[System.Runtime.Serialization.DataMemberAttribute(Name="scriptLogAvailable")]
	public bool ScriptLogAvailable
	{
		get;
		set;
	}

	[System.Runtime.Serialization.DataMemberAttribute(Name="details")]
	public System.Collections.Generic.List<Garvovex.Backend.SDK.Model.ExecutionResultDetail> Details
	{
		get;
		set;
	}

	#endregion
	/// <summary>
	///  Initializes a new instance of the <see cref="ExecutionResultCondensed"/> class. 
	/// </summary>
	public ExecutionResultCondensed()
		: base()
	{
		this.ID = default(System.Guid);
		this.ExecutingNodeName = "";
		this.StartTime = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
		this.StopTime = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
		this.ScriptLogAvailable = false;
		this.Details = new System.Collections.Generic.List<Garvovex.Backend.SDK.Model.ExecutionResultDetail>();
	}

	#region GetHashCode, ToString and Equals

	/// <summary>
	/// Override of the <see cref="System.Object.Equals(System.Object)"/> function for ExecutionResultCondensed class. 
	/// </summary>
	/// <param name="obj"> Object to compare with this instance. </param>
	/// <returns> <c>true</c> if <paramref name="obj"/> is equal to this instance of ExecutionResultCondensed, <c>false</c> otherwise. </returns>
	public override bool Equals(object obj)
	{
		var x = obj as ExecutionResultCondensed;

		// Details match when both lists have the same count and every ID pairs with one on the
		// other side. With unique IDs the lists are equal as sets, ignoring order and detail
		// contents. A duplicate ID can still pass, for example two entries with the same ID on
		// both sides give equal counts and full pairing. ID itself is not compared here, only
		// whatever base.Equals covers.
		var a = x != null && base.Equals(x) &&
			(ExecutingNodeName == null ? x.ExecutingNodeName == null : ExecutingNodeName.Equals(x.ExecutingNodeName)) &&
			Status.Equals(x.Status) &&
			StartTime.Equals(x.StartTime) &&
			StopTime.Equals(x.StopTime) &&
			Duration.Equals(x.Duration) &&
			FileReferenceID.Equals(x.FileReferenceID) &&
			ScriptLogAvailable.Equals(x.ScriptLogAvailable) &&
		(Details == null ? (x.Details == null) : (x.Details != null && Details.Count == x.Details.Count && Details.FullOuterJoin(x.Details, y => y.ID).All(y => y.Left != null && y.Right != null) ));

		return a;
	}

	/// <summary>
	/// Override of the <see cref="System.Object.GetHashCode()"/> function for ExecutionResultCondensed class. 
	/// </summary>
	/// <returns> A hash code of this instance. </returns>
	public override int GetHashCode()
	{
		// Each detail ID hash is folded in with XOR, so the order of the list does not change the
		// result, which agrees with the order-insensitive Equals. Two identical IDs cancel each
		// other out under XOR.
		var a =	 base.GetHashCode() ^
						(ExecutingNodeName != null ? ExecutingNodeName.GetHashCode() : 0) * 397 ^
						Status.GetHashCode() * 397 ^
						StartTime.GetHashCode() * 397 ^
						StopTime.GetHashCode() * 397 ^
						Duration.GetHashCode() * 397 ^
						FileReferenceID.GetHashCode() * 397 ^
						ScriptLogAvailable.GetHashCode() * 397 ^
						(Details != null ? Details.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0);
		return a;
	}

	#endregion

	#region Diff

	/// <summary>
	/// Entry point that starts from an empty diff and an empty path, so property names are recorded
	/// without a prefix.
	/// </summary>
	public static ModelObjectDiff GetDiff(ExecutionResultCondensed x1, ExecutionResultCondensed x2)
	{
		return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
	}

	/// <summary>
	/// Generates a diff for ExecutionResultCondensed class. 
	/// </summary>
	/// <param name="diff"> <see cref="ModelObjectDiff"/> object to fill with the results of the diff operation. </param>
	/// <param name="propertyNamePath"> Path to the current object being diffed in the chain of property declarations. </param>
	/// <param name="x1"> Old object to use for the diff operation. </param>
	/// <param name="x2"> New object to use for the diff operation. </param>
	/// <returns> <see cref="ModelObjectDiff"/> Object being generated with the differences that were discovered between <paramref name="x1"/> and <paramref name="x2"/>. </returns>
	internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ExecutionResultCondensed x1, ExecutionResultCondensed x2)
	{

		// Both arguments are dereferenced without checks, so x1 and x2 must not be null. Unlike
		// Equals, ID is compared directly here.
		if (!x1.ID.Equals(x2.ID))
			diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
		if (!(x1.ExecutingNodeName == null ? x2.ExecutingNodeName == null : x1.ExecutingNodeName.Equals(x2.ExecutingNodeName)))
			diff.Add(propertyNamePath + "ExecutingNodeName", new PropertyValues<string>(x1.ExecutingNodeName, x2.ExecutingNodeName));
		if (!x1.Status.Equals(x2.Status))
			diff.Add(propertyNamePath + "Status", new PropertyValues<Garvovex.Backend.SDK.Model.StatusEnum>(x1.Status, x2.Status));
		if (!x1.StartTime.Equals(x2.StartTime))
			diff.Add(propertyNamePath + "StartTime", new PropertyValues<System.DateTime>(x1.StartTime, x2.StartTime));
		if (!x1.StopTime.Equals(x2.StopTime))
			diff.Add(propertyNamePath + "StopTime", new PropertyValues<System.DateTime>(x1.StopTime, x2.StopTime));
		if (!x1.Duration.Equals(x2.Duration))
			diff.Add(propertyNamePath + "Duration", new PropertyValues<int>(x1.Duration, x2.Duration));
		if (!x1.FileReferenceID.Equals(x2.FileReferenceID))
			diff.Add(propertyNamePath + "FileReferenceID", new PropertyValues<System.Guid>(x1.FileReferenceID, x2.FileReferenceID));
		if (!x1.ScriptLogAvailable.Equals(x2.ScriptLogAvailable))
			diff.Add(propertyNamePath + "ScriptLogAvailable", new PropertyValues<bool>(x1.ScriptLogAvailable, x2.ScriptLogAvailable));
		// A null list on only one side is reported as a single IsNull entry, and the list contents
		// are not compared.
		if ((x1.Details == null && x2.Details != null) || (x1.Details != null && x2.Details == null))
			diff.Add(propertyNamePath + "Details.IsNull", new PropertyValues<bool>(x1.Details == null, x2.Details == null));
		if (x1.Details != null && x2.Details != null) {
			// IDs without a partner on the other side are collected. The DiffCount entry records
			// how many unmatched IDs came from the old list and how many from the new. For
			// example, old {A,B} and new {B,C} give 1 and 1. Details whose IDs match but whose
			// contents differ are not reported.
			var unmatchedDetails = x1.Details.FullOuterJoin(x2.Details, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
			if (unmatchedDetails.Count > 0)
				diff.Add(propertyNamePath + "Details.DiffCount", new PropertyValues<int>(unmatchedDetails.Count(m => m.Left != null), unmatchedDetails.Count(m => m.Right != null)));
		}

		return diff;
	}

#endregion

}
}
