using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Backend.SDK.Model.Common;

#pragma warning disable 0617, 0612

namespace Garvovex.Backend.SDK.Model
{
  /// <summary>
  /// This class contains the condensed log verbosity settings for the Repository Service.
  /// </summary>
  [DataContract]
  public class RepositoryServiceSettingsLogVerbosityCondensed : AbstractCondensedRepositoryObject
  {
    /// <summary>
    /// Gets or sets the Id of the log verbosity.
    /// </summary>
    [DataMember(Name = "id", EmitDefaultValue = true, IsRequired = false)]
    public override Guid ID
    {
      get;
      set;
    }

    /// <summary>
    /// Creates a new RepositoryServiceSettingsLogVerbosityCondensed object.
    /// </summary>
    public RepositoryServiceSettingsLogVerbosityCondensed()
    {
      // The condensed form carries only the ID and defaults it to the all-zero Guid.
      this.ID = new Guid();
    }

    /// <seealso cref="Object.Equals(object)"/>
    public override bool Equals(object obj)
    {
      // A null argument or an object of another type gives false. The rest is decided by the base
      // class.
      RepositoryServiceSettingsLogVerbosityCondensed other = obj as RepositoryServiceSettingsLogVerbosityCondensed;
      return other != null && (base.Equals(other));
    }

    /// <seealso cref="Object.GetHashCode"/>
    public override int GetHashCode()
    {
      // This delegates to the base class, so the hash matches the base-only equality.
      return base.GetHashCode();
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
    public static ModelObjectDiff GetDiff(RepositoryServiceSettingsLogVerbosityCondensed x1, RepositoryServiceSettingsLogVerbosityCondensed x2)
    {
      // This starts a fresh diff with an empty path, so the only possible key is "ID".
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
    internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, RepositoryServiceSettingsLogVerbosityCondensed x1, RepositoryServiceSettingsLogVerbosityCondensed x2)
    {
      // Null arguments throw. At most one entry is added, and only when the IDs differ.
      if (!x1.ID.Equals(x2.ID))
        diff.Add((propertyNamePath + "ID"), new PropertyValues<Guid>(x1.ID, x2.ID));
      return diff;
    }
  }
}
