/*
 * Defines data-contract models for server node configurations, node roles and service clusters,
 * each in a full form and a condensed form with fewer fields. Every class overrides Equals and
 * GetHashCode over its own fields and offers a pair of GetDiff methods. The public GetDiff starts
 * a fresh ModelObjectDiff with an empty key prefix, and the internal one appends entries to a diff
 * it is given under a dotted prefix. That lets ServiceCluster, ServiceClusterSettings and
 * ServiceClusterSettingsDbCredentials chain their diffs into one result, with keys such as
 * "Settings.DatabaseCredentials.Password". Where a nested object is null on only one side, an
 * "IsNull" pair is recorded instead of descending into it.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// A node entry with identity, name, host and temporary path, plus a reference to a full
	/// ServiceCluster. The other condensed classes here hold only an ID and one scalar field.
	/// </summary>
	[DataContract]
	public class ServerNodeConfigurationCondensed : AbstractCondensedRepositoryRootObject
	{
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }

		[DataMember(Name = "name")]
		public string Name { get; set; }

		[DataMember(Name = "hostName")]
		public string HostName { get; set; }

		/// <summary>
		/// The wire key is all lowercase, unlike the camelCase keys around it. Serialized data is
		/// matched on this Name, so changing the Name breaks existing payloads, while renaming the
		/// property does not.
		/// </summary>
		[DataMember(Name = "temporaryfilepath")]
		public string Temporaryfilepath { get; set; }

		/// <summary>
		/// The constructor does not set this property, so it stays null until assigned. Equals,
		/// GetHashCode and GetDiff each handle a null cluster.
		/// </summary>
		[DataMember(Name = "serviceCluster")]
		public ServiceCluster ServiceCluster { get; set; }

		/// <summary>
		/// DataContractSerializer does not run constructors, so deserialized instances skip these
		/// "" defaults. Any member absent from the payload stays null, which is why the comparisons
		/// below are null-safe.
		/// </summary>
		public ServerNodeConfigurationCondensed()
		{
			ID = default(Guid);
			Name = "";
			HostName = "";
			Temporaryfilepath = "";
		}

		/// <summary>
		/// String fields are compared ordinally and case-sensitively, so "Node1" and "node1"
		/// differ, while two nulls count as equal. The cluster is compared by ID only, so two nodes
		/// pointing at clusters with the same ID but different names are equal here.
		/// </summary>
		public override bool Equals(object obj)
		{
			ServerNodeConfigurationCondensed that = obj as ServerNodeConfigurationCondensed;
			return that != null &&
				 base.Equals(that) &&
				 (this.Name == null ? that.Name == null : this.Name.Equals(that.Name)) &&
				 (this.HostName == null ? that.HostName == null : this.HostName.Equals(that.HostName)) &&
				 (this.Temporaryfilepath == null ? that.Temporaryfilepath == null : this.Temporaryfilepath.Equals(that.Temporaryfilepath)) &&
				 (this.ServiceCluster == null ? that.ServiceCluster == null : that.ServiceCluster != null && this.ServiceCluster.ID.Equals(that.ServiceCluster.ID));
		}

		/// <summary>
		/// Because * binds tighter than ^, each field hash is multiplied by 397 before it is XORed
		/// into the chain, and a null field adds 0. Hashing the cluster by its ID keeps this
		/// consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode() ^
				(this.Name != null ? this.Name.GetHashCode() : 0) * 397 ^
				(this.HostName != null ? this.HostName.GetHashCode() : 0) * 397 ^
				(this.Temporaryfilepath != null ? this.Temporaryfilepath.GetHashCode() : 0) * 397 ^
				(this.ServiceCluster != null ? this.ServiceCluster.ID.GetHashCode() : 0) * 397;
		}

		/// <summary>
		/// Both arguments must be non-null, because x1.ID is read without a check. With the empty
		/// prefix, keys come out bare, such as "HostName".
		/// </summary>
		public static ModelObjectDiff GetDiff(ServerNodeConfigurationCondensed x1, ServerNodeConfigurationCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// The prefix is concatenated directly, so a non-empty propertyNamePath must end with ".";
		/// for example, "Node." gives "Node.HostName". Each differing field adds one entry holding
		/// x1's value first and x2's value second.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ServerNodeConfigurationCondensed x1, ServerNodeConfigurationCondensed x2)
		{
			if (!x1.ID.Equals(x2.ID))
			{
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			}
			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
			{
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
			}
			if (!(x1.HostName == null ? x2.HostName == null : x1.HostName.Equals(x2.HostName)))
			{
				diff.Add(propertyNamePath + "HostName", new PropertyValues<string>(x1.HostName, x2.HostName));
			}
			if (!(x1.Temporaryfilepath == null ? x2.Temporaryfilepath == null : x1.Temporaryfilepath.Equals(x2.Temporaryfilepath)))
			{
				diff.Add(propertyNamePath + "Temporaryfilepath", new PropertyValues<string>(x1.Temporaryfilepath, x2.Temporaryfilepath));
			}
			// When exactly one side has a cluster, a flag pair is recorded; x1 with a cluster and
			// x2 without gives (false, true) under "ServiceCluster.IsNull". When both are null,
			// nothing is added. When both are present, only the IDs are compared, and the
			// cluster's other fields are never diffed from here.
			if ((x1.ServiceCluster != null && x2.ServiceCluster == null) || (x1.ServiceCluster == null && x2.ServiceCluster != null))
			{
				diff.Add(propertyNamePath + "ServiceCluster.IsNull", new PropertyValues<bool>((x1.ServiceCluster == null), (x2.ServiceCluster == null)));
			}
			else if (x1.ServiceCluster != null && x2.ServiceCluster != null && !x1.ServiceCluster.ID.Equals(x2.ServiceCluster.ID))
			{
				diff.Add(propertyNamePath + "ServiceCluster.ID", new PropertyValues<Guid>(x1.ServiceCluster.ID, x2.ServiceCluster.ID));
			}
			return diff;
		}
	}

	/// <summary>
	/// A full role record with audit fields. The two properties marked InCondensed, ID and
	/// Definition, are the same two that ServerNodeConfigurationRoleCondensed carries.
	/// </summary>
	[DataContract]
	public class ServerNodeConfigurationRole : AbstractRepositoryObject
	{
		[DataMember(Name = "id")]
		[InCondensed]
		public override Guid ID { get; set; }

		[DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }

		[DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }

		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

		[DataMember(Name = "definition")]
		[InCondensed]
		public DefinitionEnum Definition { get; set; }

		/// <summary>
		/// Definition is not set, so it keeps the enum default: the member with underlying value 0,
		/// or a bare 0 if no member has that value.
		/// </summary>
		public ServerNodeConfigurationRole()
		{
			ID = default(Guid);
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
		}

		/// <summary>
		/// Beyond base.Equals, only Definition is compared here. Whether the audit fields affect
		/// equality depends on base.Equals, whereas GetDiff reports each of them explicitly.
		/// </summary>
		public override bool Equals(object obj)
		{
			ServerNodeConfigurationRole that = obj as ServerNodeConfigurationRole;
			return that != null &&
				 base.Equals(that) &&
				 this.Definition.Equals(that.Definition);
		}

		/// <summary>
		/// For example, if Definition hashes to 2, it contributes 2 * 397 = 794, which is XORed
		/// into the base hash.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode() ^
				this.Definition.GetHashCode() * 397;
		}

		public static ModelObjectDiff GetDiff(ServerNodeConfigurationRole x1, ServerNodeConfigurationRole x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Unlike Equals, this compares the audit fields directly. Two copies of a role that differ
		/// only in ModifiedDate therefore yield a single "ModifiedDate" entry.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ServerNodeConfigurationRole x1, ServerNodeConfigurationRole x2)
		{
			if (!x1.ID.Equals(x2.ID))
			{
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			}
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
			{
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
			}
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
			{
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			}
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
			{
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			}
			if (!x1.Definition.Equals(x2.Definition))
			{
				diff.Add(propertyNamePath + "Definition", new PropertyValues<DefinitionEnum>(x1.Definition, x2.Definition));
			}
			return diff;
		}
	}

	/// <summary>
	/// Has only ID and Definition and no audit fields, so its diff holds at most two entries.
	/// </summary>
	[DataContract]
	public class ServerNodeConfigurationRoleCondensed : AbstractCondensedRepositoryObject
	{
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }

		[DataMember(Name = "definition")]
		public DefinitionEnum Definition { get; set; }

		/// <summary>
		/// Definition keeps the enum default, as in the full role.
		/// </summary>
		public ServerNodeConfigurationRoleCondensed()
		{
			ID = default(Guid);
		}

		public override bool Equals(object obj)
		{
			ServerNodeConfigurationRoleCondensed that = obj as ServerNodeConfigurationRoleCondensed;
			return that != null &&
				 base.Equals(that) &&
				 this.Definition.Equals(that.Definition);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^
				this.Definition.GetHashCode() * 397;
		}

		public static ModelObjectDiff GetDiff(ServerNodeConfigurationRoleCondensed x1, ServerNodeConfigurationRoleCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ServerNodeConfigurationRoleCondensed x1, ServerNodeConfigurationRoleCondensed x2)
		{
			if (!x1.ID.Equals(x2.ID))
			{
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			}
			if (!x1.Definition.Equals(x2.Definition))
			{
				diff.Add(propertyNamePath + "Definition", new PropertyValues<DefinitionEnum>(x1.Definition, x2.Definition));
			}
			return diff;
		}
	}

	/// <summary>
	/// A root object that owns a Settings tree. The two properties marked InCondensed, ID and Name,
	/// match the fields of ServiceClusterCondensed.
	/// </summary>
	[DataContract]
	public class ServiceCluster : AbstractRepositoryRootObject
	{
		[DataMember(Name = "id")]
		[InCondensed]
		public override Guid ID { get; set; }

		[DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }

		[DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }

		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

		[DataMember(Name = "name")]
		[InCondensed]
		public string Name { get; set; }

		[DataMember(Name = "settings")]
		public ServiceClusterSettings Settings { get; set; }

		/// <summary>
		/// Creating Settings here also creates its credentials and shared persistence objects in
		/// its own constructor. A freshly built cluster therefore has the whole tree non-null, and
		/// GetDiff descends into it rather than reporting IsNull.
		/// </summary>
		public ServiceCluster()
		{
			ID = default(Guid);
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			Name = "";
			Settings = new ServiceClusterSettings();
		}

		/// <summary>
		/// Settings is compared through ServiceClusterSettings.Equals, which in turn compares the
		/// credentials. A changed password alone therefore makes two clusters unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			ServiceCluster that = obj as ServiceCluster;
			return that != null &&
				 base.Equals(that) &&
				 (this.Name == null ? that.Name == null : this.Name.Equals(that.Name)) &&
				 (this.Settings == null ? that.Settings == null : this.Settings.Equals(that.Settings));
		}

		/// <summary>
		/// The nested Settings hash is part of this hash, so changing any nested value after a
		/// cluster is placed in a hashed collection changes its hash code.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode() ^
				(this.Name != null ? this.Name.GetHashCode() : 0) * 397 ^
				(this.Settings != null ? this.Settings.GetHashCode() : 0) * 397;
		}

		public static ModelObjectDiff GetDiff(ServiceCluster x1, ServiceCluster x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Unlike ServerNodeConfigurationCondensed, which compares its cluster by ID, this diffs
		/// the nested Settings field by field. The IsNull check and the recursion use separate ifs
		/// whose conditions exclude each other, so at most one of them runs.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ServiceCluster x1, ServiceCluster x2)
		{
			if (!x1.ID.Equals(x2.ID))
			{
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			}
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
			{
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
			}
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
			{
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			}
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
			{
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			}
			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
			{
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
			}
			if ((x1.Settings != null && x2.Settings == null) || (x1.Settings == null && x2.Settings != null))
			{
				diff.Add(propertyNamePath + "Settings.IsNull", new PropertyValues<bool>((x1.Settings == null), (x2.Settings == null)));
			}
			// Nested keys get the "Settings." prefix, so a changed user name appears as
			// "Settings.DatabaseCredentials.UserName". The call is made only when both sides have
			// settings.
			if (x1.Settings != null && x2.Settings != null)
			{
				ServiceClusterSettings.GetDiff(diff, propertyNamePath + "Settings.", x1.Settings, x2.Settings);
			}
			return diff;
		}
	}

	/// <summary>
	/// Holds only ID and Name and has no settings, so its diff never descends further.
	/// </summary>
	[DataContract]
	public class ServiceClusterCondensed : AbstractCondensedRepositoryRootObject
	{
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }

		[DataMember(Name = "name")]
		public string Name { get; set; }

		public ServiceClusterCondensed()
		{
			ID = default(Guid);
			Name = "";
		}

		public override bool Equals(object obj)
		{
			ServiceClusterCondensed that = obj as ServiceClusterCondensed;
			return that != null &&
				 base.Equals(that) &&
				 (this.Name == null ? that.Name == null : this.Name.Equals(that.Name));
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^
				(this.Name != null ? this.Name.GetHashCode() : 0) * 397;
		}

		public static ModelObjectDiff GetDiff(ServiceClusterCondensed x1, ServiceClusterCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ServiceClusterCondensed x1, ServiceClusterCondensed x2)
		{
			if (!x1.ID.Equals(x2.ID))
			{
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			}
			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
			{
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
			}
			return diff;
		}
	}

	/// <summary>
	/// Combines a persistence mode with two nested objects. The two properties marked InCondensed,
	/// ID and PersistenceMode, match the fields of ServiceClusterSettingsCondensed.
	/// </summary>
	[DataContract]
	public class ServiceClusterSettings : AbstractRepositoryObject
	{
		[DataMember(Name = "id")]
		[InCondensed]
		public override Guid ID { get; set; }

		[DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }

		[DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }

		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

		[DataMember(Name = "persistenceMode")]
		[InCondensed]
		public PersistenceModeEnum PersistenceMode { get; set; }

		[DataMember(Name = "databaseCredentials")]
		public ServiceClusterSettingsDbCredentials DatabaseCredentials { get; set; }

		[DataMember(Name = "sharedPersistenceProperties")]
		public ServiceClusterSettingsSharedPersistenceProperties SharedPersistenceProperties { get; set; }

		/// <summary>
		/// PersistenceMode keeps the enum default, while both nested objects are created so they
		/// start non-null.
		/// </summary>
		public ServiceClusterSettings()
		{
			ID = default(Guid);
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			DatabaseCredentials = new ServiceClusterSettingsDbCredentials();
			SharedPersistenceProperties = new ServiceClusterSettingsSharedPersistenceProperties();
		}

		/// <summary>
		/// Equality requires equal PersistenceMode values and nested objects that are equal by
		/// their own Equals, or null on both sides.
		/// </summary>
		public override bool Equals(object obj)
		{
			ServiceClusterSettings that = obj as ServiceClusterSettings;
			return that != null &&
				 base.Equals(that) &&
				 this.PersistenceMode.Equals(that.PersistenceMode) &&
				 (this.DatabaseCredentials == null ? that.DatabaseCredentials == null : this.DatabaseCredentials.Equals(that.DatabaseCredentials)) &&
				 (this.SharedPersistenceProperties == null ? that.SharedPersistenceProperties == null : this.SharedPersistenceProperties.Equals(that.SharedPersistenceProperties));
		}

		/// <summary>
		/// Both nested hashes feed into this hash with the same ×397 step, and a null nested object
		/// contributes 0.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode() ^
				this.PersistenceMode.GetHashCode() * 397 ^
				(this.DatabaseCredentials != null ? this.DatabaseCredentials.GetHashCode() : 0) * 397 ^
				(this.SharedPersistenceProperties != null ? this.SharedPersistenceProperties.GetHashCode() : 0) * 397;
		}

		public static ModelObjectDiff GetDiff(ServiceClusterSettings x1, ServiceClusterSettings x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// When reached from ServiceCluster, the prefix is "Settings.". For example, x1 having
		/// credentials and x2 having null gives "Settings.DatabaseCredentials.IsNull" with (false,
		/// true), and neither side's UserName or Password is compared.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ServiceClusterSettings x1, ServiceClusterSettings x2)
		{
			if (!x1.ID.Equals(x2.ID))
			{
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			}
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
			{
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
			}
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
			{
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			}
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
			{
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			}
			if (!x1.PersistenceMode.Equals(x2.PersistenceMode))
			{
				diff.Add(propertyNamePath + "PersistenceMode", new PropertyValues<PersistenceModeEnum>(x1.PersistenceMode, x2.PersistenceMode));
			}
			// Same pattern as for Settings: a one-sided null produces an "IsNull" flag pair, and
			// the nested diff runs only when both sides are present.
			if ((x1.DatabaseCredentials != null && x2.DatabaseCredentials == null) || (x1.DatabaseCredentials == null && x2.DatabaseCredentials != null))
			{
				diff.Add(propertyNamePath + "DatabaseCredentials.IsNull", new PropertyValues<bool>((x1.DatabaseCredentials == null), (x2.DatabaseCredentials == null)));
			}
			if (x1.DatabaseCredentials != null && x2.DatabaseCredentials != null)
			{
				ServiceClusterSettingsDbCredentials.GetDiff(diff, propertyNamePath + "DatabaseCredentials.", x1.DatabaseCredentials, x2.DatabaseCredentials);
			}
			if ((x1.SharedPersistenceProperties != null && x2.SharedPersistenceProperties == null) || (x1.SharedPersistenceProperties == null && x2.SharedPersistenceProperties != null))
			{
				diff.Add(propertyNamePath + "SharedPersistenceProperties.IsNull", new PropertyValues<bool>((x1.SharedPersistenceProperties == null), (x2.SharedPersistenceProperties == null)));
			}
			if (x1.SharedPersistenceProperties != null && x2.SharedPersistenceProperties != null)
			{
				ServiceClusterSettingsSharedPersistenceProperties.GetDiff(diff, propertyNamePath + "SharedPersistenceProperties.", x1.SharedPersistenceProperties, x2.SharedPersistenceProperties);
			}
			return diff;
		}
	}

	/// <summary>
	/// Holds only ID and PersistenceMode, so its diff has at most two entries and no nested keys.
	/// </summary>
	[DataContract]
	public class ServiceClusterSettingsCondensed : AbstractCondensedRepositoryObject
	{
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }

		[DataMember(Name = "persistenceMode")]
		public PersistenceModeEnum PersistenceMode { get; set; }

		/// <summary>
		/// PersistenceMode is left at the enum default.
		/// </summary>
		public ServiceClusterSettingsCondensed()
		{
			ID = default(Guid);
		}

		public override bool Equals(object obj)
		{
			ServiceClusterSettingsCondensed that = obj as ServiceClusterSettingsCondensed;
			return that != null &&
				 base.Equals(that) &&
				 this.PersistenceMode.Equals(that.PersistenceMode);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^
				this.PersistenceMode.GetHashCode() * 397;
		}

		public static ModelObjectDiff GetDiff(ServiceClusterSettingsCondensed x1, ServiceClusterSettingsCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ServiceClusterSettingsCondensed x1, ServiceClusterSettingsCondensed x2)
		{
			if (!x1.ID.Equals(x2.ID))
			{
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			}
			if (!x1.PersistenceMode.Equals(x2.PersistenceMode))
			{
				diff.Add(propertyNamePath + "PersistenceMode", new PropertyValues<PersistenceModeEnum>(x1.PersistenceMode, x2.PersistenceMode));
			}
			return diff;
		}
	}

	/// <summary>
	/// The innermost object of the cluster tree. Its properties marked InCondensed are ID, UserName
	/// and Password.
	/// </summary>
	[DataContract]
	public class ServiceClusterSettingsDbCredentials : AbstractRepositoryObject
	{
		[DataMember(Name = "id")]
		[InCondensed]
		public override Guid ID { get; set; }

		[DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }

		[DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }

		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

		[DataMember(Name = "userName")]
		[InCondensed]
		public string UserName { get; set; }

		[DataMember(Name = "password")]
		[InCondensed]
		public string Password { get; set; }

		/// <summary>
		/// Password is not initialized and stays null, while UserName starts as "". A fresh
		/// instance therefore is not Equal to one whose Password is "", and GetDiff reports a
		/// "Password" entry between them.
		/// </summary>
		public ServiceClusterSettingsDbCredentials()
		{
			ID = default(Guid);
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			UserName = "";
		}

		/// <summary>
		/// Both strings are compared ordinally, with null equal only to null. This is the
		/// comparison that ServiceClusterSettings.Equals reaches for its credentials.
		/// </summary>
		public override bool Equals(object obj)
		{
			ServiceClusterSettingsDbCredentials that = obj as ServiceClusterSettingsDbCredentials;
			return that != null &&
				 base.Equals(that) &&
				 (this.UserName == null ? that.UserName == null : this.UserName.Equals(that.UserName)) &&
				 (this.Password == null ? that.Password == null : this.Password.Equals(that.Password));
		}

		/// <summary>
		/// UserName and Password are each multiplied by 397 and XORed in, so swapping the two
		/// values between the fields leaves the hash unchanged.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode() ^
				(this.UserName != null ? this.UserName.GetHashCode() : 0) * 397 ^
				(this.Password != null ? this.Password.GetHashCode() : 0) * 397;
		}

		public static ModelObjectDiff GetDiff(ServiceClusterSettingsDbCredentials x1, ServiceClusterSettingsDbCredentials x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// No further nesting below this point. The caller supplies the full prefix, so this method
		/// only appends the field names.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ServiceClusterSettingsDbCredentials x1, ServiceClusterSettingsDbCredentials x2)
		{
			if (!x1.ID.Equals(x2.ID))
			{
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			}
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
			{
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
			}
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
			{
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			}
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
			{
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			}
			if (!(x1.UserName == null ? x2.UserName == null : x1.UserName.Equals(x2.UserName)))
			{
				diff.Add(propertyNamePath + "UserName", new PropertyValues<string>(x1.UserName, x2.UserName));
			}
			if (!(x1.Password == null ? x2.Password == null : x1.Password.Equals(x2.Password)))
			{
				diff.Add(propertyNamePath + "Password", new PropertyValues<string>(x1.Password, x2.Password));
			}
			return diff;
		}
	}
}
