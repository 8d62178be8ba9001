using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Extensions;
using System;
using System.IO;
using Garvovex.Backend.SDK.Model;

#pragma warning disable S1066
namespace Garvovex.Backend.SDK.Model
{
/// <summary>
/// Full detail record. Properties marked InCondensed are the ones shared with
/// ExecutionResultDetailCondensed.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute()]
public class ExecutionResultDetail : AbstractRepositoryRootObject
{
	#region Properties

	[Garvovex.Sense.ExtendedFramework.Attributes.InCondensed()]
	[System.Runtime.Serialization.DataMemberAttribute(Name="id")]
	public override System.Guid ID
	{
		get;
		set;
	}

	[System.Runtime.Serialization.DataMemberAttribute(Name="createdDate")]
	public override System.DateTime CreatedDate
	{
		get;
		set;
	}

	[System.Runtime.Serialization.DataMemberAttribute(Name="modifiedDate")]
	public override System.DateTime ModifiedDate
	{
		get;
		set;
	}

	[System.Runtime.Serialization.DataMemberAttribute(Name="modifiedByUserName")]
	public override System.String ModifiedByUserName
	{
		get;
		set;
	}

	[Garvovex.Sense.ExtendedFramework.Attributes.InCondensed()]
	[System.Runtime.Serialization.DataMemberAttribute(Name="detailsType")]
	public DetailsTypeEnum DetailsType
	{
		get;
		set;
	}

	[Garvovex.Sense.ExtendedFramework.Attributes.InCondensed()]
	[System.Runtime.Serialization.DataMemberAttribute(Name="message")]
	public string Message
	{
		get;
		set;
	}

	[Garvovex.Sense.ExtendedFramework.Attributes.InCondensed()]
	[System.Runtime.Serialization.DataMemberAttribute(Name="detailCreatedDate")]
	public System.DateTime DetailCreatedDate
	{
		get;
		set;
	}

	#endregion
	/// <summary>
	///  Initializes a new instance of the <see cref="ExecutionResultDetail"/> class. 
	/// </summary>
	public ExecutionResultDetail()
		: base()
	{
		this.ID = default(System.Guid);
		// Dates start at SQLMinValue rather than DateTime.MinValue, which keeps the defaults in
		// the same range as the other model dates.
		this.CreatedDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
		this.ModifiedDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
		this.ModifiedByUserName = "";
		this.Message = "";
		this.DetailCreatedDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
	}

	#region GetHashCode, ToString and Equals

	/// <summary>
	/// Override of the <see cref="System.Object.Equals(System.Object)"/> function for ExecutionResultDetail class. 
	/// </summary>
	/// <param name="obj"> Object to compare with this instance. </param>
	/// <returns> <c>true</c> if <paramref name="obj"/> is equal to this instance of ExecutionResultDetail, <c>false</c> otherwise. </returns>
	public override bool Equals(object obj)
	{
		var x = obj as ExecutionResultDetail;

		// CreatedDate, ModifiedDate and ModifiedByUserName are left out of the comparison here,
		// although GetDiff reports them. Two details can therefore be Equal and still produce a
		// non-empty diff.
		var a = x != null && base.Equals(x) &&
			DetailsType.Equals(x.DetailsType) &&
			(Message == null ? x.Message == null : Message.Equals(x.Message)) &&
			DetailCreatedDate.Equals(x.DetailCreatedDate);

		return a;
	}

	/// <summary>
	/// Override of the <see cref="System.Object.GetHashCode()"/> function for ExecutionResultDetail class. 
	/// </summary>
	/// <returns> A hash code of this instance. </returns>
	public override int GetHashCode()
	{
		// Only fields that Equals compares are hashed, so equal objects keep equal hash codes. Any
		// field added to Equals must also be added here.
		var a =	 base.GetHashCode() ^
						DetailsType.GetHashCode() * 397 ^
						(Message != null ? Message.GetHashCode() : 0) * 397 ^
						DetailCreatedDate.GetHashCode() * 397;
		return a;
	}

	#endregion

	#region Diff

	/// <summary>
	/// Entry point that starts from an empty diff and an empty path.
	/// </summary>
	public static ModelObjectDiff GetDiff(ExecutionResultDetail x1, ExecutionResultDetail x2)
	{
		return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
	}

	/// <summary>
	/// Generates a diff for ExecutionResultDetail class. 
	/// </summary>
	/// <param name="diff"> <see cref="ModelObjectDiff"/> object to fill with the results of the diff operation. </param>
	/// <param name="propertyNamePath"> Path to the current object being diffed in the chain of property declarations. </param>
	/// <param name="x1"> Old object to use for the diff operation. </param>
	/// <param name="x2"> New object to use for the diff operation. </param>
	/// <returns> <see cref="ModelObjectDiff"/> Object being generated with the differences that were discovered between <paramref name="x1"/> and <paramref name="x2"/>. </returns>
	internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ExecutionResultDetail x1, ExecutionResultDetail x2)
	{

		// Both arguments are dereferenced without checks, so neither may be null. Every property
		// is diffed, including the audit fields that Equals skips.
		if (!x1.ID.Equals(x2.ID))
			diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
		if (!x1.CreatedDate.Equals(x2.CreatedDate))
			diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));
		if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
			diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));
		// Handles null on either side: null matches only null, and Equals is never called on a
		// null string.
		if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
			diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
		if (!x1.DetailsType.Equals(x2.DetailsType))
			diff.Add(propertyNamePath + "DetailsType", new PropertyValues<Garvovex.Backend.SDK.Model.DetailsTypeEnum>(x1.DetailsType, x2.DetailsType));
		if (!(x1.Message == null ? x2.Message == null : x1.Message.Equals(x2.Message)))
			diff.Add(propertyNamePath + "Message", new PropertyValues<string>(x1.Message, x2.Message));
		if (!x1.DetailCreatedDate.Equals(x2.DetailCreatedDate))
			diff.Add(propertyNamePath + "DetailCreatedDate", new PropertyValues<System.DateTime>(x1.DetailCreatedDate, x2.DetailCreatedDate));

		return diff;
	}

#endregion

}
}
