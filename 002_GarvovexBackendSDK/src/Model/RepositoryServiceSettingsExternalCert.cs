using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Backend.SDK.Model.Common;

#pragma warning disable 0617, 0612

namespace Garvovex.Backend.SDK.Model
{
  /// <summary>
  /// This class contains all the external certificate settings for the Repository Service.
  /// </summary>
  [DataContract]
  public class RepositoryServiceSettingsExternalCert : AbstractRepositoryObject
  {
    /// <summary>
    /// Gets or sets the Id of the settings object.
    /// </summary>
    [InCondensed]
    [DataMember(Name = "id", EmitDefaultValue = true, IsRequired = false)]
    public override Guid ID
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the created date of the settings object.
    /// </summary>
    [DataMember(Name = "createdDate", EmitDefaultValue = true, IsRequired = false)]
    public override DateTime CreatedDate
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the modified date of the settings object.
    /// </summary>
    [DataMember(Name = "modifiedDate", EmitDefaultValue = true, IsRequired = false)]
    public override DateTime ModifiedDate
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the modifiedByUserName of the settings object.
    /// </summary>
    [DataMember(Name = "modifiedByUserName", EmitDefaultValue = true, IsRequired = false)]
    public override string ModifiedByUserName
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the certificate name.
    /// </summary>
    [DataMember(Name = "name", EmitDefaultValue = true, IsRequired = false)]
    public string Name
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the thumbprint of the certificate.
    /// </summary>
    [DataMember(Name = "thumbPrint", EmitDefaultValue = true, IsRequired = false)]
    public string ThumbPrint
    {
      get;
      set;
    }

    /// <summary>
    /// Creates a new RepositoryServiceSettingsExternalCert object.
    /// </summary>
    public RepositoryServiceSettingsExternalCert()
    {
      // The defaults are an all-zero ID, SQL minimum dates, and empty strings rather than null for
      // the certificate name and thumbprint.
      this.ID = new Guid();
      this.CreatedDate = DateTimeUtilities.SQLMinValue;
      this.ModifiedDate = DateTimeUtilities.SQLMinValue;
      this.ModifiedByUserName = "";
      this.Name = "";
      this.ThumbPrint = "";
    }

    /// <seealso cref="Object.Equals(object)"/>
    public override bool Equals(object obj)
    {
      // A null argument or an object of another type gives false.
      RepositoryServiceSettingsExternalCert other = obj as RepositoryServiceSettingsExternalCert;
      // Name and thumbprint use ordinal, case-sensitive string equality, so thumbprints that
      // differ only in letter case compare unequal. Two nulls compare equal.
      return other != null &&
        (base.Equals(other) &&
        (this.Name == null ? other.Name == null : this.Name.Equals(other.Name)) &&
        (this.ThumbPrint == null ? other.ThumbPrint == null : this.ThumbPrint.Equals(other.ThumbPrint)));
    }

    /// <seealso cref="Object.GetHashCode"/>
    public override int GetHashCode()
    {
      // A null string contributes 0. Because both strings share the multiplier 397, swapping the
      // name and thumbprint values leaves the hash unchanged.
      return base.GetHashCode() ^
        (this.Name == null ? 0 : this.Name.GetHashCode()) * 397 ^
        (this.ThumbPrint == null ? 0 : this.ThumbPrint.GetHashCode()) * 397;
    }

    /// <summary>
    /// This method is used to get the difference between two objects.
    /// </summary>
    /// <param name="x1">
    /// The first object for comparison.
    /// </param>
    /// <param name="x2">
    /// The second object for comparison.
    /// </param>
    /// <returns>
    /// A ModelObjectDiff containing the difference between the two model objects.
    /// </returns>
    public static ModelObjectDiff GetDiff(RepositoryServiceSettingsExternalCert x1, RepositoryServiceSettingsExternalCert x2)
    {
      // This starts a fresh diff with an empty path.
      return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
    }

    /// <summary>
    /// This method is used internally to get a diff between two objects.
    /// </summary>
    /// <param name="diff">ModelObjectDiff that will contain all properties that are different in the objects being compared.</param>
    /// <param name="propertyNamePath">The path to the property that is currently being compared.</param>
    /// <param name="x1">The first object for comparison.</param>
    /// <param name="x2">The second object for comparison.</param>
    /// <returns>The ModelObjectDiff object containing all properties that are different in the objects being compared.</returns>
    internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, RepositoryServiceSettingsExternalCert x1, RepositoryServiceSettingsExternalCert x2)
    {
      // Null arguments throw. Each string field is compared null-safely, and a null against an
      // empty string is reported as a change.
      if (!x1.ID.Equals(x2.ID))
        diff.Add((propertyNamePath + "ID"), new PropertyValues<Guid>(x1.ID, x2.ID));
      if (!x1.CreatedDate.Equals(x2.CreatedDate))
        diff.Add((propertyNamePath + "CreatedDate"), new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
      if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
        diff.Add((propertyNamePath + "ModifiedDate"), new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
      if (!((object)x1.ModifiedByUserName == null ? (object)x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
        diff.Add((propertyNamePath + "ModifiedByUserName"), new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
      if (!((object)x1.Name == null ? (object)x2.Name == null : x1.Name.Equals(x2.Name)))
        diff.Add((propertyNamePath + "Name"), new PropertyValues<string>(x1.Name, x2.Name));
      if (!((object)x1.ThumbPrint == null ? (object)x2.ThumbPrint == null : x1.ThumbPrint.Equals(x2.ThumbPrint)))
        diff.Add((propertyNamePath + "ThumbPrint"), new PropertyValues<string>(x1.ThumbPrint, x2.ThumbPrint));
      return diff;
    }
  }
}
