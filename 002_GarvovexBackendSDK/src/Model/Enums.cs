using System;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// Undefined comes first, so it is the value 0, which is also the default for an unset field of
	/// this type.
	/// </summary>
	public enum AbortReasonEnum
	{
		Undefined,
		Manual,
		Timeout,
		DeletedTask
	}

	/// <summary>
	/// Application is 0 and Default is 1, so an unset field holds Application, not Default.
	/// </summary>
	public enum AccessContextEnum
	{
		Application,
		Default
	}

	/// <summary>
	/// None is first and so is the default value 0, which means an unset field reads as no access
	/// type.
	/// </summary>
	public enum AccessTypeEnum
	{
		None,
		UserAccessType,
		LoginAccessType,
		AnalyzerAccessType,
		ProfessionalAccessType
	}

	/// <summary>
	/// Ok is 0, so an unset result code reads as success.
	/// </summary>
	public enum AccessTypeResultCodeEnum
	{
		Ok,
		UnknownUser,
		LicenseNotAvailable,
		NoAvailableAccessType,
		NoAvailableAccessTypePendingUserSync
	}

	public enum AnonymousAccessModeEnum
	{
		NoAnonymousUser,
		AllowAnonymous,
		AlwaysAnonymous
	}

	public enum AppAvailabilityStatus
	{
		NotApplicable,
		Available,
		NoActiveRoute,
		NoConfiguredRoute,
		NotSynced,
		NotMigrated
	}

	/// <summary>
	/// Undefined is 0, so an unset architecture stays distinguishable from x86 and x64.
	/// </summary>
	public enum ArchitectureEnum
	{
		Undefined,
		x86,
		x64
	}

	/// <summary>
	/// The lower-case member names are kept as written, since any conversion to text by name uses
	/// them exactly.
	/// </summary>
	public enum AuditActionResult
	{
		access,
		disabled,
		broken
	}

	/// <summary>
	/// The levels run from Off as 0 up to Extended as 5, in declaration order.
	/// </summary>
	public enum AuditActivityLogVerbosityEnum
	{
		Off,
		Fatal,
		Error,
		Warning,
		Basic,
		Extended
	}

	public enum AuthenticationMethodEnum
	{
		Ticket,
		HeaderStaticUserDirectory,
		HeaderDynamicUserDirectory,
		SAML,
		JWT
	}

	public enum CachePolicyEnum
	{
		Normal,
		MustRevalidate,
		PrivateNormal,
		PrivateMustRevalidate,
		NoStore
	}

	public enum ColumnTypeEnum
	{
		Undefined,
		Property,
		Function,
		List,
		Privileges
	}

	public enum CreationTypeEnum
	{
		Installed,
		Added
	}

	public enum DaylightSavingTimeEnum
	{
		ObserveDaylightSavingTime,
		PermanentStandardTime,
		PermanentDaylightSavingTime
	}

	public enum DefinitionEnum
	{
		SchedulerMaster,
		LicenceMaintenance,
		UserSync,
		NodeRegistration,
		AppManagement,
		CleanDatabase
	}

	public enum DetailsTypeEnum
	{
		Error,
		Warning,
		Information
	}

	public enum EvaluationStateEnum
	{
		Evaluated,
		ParseFailure,
		EvaluationFailure
	}

	public enum EventTypeEnum
	{
		Schema,
		Composite
	}

	public enum ExportFormatEnum
	{
		Windows,
		Pem
	}

	public enum FileTypeEnum
	{
		Unknown,
		Log,
		StaticContent,
		AppObject,
		AppDataSegment,
		App,
		AppInternal
	}

	public enum HeaderAuthenticationModeEnum
	{
		NotAllowed,
		StaticUserDirectory,
		DynamicUserDirectory,
		Undefined
	}

	/// <summary>
	/// Lower-case member names are kept as written; once is 0 and therefore the default.
	/// </summary>
	public enum IncrementOptionEnum
	{
		once,
		hourly,
		daily,
		weekly,
		monthly
	}

	/// <summary>
	/// This is a flag set, so combine values with bitwise OR; None is 0 and means no action.
	/// </summary>
	[Flags]
	public enum LicenseActions
	{
		None = 0x0,
		UseAccessType = 0x1
	}

	/// <summary>
	/// These values are set explicitly, so they stay fixed however the members are ordered.
	/// </summary>
	public enum LicenseProductLevel
	{
		Sense = 50,
		DataMarket = 75
	}

	public enum LoadBalancingPurposeEnum
	{
		Production,
		Development,
		Any
	}

	public enum LoadBalancingResultCodeEnum
	{
		Ok,
		AppNotFound,
		ProxyNotFound,
		ProxyPrefixNotFound,
		AppNotEnabled
	}

	public enum LockTypeEnum
	{
		Failover
	}

	public enum LogOnEnum
	{
		LOG_ON_SERVICE_USER,
		LOG_ON_CURRENT_USER
	}

	public enum LogVerbosityLicenseEnum
	{
		Info,
		Debug
	}

	public enum NodePurposeEnum
	{
		Production,
		Development,
		ProductionAndDevelopment
	}

	/// <summary>
	/// Undefined is 0, so an unset node type is neither Central nor Rim.
	/// </summary>
	public enum NodeTypeEnum
	{
		Undefined,
		Central,
		Rim
	}

	public enum OdagEngineGroupStatusEnum
	{
		active,
		disabled,
		decommissioned
	}

	public enum OdagLinkStatusEnum
	{
		active,
		disabled,
		decommissioned,
		incomplete
	}

	public enum OdagRequestKindEnum
	{
		single,
		multiple,
		singlesub
	}

	public enum OdagRequestLoadStatusEnum
	{
		pending,
		success,
		warnings,
		failed
	}

	/// <summary>
	/// The lower-case names stand as written, and validating is 0 and therefore the default state.
	/// </summary>
	public enum OdagRequestStateEnum
	{
		validating,
		queued,
		invalid,
		hold,
		loading,
		canceled,
		failed,
		succeeded,
		canceling,
		canceledAck,
		failedAck
	}

	public enum PersistenceModeEnum
	{
		LegacyPersistence,
		SingleQvf,
		SplitQvf
	}

	public enum ProductEnum
	{
		Platform,
		Enterprise,
		Standard
	}

	public enum ProxyTestModeLogFacility
	{
		ConnectionHandshake
	}

	public enum QOperationEnum
	{
		add,
		update,
		delete
	}

	public enum RepositoryServiceState
	{
		Initializing,
		CertificatesNotInstalled,
		Running
	}

	public enum RepositoryTestModeLogFacility
	{
		SyncStream,
		SyncNegotiation,
		ExtendedBinarySync,
		TransactionDump
	}

	/// <summary>
	/// BothGarvovexSenseAndQMC is 0, so an unset context covers both.
	/// </summary>
	public enum RuleContextEnum
	{
		BothGarvovexSenseAndQMC,
		GarvovexSenseOnly,
		QMCOnly
	}

	public enum RuleStateEnum
	{
		Undefined,
		TaskSuccessful,
		TaskFail
	}

	public enum SamlAttributeSigningAlgorithmEnum
	{
		SHA1,
		SHA256
	}

	public enum SchedulerServiceTypeEnum
	{
		Master,
		Slave,
		MasterAndSlave
	}

	/// <summary>
	/// Security Flags 
	/// </summary>
	[Flags]
	public enum SecurityActions
	{
		/// <summary>
		/// no actions 
		/// </summary>
		None = 0,
		/// <summary>
		/// Permission to create entity 
		/// </summary>
		Create = 1,
		/// <summary>
		/// Permission to read entity 
		/// </summary>
		Read = 2,
		/// <summary>
		/// Permission to update entity 
		/// </summary>
		Update = 4,
		/// <summary>
		/// Permission to delete entity 
		/// </summary>
		Delete = 8,
		/// <summary>
		/// Permission to export entity 
		/// </summary>
		Export = 16,
		/// <summary>
		/// Permission to publish entity 
		/// </summary>
		Publish = 32,
		/// <summary>
		/// Permission to change the owner of entity 
		/// </summary>
		ChangeOwner = 64,
		/// <summary>
		/// Each action has its own bit, so permissions combine with OR; for example, Read | Update
		/// is 6, and all ten actions together are 1023.
		/// </summary>
		ChangeRole = 128,
		ExportData = 256,
		OfflineAccess = 512
	}

	/// <summary>
	/// The levels run from Off as 0 to Debug as 5, in declaration order.
	/// </summary>
	public enum ServiceLogVerbosityEnum
	{
		Off,
		Fatal,
		Error,
		Warning,
		Info,
		Debug
	}

	public enum ServiceStateEnum
	{
		Initializing,
		CertificatesNotInstalled,
		Running,
		NoCommunication,
		Disabled,
		Unknown
	}

	public enum ServiceTypeEnum
	{
		Repository,
		Proxy,
		Scheduler,
		Engine,
		AppMigration,
		Printing
	}

	/// <summary>
	/// Queued is 0, so an unset state reads as Queued.
	/// </summary>
	public enum StateEnum
	{
		Queued,
		Ongoing,
		Successful,
		Failed,
		Cancelled
	}

	/// <summary>
	/// Content addressable storage data type
	/// </summary>
	public enum StaticContentDataTypeEnum
	{
		/// <summary>
		/// Single file 
		/// </summary>
		File,
		/// <summary>
		/// Directory containing zero or more nested files and directories 
		/// </summary>
		Directory,
		/// <summary>
		/// Zip file representing a directory with files 
		/// </summary>
		Zip,
		/// <summary>
		/// Client-side route
		/// </summary>
		ClientRoute
	}

	/// <summary>
	/// Security levels for access to static content
	/// </summary>
	public enum StaticContentSecurityTypeEnum
	{
		/// <summary>
		/// No security; always allow access if rule matched 
		/// </summary>
		Open,
		/// <summary>
		/// Normal security; allow access if user if authenticated and rule matched 
		/// </summary>
		Normal,
		/// <summary>
		/// Higher security; allow access by default, prompt for auth if rule matched 
		/// </summary>
		Closed
	}

	/// <summary>
	/// NeverStarted is 0 and so is the default status; the members take their numbers from their
	/// order.
	/// </summary>
	public enum StatusEnum
	{
		NeverStarted,
		Triggered,
		Started,
		Queued,
		AbortInitiated,
		Aborting,
		Aborted,
		FinishedSuccess,
		FinishedFail,
		Skipped,
		Retry,
		Error,
		Reset
	}

	public enum StatusTypeEnum
	{
		Migration,
		Import
	}

	public enum SyncAppStatusEnum
	{
		NeverSynced,
		Ongoing,
		Success,
		Fail,
		Unknown
	}

	public enum SyncDirectionEnum
	{
		CentralToRim,
		RimToCentral,
		BiDirectional
	}

	public enum SyncStateEnum
	{
		Undefined,
		Ongoing,
		Succeeded,
		Failed
	}

	public enum SyncStatusEnum
	{
		Idle,
		ExternalFetch,
		DBStore
	}

	public enum SyncStreamStatusEnum
	{
		NeverSynced,
		Queued,
		Ongoing,
		Success,
		Fail
	}

	public enum TaskTypeEnum
	{
		Reload,
		ExternalProgram,
		UserSync
	}

	/// <summary>
	/// Enum that is tailored to the testing of sending notifications to all connected clients.
	/// These are client notifications, containing just status and text, right now.
	/// </summary>
	public enum TestNotificationType
	{
		/// <summary>
		/// The members take the values 0 to 5 in declaration order.
		/// </summary>
		BinarySyncQueued,
		BinarySyncStarted,
		BinarySyncCompleted,
		BinarySyncCancelled,
		BinarySyncFailed,
		BinarySyncChunkCompleted
	}

	/// <summary>
	/// Enumeration containing the types of settings that config settings on a user directory can be
	/// </summary>
	public enum UserDirectorySettingTypeEnum
	{
		/// <summary>
		/// String is 0 and so is the default setting type.
		/// </summary>
		String,
		Int,
		Bool,
		LargeString
	}
}
