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
  /// This class contains all the cleaning agent settings for the Repository Service.
  /// </summary>
  [DataContract]
  public class RepositoryServiceSettingsCleaningAgent : AbstractRepositoryObject
  {
    /// <summary>
    /// Gets or sets the Id of the cleaning agent.
    /// </summary>
    [InCondensed]
    [DataMember(Name = "id", EmitDefaultValue = true, IsRequired = false)]
    public override Guid ID
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the created date of the cleaning agent.
    /// </summary>
    [DataMember(Name = "createdDate", EmitDefaultValue = true, IsRequired = false)]
    public override DateTime CreatedDate
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the modified date of the cleaning agent.
    /// </summary>
    [DataMember(Name = "modifiedDate", EmitDefaultValue = true, IsRequired = false)]
    public override DateTime ModifiedDate
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the modifiedByUserName of the cleaning agent.
    /// </summary>
    [DataMember(Name = "modifiedByUserName", EmitDefaultValue = true, IsRequired = false)]
    public override string ModifiedByUserName
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the cleaning interval of the cleaning agent.
    /// </summary>
    [DataMember(Name = "cleaningInterval", EmitDefaultValue = true, IsRequired = false)]
    public int CleaningInterval
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the database cleaning threshold of the cleaning agent.
    /// </summary>
    [DataMember(Name = "databaseCleaningThreshold", EmitDefaultValue = true, IsRequired = false)]
    public int DatabaseCleaningThreshold
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the in-memory cleaning threshold of the cleaning agent.
    /// </summary>
    [DataMember(Name = "inMemoryCleaningThreshold", EmitDefaultValue = true, IsRequired = false)]
    public int InMemoryCleaningThreshold
    {
      get;
      set;
    }

    /// <summary>
    /// Creates a new RepositoryServiceSettingsCleaningAgent object.
    /// </summary>
    public RepositoryServiceSettingsCleaningAgent()
    {
      // The constructor fixes the defaults a new record carries: an all-zero Guid for the ID, the
      // SQL minimum date for both timestamps, and an empty modifier name.
      this.ID = new Guid();
      this.CreatedDate = DateTimeUtilities.SQLMinValue;
      this.ModifiedDate = DateTimeUtilities.SQLMinValue;
      this.ModifiedByUserName = "";
      // These are the defaults when nothing else is set, and they are also what deserialization
      // leaves in place if a member is absent from the payload and the constructor has run.
      this.CleaningInterval = 1440;
      this.DatabaseCleaningThreshold = 7;
      this.InMemoryCleaningThreshold = 120;
    }

    /// <seealso cref="Object.Equals(object)"/>
    public override bool Equals(object obj)
    {
      // A null argument or an object of another type fails the cast and gives false. A subclass
      // instance passes the cast, so equality may not be symmetric across types.
      RepositoryServiceSettingsCleaningAgent other = obj as RepositoryServiceSettingsCleaningAgent;
      // Base equality is checked first and covers the shared repository fields. Only after it
      // passes are the three numeric settings compared.
      return other != null &&
        (base.Equals(other) &&
        (this.CleaningInterval.Equals(other.CleaningInterval) &&
        this.DatabaseCleaningThreshold.Equals(other.DatabaseCleaningThreshold) &&
        this.InMemoryCleaningThreshold.Equals(other.InMemoryCleaningThreshold)));
    }

    /// <seealso cref="Object.GetHashCode"/>
    public override int GetHashCode()
    {
      // Each field hash is multiplied by 397 before the XOR, but every field uses the same
      // multiplier. Swapping values between two fields therefore gives the same hash; for example,
      // interval 7 with threshold 1440 hashes like 1440 with 7.
      return base.GetHashCode() ^
        this.CleaningInterval.GetHashCode() * 397 ^
        this.DatabaseCleaningThreshold.GetHashCode() * 397 ^
        this.InMemoryCleaningThreshold.GetHashCode() * 397;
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
    public static ModelObjectDiff GetDiff(RepositoryServiceSettingsCleaningAgent x1, RepositoryServiceSettingsCleaningAgent x2)
    {
      // This starts a fresh diff with an empty path, so the recorded keys are bare property names
      // such as "CleaningInterval".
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
    internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, RepositoryServiceSettingsCleaningAgent x1, RepositoryServiceSettingsCleaningAgent x2)
    {
      // Both arguments are dereferenced without a check, so a null x1 or x2 throws. Each differing
      // field adds one entry keyed by path plus name, holding the old and new values in x1, x2
      // order.
      if (!x1.ID.Equals(x2.ID))
        diff.Add((propertyNamePath + "ID"), new PropertyValues<Guid>(x1.ID, x2.ID));
      if (!x1.CreatedDate.Equals(x2.CreatedDate))
        diff.Add((propertyNamePath + "CreatedDate"), new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
      if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
        diff.Add((propertyNamePath + "ModifiedDate"), new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
      // A null-safe string comparison: two nulls count as equal, and a null against an empty
      // string counts as different.
      if (!((object)x1.ModifiedByUserName == null ? (object)x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
        diff.Add((propertyNamePath + "ModifiedByUserName"), new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
      if (!x1.CleaningInterval.Equals(x2.CleaningInterval))
        diff.Add((propertyNamePath + "CleaningInterval"), new PropertyValues<int>(x1.CleaningInterval, x2.CleaningInterval));
      if (!x1.DatabaseCleaningThreshold.Equals(x2.DatabaseCleaningThreshold))
        diff.Add((propertyNamePath + "DatabaseCleaningThreshold"), new PropertyValues<int>(x1.DatabaseCleaningThreshold, x2.DatabaseCleaningThreshold));
      if (!x1.InMemoryCleaningThreshold.Equals(x2.InMemoryCleaningThreshold))
        diff.Add((propertyNamePath + "InMemoryCleaningThreshold"), new PropertyValues<int>(x1.InMemoryCleaningThreshold, x2.InMemoryCleaningThreshold));
      return diff;
    }
  }
}
