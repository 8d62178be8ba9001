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
/// Condensed detail with the InCondensed subset of ExecutionResultDetail's properties. It has no
/// audit dates or user name.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute()]
public class ExecutionResultDetailCondensed : AbstractCondensedRepositoryRootObject
{
	#region Properties

	[System.Runtime.Serialization.DataMemberAttribute(Name="id")]
	public override System.Guid ID
	{
		get;
		set;
	}

	[System.Runtime.Serialization.DataMemberAttribute(Name="detailsType")]
	public DetailsTypeEnum DetailsType
	{
		get;
		set;
	}

	[System.Runtime.Serialization.DataMemberAttribute(Name="message")]
	public string Message
	{
		get;
		set;
	}

	[System.Runtime.Serialization.DataMemberAttribute(Name="detailCreatedDate")]
	public System.DateTime DetailCreatedDate
	{
		get;
		set;
	}

	#endregion
	/// <summary>
	///  Initializes a new instance of the <see cref="ExecutionResultDetailCondensed"/> class. 
	/// </summary>
	public ExecutionResultDetailCondensed()
		: base()
	{
		this.ID = default(System.Guid);
		// DetailsType is not set here, so it keeps the default enum value, 0.
		this.Message = "";
		this.DetailCreatedDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
	}

	#region GetHashCode, ToString and Equals

	/// <summary>
	/// Override of the <see cref="System.Object.Equals(System.Object)"/> function for ExecutionResultDetailCondensed class. 
	/// </summary>
	/// <param name="obj"> Object to compare with this instance. </param>
	/// <returns> <c>true</c> if <paramref name="obj"/> is equal to this instance of ExecutionResultDetailCondensed, <c>false</c> otherwise. </returns>
	public override bool Equals(object obj)
	{
		var x = obj as ExecutionResultDetailCondensed;

		// The same field set as ExecutionResultDetail.Equals, so a detail and its condensed form
		// compare alike on these fields.
		var a = x != null && base.Equals(x) &&
			DetailsType.Equals(x.DetailsType) &&
			(Message == null ? x.Message == null : Message.Equals(x.Message)) &&
			DetailCreatedDate.Equals(x.DetailCreatedDate);

		return a;
	}

	/// <summary>
	/// Override of the <see cref="System.Object.GetHashCode()"/> function for ExecutionResultDetailCondensed class. 
	/// </summary>
	/// <returns> A hash code of this instance. </returns>
	public override int GetHashCode()
	{
		// Hashes exactly the fields that Equals compares, which keeps equal objects with equal
		// hashes.
		var a =	 base.GetHashCode() ^
						DetailsType.GetHashCode() * 397 ^
						(Message != null ? Message.GetHashCode() : 0) * 397 ^
						DetailCreatedDate.GetHashCode() * 397;
		return a;
	}

	#endregion

	#region Diff

	public static ModelObjectDiff GetDiff(ExecutionResultDetailCondensed x1, ExecutionResultDetailCondensed x2)
	{
		return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
	}

	/// <summary>
	/// Generates a diff for ExecutionResultDetailCondensed class. 
	/// </summary>
	/// <param name="diff"> <see cref="ModelObjectDiff"/> object to fill with the results of the diff operation. </param>
	/// <param name="propertyNamePath"> Path to the current object being diffed in the chain of property declarations. </param>
	/// <param name="x1"> Old object to use for the diff operation. </param>
	/// <param name="x2"> New object to use for the diff operation. </param>
	/// <returns> <see cref="ModelObjectDiff"/> Object being generated with the differences that were discovered between <paramref name="x1"/> and <paramref name="x2"/>. </returns>
	internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ExecutionResultDetailCondensed x1, ExecutionResultDetailCondensed x2)
	{

		// Both arguments must be non-null. ID is diffed here even though Equals leaves it to
		// base.Equals.
		if (!x1.ID.Equals(x2.ID))
			diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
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
