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
  /// This class contains all the log verbosity settings for the Repository Service.
  /// </summary>
  [DataContract]
  public class RepositoryServiceSettingsLogVerbosity : AbstractRepositoryObject
  {
    /// <summary>
    /// Gets or sets the Id of the log verbosity.
    /// </summary>
    [InCondensed]
    [DataMember(Name = "id", EmitDefaultValue = true, IsRequired = false)]
    public override Guid ID
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the created date of the log verbosity.
    /// </summary>
    [DataMember(Name = "createdDate", EmitDefaultValue = true, IsRequired = false)]
    public override DateTime CreatedDate
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the modified date of the log verbosity.
    /// </summary>
    [DataMember(Name = "modifiedDate", EmitDefaultValue = true, IsRequired = false)]
    public override DateTime ModifiedDate
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the modifiedByUserName of the log verbosity.
    /// </summary>
    [DataMember(Name = "modifiedByUserName", EmitDefaultValue = true, IsRequired = false)]
    public override string ModifiedByUserName
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LogVerbosityAuditActivity of the log verbosity.
    /// </summary>
    [DataMember(Name = "logVerbosityAuditActivity", EmitDefaultValue = true, IsRequired = false)]
    public AuditActivityLogVerbosityEnum LogVerbosityAuditActivity
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LogVerbosityAuditSecurity of the log verbosity.
    /// </summary>
    [DataMember(Name = "logVerbosityAuditSecurity", EmitDefaultValue = true, IsRequired = false)]
    public AuditActivityLogVerbosityEnum LogVerbosityAuditSecurity
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LogVerbosityService of the log verbosity.
    /// </summary>
    [DataMember(Name = "logVerbosityService", EmitDefaultValue = true, IsRequired = false)]
    public ServiceLogVerbosityEnum LogVerbosityService
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LogVerbosityApplication of the log verbosity.
    /// </summary>
    [DataMember(Name = "logVerbosityApplication", EmitDefaultValue = true, IsRequired = false)]
    public ServiceLogVerbosityEnum LogVerbosityApplication
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LogVerbosityAudit of the log verbosity.
    /// </summary>
    [DataMember(Name = "logVerbosityAudit", EmitDefaultValue = true, IsRequired = false)]
    public ServiceLogVerbosityEnum LogVerbosityAudit
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LogVerbosityLicense of the log verbosity.
    /// </summary>
    [DataMember(Name = "logVerbosityLicense", EmitDefaultValue = true, IsRequired = false)]
    public LogVerbosityLicenseEnum LogVerbosityLicense
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LogVerbosityManagementConsole of the log verbosity.
    /// </summary>
    [DataMember(Name = "logVerbosityManagementConsole", EmitDefaultValue = true, IsRequired = false)]
    public ServiceLogVerbosityEnum LogVerbosityManagementConsole
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LogVerbosityPerformance of the log verbosity.
    /// </summary>
    [DataMember(Name = "logVerbosityPerformance", EmitDefaultValue = true, IsRequired = false)]
    public ServiceLogVerbosityEnum LogVerbosityPerformance
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LogVerbositySecurity of the log verbosity.
    /// </summary>
    [DataMember(Name = "logVerbositySecurity", EmitDefaultValue = true, IsRequired = false)]
    public ServiceLogVerbosityEnum LogVerbositySecurity
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LogVerbositySynchronization of the log verbosity.
    /// </summary>
    [DataMember(Name = "logVerbositySynchronization", EmitDefaultValue = true, IsRequired = false)]
    public ServiceLogVerbosityEnum LogVerbositySynchronization
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LogVerbositySystem of the log verbosity.
    /// </summary>
    [DataMember(Name = "logVerbositySystem", EmitDefaultValue = true, IsRequired = false)]
    public ServiceLogVerbosityEnum LogVerbositySystem
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LogVerbosityUserManagement of the log verbosity.
    /// </summary>
    [DataMember(Name = "logVerbosityUserManagement", EmitDefaultValue = true, IsRequired = false)]
    public ServiceLogVerbosityEnum LogVerbosityUserManagement
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LogVerbosityRuleAudit of the log verbosity.
    /// </summary>
    [DataMember(Name = "logVerbosityRuleAudit", EmitDefaultValue = true, IsRequired = false)]
    public ServiceLogVerbosityEnum LogVerbosityRuleAudit
    {
      get;
      set;
    }

    /// <summary>
    /// Creates a new RepositoryServiceSettingsLogVerbosity object.
    /// </summary>
    public RepositoryServiceSettingsLogVerbosity()
    {
      // The defaults are an all-zero ID, SQL minimum dates, and an empty modifier name.
      this.ID = new Guid();
      this.CreatedDate = DateTimeUtilities.SQLMinValue;
      this.ModifiedDate = DateTimeUtilities.SQLMinValue;
      this.ModifiedByUserName = "";
      // The two audit-activity fields default to Basic, the license field uses its own enum's
      // Info, and every service-level field defaults to Info.
      this.LogVerbosityAuditActivity = AuditActivityLogVerbosityEnum.Basic;
      this.LogVerbosityAuditSecurity = AuditActivityLogVerbosityEnum.Basic;
      this.LogVerbosityService = ServiceLogVerbosityEnum.Info;
      this.LogVerbosityApplication = ServiceLogVerbosityEnum.Info;
      this.LogVerbosityAudit = ServiceLogVerbosityEnum.Info;
      this.LogVerbosityLicense = LogVerbosityLicenseEnum.Info;
      this.LogVerbosityManagementConsole = ServiceLogVerbosityEnum.Info;
      this.LogVerbosityPerformance = ServiceLogVerbosityEnum.Info;
      this.LogVerbositySecurity = ServiceLogVerbosityEnum.Info;
      this.LogVerbositySynchronization = ServiceLogVerbosityEnum.Info;
      this.LogVerbositySystem = ServiceLogVerbosityEnum.Info;
      this.LogVerbosityUserManagement = ServiceLogVerbosityEnum.Info;
      this.LogVerbosityRuleAudit = ServiceLogVerbosityEnum.Info;
    }

    /// <seealso cref="Object.Equals(object)"/>
    public override bool Equals(object obj)
    {
      // A null argument or an object of another type gives false.
      RepositoryServiceSettingsLogVerbosity other = obj as RepositoryServiceSettingsLogVerbosity;
      // After base equality, all thirteen verbosity fields are compared. Each enum is boxed for
      // Equals, which compares both type and underlying value.
      return other != null &&
        (base.Equals(other) &&
        (this.LogVerbosityAuditActivity.Equals(other.LogVerbosityAuditActivity) &&
        this.LogVerbosityAuditSecurity.Equals(other.LogVerbosityAuditSecurity) &&
        this.LogVerbosityService.Equals(other.LogVerbosityService) &&
        this.LogVerbosityApplication.Equals(other.LogVerbosityApplication) &&
        this.LogVerbosityAudit.Equals(other.LogVerbosityAudit) &&
        this.LogVerbosityLicense.Equals(other.LogVerbosityLicense) &&
        this.LogVerbosityManagementConsole.Equals(other.LogVerbosityManagementConsole) &&
        this.LogVerbosityPerformance.Equals(other.LogVerbosityPerformance) &&
        this.LogVerbositySecurity.Equals(other.LogVerbositySecurity) &&
        this.LogVerbositySynchronization.Equals(other.LogVerbositySynchronization) &&
        this.LogVerbositySystem.Equals(other.LogVerbositySystem) &&
        this.LogVerbosityUserManagement.Equals(other.LogVerbosityUserManagement) &&
        this.LogVerbosityRuleAudit.Equals(other.LogVerbosityRuleAudit)));
    }

    /// <seealso cref="Object.GetHashCode"/>
    public override int GetHashCode()
    {
      // All thirteen fields share the multiplier 397. XOR cancels equal terms, so any two fields
      // holding the same value drop out of the hash together. For example, when every service
      // field is Info, those terms pair off and only an odd count of them remains.
      return base.GetHashCode() ^
        this.LogVerbosityAuditActivity.GetHashCode() * 397 ^
        this.LogVerbosityAuditSecurity.GetHashCode() * 397 ^
        this.LogVerbosityService.GetHashCode() * 397 ^
        this.LogVerbosityApplication.GetHashCode() * 397 ^
        this.LogVerbosityAudit.GetHashCode() * 397 ^
        this.LogVerbosityLicense.GetHashCode() * 397 ^
        this.LogVerbosityManagementConsole.GetHashCode() * 397 ^
        this.LogVerbosityPerformance.GetHashCode() * 397 ^
        this.LogVerbositySecurity.GetHashCode() * 397 ^
        this.LogVerbositySynchronization.GetHashCode() * 397 ^
        this.LogVerbositySystem.GetHashCode() * 397 ^
        this.LogVerbosityUserManagement.GetHashCode() * 397 ^
        this.LogVerbosityRuleAudit.GetHashCode() * 397;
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
    public static ModelObjectDiff GetDiff(RepositoryServiceSettingsLogVerbosity x1, RepositoryServiceSettingsLogVerbosity x2)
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
    internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, RepositoryServiceSettingsLogVerbosity x1, RepositoryServiceSettingsLogVerbosity x2)
    {
      // Null arguments throw. Entries are added in declaration order, one for each field that
      // differs, keyed by path plus property name.
      if (!x1.ID.Equals(x2.ID))
        diff.Add((propertyNamePath + "ID"), new PropertyValues<Guid>(x1.ID, x2.ID));
      if (!x1.CreatedDate.Equals(x2.CreatedDate))
        diff.Add((propertyNamePath + "CreatedDate"), new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
      if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
        diff.Add((propertyNamePath + "ModifiedDate"), new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
      if (!((object)x1.ModifiedByUserName == null ? (object)x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
        diff.Add((propertyNamePath + "ModifiedByUserName"), new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
      if (!x1.LogVerbosityAuditActivity.Equals(x2.LogVerbosityAuditActivity))
        diff.Add((propertyNamePath + "LogVerbosityAuditActivity"), new PropertyValues<AuditActivityLogVerbosityEnum>(x1.LogVerbosityAuditActivity, x2.LogVerbosityAuditActivity));
      if (!x1.LogVerbosityAuditSecurity.Equals(x2.LogVerbosityAuditSecurity))
        diff.Add((propertyNamePath + "LogVerbosityAuditSecurity"), new PropertyValues<AuditActivityLogVerbosityEnum>(x1.LogVerbosityAuditSecurity, x2.LogVerbosityAuditSecurity));
      if (!x1.LogVerbosityService.Equals(x2.LogVerbosityService))
        diff.Add((propertyNamePath + "LogVerbosityService"), new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityService, x2.LogVerbosityService));
      if (!x1.LogVerbosityApplication.Equals(x2.LogVerbosityApplication))
        diff.Add((propertyNamePath + "LogVerbosityApplication"), new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityApplication, x2.LogVerbosityApplication));
      if (!x1.LogVerbosityAudit.Equals(x2.LogVerbosityAudit))
        diff.Add((propertyNamePath + "LogVerbosityAudit"), new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityAudit, x2.LogVerbosityAudit));
      if (!x1.LogVerbosityLicense.Equals(x2.LogVerbosityLicense))
        diff.Add((propertyNamePath + "LogVerbosityLicense"), new PropertyValues<LogVerbosityLicenseEnum>(x1.LogVerbosityLicense, x2.LogVerbosityLicense));
      if (!x1.LogVerbosityManagementConsole.Equals(x2.LogVerbosityManagementConsole))
        diff.Add((propertyNamePath + "LogVerbosityManagementConsole"), new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityManagementConsole, x2.LogVerbosityManagementConsole));
      if (!x1.LogVerbosityPerformance.Equals(x2.LogVerbosityPerformance))
        diff.Add((propertyNamePath + "LogVerbosityPerformance"), new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityPerformance, x2.LogVerbosityPerformance));
      if (!x1.LogVerbositySecurity.Equals(x2.LogVerbositySecurity))
        diff.Add((propertyNamePath + "LogVerbositySecurity"), new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbositySecurity, x2.LogVerbositySecurity));
      if (!x1.LogVerbositySynchronization.Equals(x2.LogVerbositySynchronization))
        diff.Add((propertyNamePath + "LogVerbositySynchronization"), new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbositySynchronization, x2.LogVerbositySynchronization));
      if (!x1.LogVerbositySystem.Equals(x2.LogVerbositySystem))
        diff.Add((propertyNamePath + "LogVerbositySystem"), new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbositySystem, x2.LogVerbositySystem));
      if (!x1.LogVerbosityUserManagement.Equals(x2.LogVerbosityUserManagement))
        diff.Add((propertyNamePath + "LogVerbosityUserManagement"), new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityUserManagement, x2.LogVerbosityUserManagement));
      // The rule-audit entry uses the same ServiceLogVerbosityEnum value type as the entry before
      // it, so the recorded values match the field's declared type.
      if (!x1.LogVerbosityRuleAudit.Equals(x2.LogVerbosityRuleAudit))
        diff.Add((propertyNamePath + "LogVerbosityRuleAudit"), new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityRuleAudit, x2.LogVerbosityRuleAudit));
      return diff;
    }
  }
}
