using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Serializable settings record for the engine service. Equality, hashing and GetDiff all read
    /// the same fields, so a new setting has to be added to each of them and to the constructor
    /// defaults.
    /// </summary>
    [DataContract]
    public class EngineServiceSettings : AbstractRepositoryObject
    {
        /// <summary>
        /// The ID is the only member marked for the condensed form of this object.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }
        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }
        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        [DataMember(Name = "listenerPorts")]
        public int[] ListenerPorts { get; set; }

        [DataMember(Name = "overlayDocuments")]
        public bool OverlayDocuments { get; set; }

        [DataMember(Name = "autosaveInterval")]
        public int AutosaveInterval { get; set; }

        [DataMember(Name = "documentTimeout")]
        public int DocumentTimeout { get; set; }

        [DataMember(Name = "tableFilesDirectory")]
        public string TableFilesDirectory { get; set; }

        [DataMember(Name = "documentDirectory")]
        public string DocumentDirectory { get; set; }

        [DataMember(Name = "genericUndoBufferMaxSize")]
        public int GenericUndoBufferMaxSize { get; set; }

        [DataMember(Name = "qvLogEnabled")]
        public bool QvLogEnabled { get; set; }

        [DataMember(Name = "globalLogMinuteInterval")]
        public int GlobalLogMinuteInterval { get; set; }

        [DataMember(Name = "auditActivityLogVerbosity")]
        public AuditActivityLogVerbosityEnum AuditActivityLogVerbosity { get; set; }

        [DataMember(Name = "auditSecurityLogVerbosity")]
        public AuditActivityLogVerbosityEnum AuditSecurityLogVerbosity { get; set; }

        [DataMember(Name = "serviceLogVerbosity")]
        public ServiceLogVerbosityEnum ServiceLogVerbosity { get; set; }

        [DataMember(Name = "systemLogVerbosity")]
        public ServiceLogVerbosityEnum SystemLogVerbosity { get; set; }

        [DataMember(Name = "performanceLogVerbosity")]
        public ServiceLogVerbosityEnum PerformanceLogVerbosity { get; set; }

        [DataMember(Name = "qixPerformanceLogVerbosity")]
        public ServiceLogVerbosityEnum QixPerformanceLogVerbosity { get; set; }

        [DataMember(Name = "auditLogVerbosity")]
        public ServiceLogVerbosityEnum AuditLogVerbosity { get; set; }

        [DataMember(Name = "sessionLogVerbosity")]
        public ServiceLogVerbosityEnum SessionLogVerbosity { get; set; }

        [DataMember(Name = "trafficLogVerbosity")]
        public ServiceLogVerbosityEnum TrafficLogVerbosity { get; set; }

        [DataMember(Name = "sseLogVerbosity")]
        public ServiceLogVerbosityEnum SseLogVerbosity { get; set; }

        [DataMember(Name = "allowDataLineage")]
        public bool AllowDataLineage { get; set; }

        /// <summary>
        ///  At low and high thresholds specified below, if the system is running with a working set above the upper limit (SWS), and 
        ///  the working set is not allowed to expand beyond the lower limit (LWS) no matter if there is any available 
        ///  memory in the system
        /// </summary>
        [DataMember(Name = "workingSetSizeLoPct")]
        public int WorkingSetSizeLoPct { get; set; }

        /// <summary>
        /// Only evaluated on startup.  If the system is only running with a working set (WS) smaller than the lower limit (LWS) 
        /// the system is constrained with its working set at the upper limit SWS above.
        /// </summary>
        [DataMember(Name = "workingSetSizeHiPct")]
        public int WorkingSetSizeHiPct { get; set; }

        /// <summary>
        /// Options for throttling heavy users: 0: Health Over Performance, 1: Balanced Performance, Health and Integrity, 2: Performance Over Integrity, 3: Performance, No Integrity
        /// </summary>
        [DataMember(Name = "workingSetSizeMode")]
        public int WorkingSetSizeMode { get; set; }

        /// <summary>
        /// If less than 100% there will be a delay injected after returning to the client to reach the targetted thread CPU percentage?
        /// 0 = no throttling.
        /// </summary>
        [DataMember(Name = "cpuThrottlePercentage")]
        public double CpuThrottlePercentage { get; set; }

        /// <summary>
        /// true = Standard Reload is apartView performance = better but more memory intensive. false = Optimized Reload.
        /// </summary>
        [DataMember(Name = "standardReload")]
        public bool StandardReload { get; set; }
        /// <summary>
        /// Limits the set of cores (in a cgroups context much like 'cpuset') that the entire service can use.
        /// This has precedence over all other core masks below, i.e. it masks out all other core masks.  (Bit 1=CPU#0, Bit 2=CPU#1, etc.)  [-1 (0xFFFFFFFF) is the default, i.e. all available]
        /// </summary>
        [DataMember(Name = "maxCoreMaskPersisted")]
        public int MaxCoreMaskPersisted { get; set; }

        /// <summary>
        /// Mask for all non-interactive operations of service (reported CPU is used to Queue operations. i.e. If at 398%, no more non-interactive operations will be processed.)
        /// </summary>
        [DataMember(Name = "maxCoreMask")]
        public int MaxCoreMask { get; set; }

        /// <summary>
        /// Mask for all interactive operations not covered by the groups below (reported CPU is used to Queue operations i.e. If at 190%, no more interactive only operations will be processed.
        /// </summary>
        [DataMember(Name = "maxCoreMaskHiPersisted")]
        public int MaxCoreMaskHiPersisted { get; set; }

        /// <summary>
        /// Mask for all interactive operations not covered by the groups below
        /// </summary>
        [DataMember(Name = "maxCoreMaskHi")]
        public int MaxCoreMaskHi { get; set; }

        /// <summary>
        /// Mask for interactive operations for users in Group1 (Bit 1=CPU#0, Bit 2=CPU#1, etc.)
        /// </summary>
        [DataMember(Name = "maxCoreMaskGrp1Persisted")]
        public int MaxCoreMaskGrp1Persisted { get; set; }

        /// <summary>
        /// Mask for interactive operations for users in Group1 (Bit 1=CPU#0, Bit 2=CPU#1, etc.)
        /// </summary>
        [DataMember(Name = "maxCoreMaskGrp1")]
        public int MaxCoreMaskGrp1 { get; set; }

        /// <summary>
        /// Mask for interactive only operations for users in Group1 (Bit 1=CPU#0, Bit 2=CPU#1, etc.)
        /// </summary>
        [DataMember(Name = "maxCoreMaskGrp1HiPersisted")]
        public int MaxCoreMaskGrp1HiPersisted { get; set; }

        /// <summary>
        /// Mask for interactive only operations for users in Group1 (Bit 1=CPU#0, Bit 2=CPU#1, etc.)
        /// </summary>
        [DataMember(Name = "maxCoreMaskGrp1Hi")]
        public int MaxCoreMaskGrp1Hi { get; set; }

        /// <summary>
        /// Mask for in-memory operations (interactive) for users in Group2 (Bit 1=CPU#0, Bit 2=CPU#1, etc.)
        /// </summary>
        [DataMember(Name = "maxCoreMaskGrp2Persisted")]
        public int MaxCoreMaskGrp2Persisted { get; set; }

        /// <summary>
        /// Mask for in-memory operations (interactive) for users in Group2 (Bit 1=CPU#0, Bit 2=CPU#1, etc.)
        /// </summary>
        [DataMember(Name = "maxCoreMaskGrp2")]
        public int MaxCoreMaskGrp2 { get; set; }

        /// <summary>
        /// Mask for interactive-only operations for users in Group2 (Bit 1=CPU#0, Bit 2=CPU#1, etc.)
        /// </summary>
        [DataMember(Name = "maxCoreMaskGrp2HiPersisted")]
        public int MaxCoreMaskGrp2HiPersisted { get; set; }

        /// <summary>
        /// Mask for interactive-only operations for users in Group2 (Bit 1=CPU#0, Bit 2=CPU#1, etc.)
        /// </summary>
        [DataMember(Name = "maxCoreMaskGrp2Hi")]
        public int MaxCoreMaskGrp2Hi { get; set; }

        /// <summary>
        /// Mask for in-memory operations (interactive) for users in Group3 (Bit 1=CPU#0, Bit 2=CPU#1, etc.)
        /// </summary>
        [DataMember(Name = "maxCoreMaskGrp3Persisted")]
        public int MaxCoreMaskGrp3Persisted { get; set; }

        /// <summary>
        /// Mask for in-memory operations (interactive) for users in Group3 (Bit 1=CPU#0, Bit 2=CPU#1, etc.)
        /// </summary>
        [DataMember(Name = "maxCoreMaskGrp3")]
        public int MaxCoreMaskGrp3 { get; set; }

        /// <summary>
        /// Mask for interactive-only operations for users in Group3 (Bit 1=CPU#0, Bit 2=CPU#1, etc.)
        /// </summary>
        [DataMember(Name = "maxCoreMaskGrp3HiPersisted")]
        public int MaxCoreMaskGrp3HiPersisted { get; set; }

        /// <summary>
        /// Mask for interactive-only operations for users in Group3 (Bit 1=CPU#0, Bit 2=CPU#1, etc.)
        /// </summary>
        [DataMember(Name = "maxCoreMaskGrp3Hi")]
        public int MaxCoreMaskGrp3Hi { get; set; }

        /// <summary>
        /// Maximum time given for non-operations to cut-off (in seconds), like GetVariable, GetProperties, etc.
        /// </summary>
        [DataMember(Name = "objectTimeLimitSec")]
        public int ObjectTimeLimitSec { get; set; }

        /// <summary>
        ///  Maximum time given for a report to execute, in seconds. 0 = infinite, -1 = follow the general timeout
        /// </summary>
        [DataMember(Name = "exportTimeLimitSec")]
        public int ExportTimeLimitSec { get; set; }

        /// <summary>
        /// Maximum time given for a reload to execute, in seconds  0 = infinite, -1 = follow the general timeout
        /// </summary>
        [DataMember(Name = "reloadTimeLimitSec")]
        public int ReloadTimeLimitSec { get; set; }

        /// <summary>
        /// Boolean value indicating whether search index creation is enabled during reload.
        /// </summary>
        [DataMember(Name = "createSearchIndexOnReloadEnabled")]
        public bool CreateSearchIndexOnReloadEnabled { get; set; }

        /// <summary>
        /// The maximum amount of memory the engine can consume to serve app results.  Per app session.
        /// </summary> 
        [DataMember(Name = "hyperCubeMemoryLimit")]
        public long HyperCubeMemoryLimit { get; set; }

        /// <summary>
        /// The maximum amount of memory the engine can consume to export results.  Over all app sessions.
        /// </summary>
        [DataMember(Name = "exportMemoryLimit")]
        public long ExportMemoryLimit { get; set; }

        /// <summary>
        /// The maximum amount of memory the engine can consume to run reloads.  Over all app sessions.
        /// </summary>
        [DataMember(Name = "reloadMemoryLimit")]
        public long ReloadMemoryLimit { get; set; }

        /// <summary>
        /// Port number for QRS HTTP Notification.
        /// </summary>
        [DataMember(Name = "qrsHttpNotificationPort")]
        public int QrsHttpNotificationPort { get; set; }

        /// <summary>
        /// Every setting gets a default here, so a fresh instance always describes a complete
        /// configuration.
        /// </summary>
        public EngineServiceSettings()
        {
            // An empty ID together with the SQL minimum dates marks an instance that has not been
            // stored yet.
            ID = Guid.Empty;
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            // Default to a single listener port. Equals and GetDiff treat this array as an
            // unordered set of values.
            ListenerPorts = new[] { 4747 };
            OverlayDocuments = true;
            AutosaveInterval = 30;
            DocumentTimeout = 28800;
            TableFilesDirectory = "";
            // The backslashes are doubled because this is a regular string literal. The path ends
            // with a separator.
            DocumentDirectory = "C:\\ProgramData\\Garvovex\\Sense\\Apps\\";
            GenericUndoBufferMaxSize = 100;
            QvLogEnabled = true;
            GlobalLogMinuteInterval = 5;
            AuditActivityLogVerbosity = AuditActivityLogVerbosityEnum.Basic;
            AuditSecurityLogVerbosity = AuditActivityLogVerbosityEnum.Basic;
            ServiceLogVerbosity = ServiceLogVerbosityEnum.Info;
            SystemLogVerbosity = ServiceLogVerbosityEnum.Info;
            PerformanceLogVerbosity = ServiceLogVerbosityEnum.Info;
            QixPerformanceLogVerbosity = ServiceLogVerbosityEnum.Off;
            AuditLogVerbosity = ServiceLogVerbosityEnum.Off;
            SessionLogVerbosity = ServiceLogVerbosityEnum.Info;
            TrafficLogVerbosity = ServiceLogVerbosityEnum.Off;
            SseLogVerbosity = ServiceLogVerbosityEnum.Info;
            AllowDataLineage = true;
            WorkingSetSizeLoPct = 70;
            WorkingSetSizeHiPct = 90;
            // The mode values 0 to 3 are described on WorkingSetSizeMode. The default picks option
            // 2.
            WorkingSetSizeMode = 2;
            // A value of 0 turns throttling off, as the comment on CpuThrottlePercentage says.
            CpuThrottlePercentage = 0;
            StandardReload = true;
            // All core masks default to -1, which has every bit set (0xFFFFFFFF), so all available
            // cores are allowed.
            MaxCoreMaskPersisted = -1;
            MaxCoreMask = -1;
            MaxCoreMaskHiPersisted = -1;
            MaxCoreMaskHi = -1;
            MaxCoreMaskGrp1Persisted = -1;
            MaxCoreMaskGrp1 = -1;
            MaxCoreMaskGrp1HiPersisted = -1;
            MaxCoreMaskGrp1Hi = -1;
            MaxCoreMaskGrp2Persisted = -1;
            MaxCoreMaskGrp2 = -1;
            MaxCoreMaskGrp2HiPersisted = -1;
            MaxCoreMaskGrp2Hi = -1;
            MaxCoreMaskGrp3Persisted = -1;
            MaxCoreMaskGrp3 = -1;
            MaxCoreMaskGrp3HiPersisted = -1;
            MaxCoreMaskGrp3Hi = -1;
            ObjectTimeLimitSec = 60;
            // For both limits, -1 means follow the general timeout and 0 means infinite, as their
            // property comments say.
            ExportTimeLimitSec = -1;
            ReloadTimeLimitSec = -1;
            CreateSearchIndexOnReloadEnabled = true;
            HyperCubeMemoryLimit = 0;
            ExportMemoryLimit = -1;
            ReloadMemoryLimit = -1;
            QrsHttpNotificationPort = 4748;
        }

        /// <summary>
        /// Compares the stored fields plus whatever the base class compares. The object must be an
        /// EngineServiceSettings, so null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var x = obj as EngineServiceSettings;

            // The listener ports are compared after sorting, so the order does not matter but
            // duplicates do. For example, {4747, 4748} equals {4748, 4747}, but {4747, 4747} does
            // not equal {4747}. A null array only equals another null array.
            return x != null
                   && base.Equals(x)
                   && (ListenerPorts == null
            ? x.ListenerPorts == null
            : x.ListenerPorts != null
               && ListenerPorts.Length == x.ListenerPorts.Length
               && ListenerPorts.OrderBy(y => y).SequenceEqual(x.ListenerPorts.OrderBy(y => y)))
                   && OverlayDocuments.Equals(x.OverlayDocuments)
                   && AutosaveInterval.Equals(x.AutosaveInterval)
                   && DocumentTimeout.Equals(x.DocumentTimeout)
                   && (TableFilesDirectory == null ? x.TableFilesDirectory == null : TableFilesDirectory.Equals(x.TableFilesDirectory))
                   && (DocumentDirectory == null ? x.DocumentDirectory == null : DocumentDirectory.Equals(x.DocumentDirectory))
                   && GenericUndoBufferMaxSize.Equals(x.GenericUndoBufferMaxSize)
                   && QvLogEnabled.Equals(x.QvLogEnabled)
                   && GlobalLogMinuteInterval.Equals(x.GlobalLogMinuteInterval)
                   && AuditActivityLogVerbosity.Equals(x.AuditActivityLogVerbosity)
                   && AuditSecurityLogVerbosity.Equals(x.AuditSecurityLogVerbosity)
                   && ServiceLogVerbosity.Equals(x.ServiceLogVerbosity)
                   && SystemLogVerbosity.Equals(x.SystemLogVerbosity)
                   && PerformanceLogVerbosity.Equals(x.PerformanceLogVerbosity)
                   && QixPerformanceLogVerbosity.Equals(x.QixPerformanceLogVerbosity)
                   && AuditLogVerbosity.Equals(x.AuditLogVerbosity)
                   && SessionLogVerbosity.Equals(x.SessionLogVerbosity)
                   && TrafficLogVerbosity.Equals(x.TrafficLogVerbosity)
                   && SseLogVerbosity.Equals(x.SseLogVerbosity)
                   && AllowDataLineage.Equals(x.AllowDataLineage)
                   && WorkingSetSizeLoPct.Equals(x.WorkingSetSizeLoPct)
                   && WorkingSetSizeHiPct.Equals(x.WorkingSetSizeHiPct)
                   && WorkingSetSizeMode.Equals(x.WorkingSetSizeMode)
                   && CpuThrottlePercentage.Equals(x.CpuThrottlePercentage)
                   && StandardReload.Equals(x.StandardReload)
                   && MaxCoreMaskPersisted.Equals(x.MaxCoreMaskPersisted)
                   && MaxCoreMaskHiPersisted.Equals(x.MaxCoreMaskHiPersisted)
                   && MaxCoreMaskGrp1Persisted.Equals(x.MaxCoreMaskGrp1Persisted)
                   && MaxCoreMaskGrp1HiPersisted.Equals(x.MaxCoreMaskGrp1HiPersisted)
                   && MaxCoreMaskGrp2Persisted.Equals(x.MaxCoreMaskGrp2Persisted)
                   && MaxCoreMaskGrp2HiPersisted.Equals(x.MaxCoreMaskGrp2HiPersisted)
                   && MaxCoreMaskGrp3Persisted.Equals(x.MaxCoreMaskGrp3Persisted)
                   && MaxCoreMaskGrp3HiPersisted.Equals(x.MaxCoreMaskGrp3HiPersisted)
                   && ObjectTimeLimitSec.Equals(x.ObjectTimeLimitSec)
                   && ExportTimeLimitSec.Equals(x.ExportTimeLimitSec)
                   && ReloadTimeLimitSec.Equals(x.ReloadTimeLimitSec)
                   && CreateSearchIndexOnReloadEnabled.Equals(x.CreateSearchIndexOnReloadEnabled)
                   && HyperCubeMemoryLimit.Equals(x.HyperCubeMemoryLimit)
                   && ExportMemoryLimit.Equals(x.ExportMemoryLimit)
                   && ReloadMemoryLimit.Equals(x.ReloadMemoryLimit)
                   && QrsHttpNotificationPort.Equals(x.QrsHttpNotificationPort);
        }

        /// <summary>
        /// Each field's hash is multiplied by 397 and combined with XOR. This must stay consistent
        /// with Equals, so a field taken out of Equals should also be taken out here. In unchecked
        /// arithmetic the multiplication can overflow; it wraps around and does not throw.
        /// </summary>
        public override int GetHashCode()
        {
            // The ports are folded with XOR, so their order does not change the hash, which
            // matches the sorted comparison in Equals. Two identical ports cancel out: {4747,
            // 4747} hashes the same as an empty array.
            return base.GetHashCode() ^
                   (ListenerPorts != null
                        ? ListenerPorts.Aggregate(0, (y, z) => y ^ (z.GetHashCode()*397))
                        : 0) ^
                   OverlayDocuments.GetHashCode()*397 ^
                   AutosaveInterval.GetHashCode()*397 ^
                   DocumentTimeout.GetHashCode()*397 ^
                   (TableFilesDirectory != null
                        ? TableFilesDirectory.GetHashCode()
                        : 0)*397 ^
                   (DocumentDirectory != null
                        ? DocumentDirectory.GetHashCode()
                        : 0)*397 ^
                   GenericUndoBufferMaxSize.GetHashCode()*397 ^
                   QvLogEnabled.GetHashCode()*397 ^
                   GlobalLogMinuteInterval.GetHashCode()*397 ^
                   AuditActivityLogVerbosity.GetHashCode()*397 ^
                   AuditSecurityLogVerbosity.GetHashCode()*397 ^
                   ServiceLogVerbosity.GetHashCode()*397 ^
                   SystemLogVerbosity.GetHashCode()*397 ^
                   PerformanceLogVerbosity.GetHashCode()*397 ^
                   QixPerformanceLogVerbosity.GetHashCode()*397 ^
                   AuditLogVerbosity.GetHashCode()*397 ^
                   SessionLogVerbosity.GetHashCode()*397 ^
                   TrafficLogVerbosity.GetHashCode()*397 ^
                   SseLogVerbosity.GetHashCode()*397 ^
                   AllowDataLineage.GetHashCode()*397 ^
                   WorkingSetSizeLoPct.GetHashCode()*397 ^
                   WorkingSetSizeHiPct.GetHashCode()*397 ^
                   WorkingSetSizeMode.GetHashCode()*397 ^
                   CpuThrottlePercentage.GetHashCode()*397 ^
                   StandardReload.GetHashCode()*397 ^
                   MaxCoreMaskPersisted.GetHashCode()*397 ^
                   MaxCoreMaskHiPersisted.GetHashCode()*397 ^
                   MaxCoreMaskGrp1Persisted.GetHashCode()*397 ^
                   MaxCoreMaskGrp1HiPersisted.GetHashCode()*397 ^
                   MaxCoreMaskGrp2Persisted.GetHashCode()*397 ^
                   MaxCoreMaskGrp2HiPersisted.GetHashCode()*397 ^
                   MaxCoreMaskGrp3Persisted.GetHashCode()*397 ^
                   MaxCoreMaskGrp3HiPersisted.GetHashCode()*397 ^
                   ObjectTimeLimitSec.GetHashCode()*397 ^
                   ExportTimeLimitSec.GetHashCode()*397 ^
                   ReloadTimeLimitSec.GetHashCode()*397 ^
                   CreateSearchIndexOnReloadEnabled.GetHashCode()*397 ^
                   HyperCubeMemoryLimit.GetHashCode()*397 ^
                   ExportMemoryLimit.GetHashCode()*397 ^
                   ReloadMemoryLimit.GetHashCode()*397 ^
                   QrsHttpNotificationPort.GetHashCode()*397;
        }

        /// <summary>
        /// Public entry point for GetDiff. It starts with an empty diff and no path prefix, so
        /// property names are recorded without a prefix.
        /// </summary>
        public static ModelObjectDiff GetDiff(EngineServiceSettings x1, EngineServiceSettings x2)
        {
            // Both arguments must be non-null. The overload below reads their members without any
            // null check.
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Adds one entry for each setting that differs, keyed by propertyNamePath followed by the
        /// property name. The prefix is joined directly to the name, so a caller nesting this diff
        /// must put its own separator at the end of the prefix. Returns the same diff instance it
        /// was given.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineServiceSettings x1, EngineServiceSettings x2)
        {
            // Unlike Equals, this compares the ID and audit fields (ID, CreatedDate, ModifiedDate,
            // ModifiedByUserName) directly.
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

            // Null-safe string comparison. Null equals null, and null never equals an empty
            // string.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            // When only one side is null, the difference is recorded as a change in nullness
            // instead of a change in contents.
            if ((x1.ListenerPorts == null && x2.ListenerPorts != null) || (x1.ListenerPorts != null && x2.ListenerPorts == null))
                diff.Add(propertyNamePath + "ListenerPorts.IsNull", new PropertyValues<bool>(x1.ListenerPorts == null, x2.ListenerPorts == null));

            // The contents are compared only when both sides have arrays. When only one is null,
            // just the IsNull entry above is recorded.
            if (x1.ListenerPorts != null && x2.ListenerPorts != null)
            {
                // Full outer join on the port value, keeping only the rows where one side has no
                // match. The ints are cast to int? so that a missing side shows up as null.
                var joinList = x1.ListenerPorts.Cast<int?>().FullOuterJoin(x2.ListenerPorts.Cast<int?>(), x => x).Where(x => !x.Left.HasValue || !x.Right.HasValue).ToList();
                // The recorded pair counts how many unmatched ports each side has. For example,
                // {4747, 4748} against {4747, 4749} gives (1, 1). Ports that differ only in order
                // produce no entry.
                if (joinList.Count > 0)
                    diff.Add(propertyNamePath + "ListenerPorts.DiffCount", new PropertyValues<int>(joinList.Count(m => m.Left.HasValue), joinList.Count(m => m.Right.HasValue)));
            }

            if (!x1.OverlayDocuments.Equals(x2.OverlayDocuments))
                diff.Add(propertyNamePath + "OverlayDocuments", new PropertyValues<bool>(x1.OverlayDocuments, x2.OverlayDocuments));

            if (!x1.AutosaveInterval.Equals(x2.AutosaveInterval))
                diff.Add(propertyNamePath + "AutosaveInterval", new PropertyValues<int>(x1.AutosaveInterval, x2.AutosaveInterval));

            if (!x1.DocumentTimeout.Equals(x2.DocumentTimeout))
                diff.Add(propertyNamePath + "DocumentTimeout", new PropertyValues<int>(x1.DocumentTimeout, x2.DocumentTimeout));

            if (!(x1.TableFilesDirectory == null ? x2.TableFilesDirectory == null : x1.TableFilesDirectory.Equals(x2.TableFilesDirectory)))
                diff.Add(propertyNamePath + "TableFilesDirectory", new PropertyValues<string>(x1.TableFilesDirectory, x2.TableFilesDirectory));

            if (!(x1.DocumentDirectory == null ? x2.DocumentDirectory == null : x1.DocumentDirectory.Equals(x2.DocumentDirectory)))
                diff.Add(propertyNamePath + "DocumentDirectory", new PropertyValues<string>(x1.DocumentDirectory, x2.DocumentDirectory));

            if (!x1.GenericUndoBufferMaxSize.Equals(x2.GenericUndoBufferMaxSize))
                diff.Add(propertyNamePath + "GenericUndoBufferMaxSize", new PropertyValues<int>(x1.GenericUndoBufferMaxSize, x2.GenericUndoBufferMaxSize));

            if (!x1.QvLogEnabled.Equals(x2.QvLogEnabled))
                diff.Add(propertyNamePath + "QvLogEnabled", new PropertyValues<bool>(x1.QvLogEnabled, x2.QvLogEnabled));

            if (!x1.GlobalLogMinuteInterval.Equals(x2.GlobalLogMinuteInterval))
                diff.Add(propertyNamePath + "GlobalLogMinuteInterval", new PropertyValues<int>(x1.GlobalLogMinuteInterval, x2.GlobalLogMinuteInterval));

            if (!x1.AuditActivityLogVerbosity.Equals(x2.AuditActivityLogVerbosity))
                diff.Add(propertyNamePath + "AuditActivityLogVerbosity", new PropertyValues<AuditActivityLogVerbosityEnum>(x1.AuditActivityLogVerbosity, x2.AuditActivityLogVerbosity));

            if (!x1.AuditSecurityLogVerbosity.Equals(x2.AuditSecurityLogVerbosity))
                diff.Add(propertyNamePath + "AuditSecurityLogVerbosity", new PropertyValues<AuditActivityLogVerbosityEnum>(x1.AuditSecurityLogVerbosity, x2.AuditSecurityLogVerbosity));

            if (!x1.ServiceLogVerbosity.Equals(x2.ServiceLogVerbosity))
                diff.Add(propertyNamePath + "ServiceLogVerbosity", new PropertyValues<ServiceLogVerbosityEnum>(x1.ServiceLogVerbosity, x2.ServiceLogVerbosity));

            if (!x1.SystemLogVerbosity.Equals(x2.SystemLogVerbosity))
                diff.Add(propertyNamePath + "SystemLogVerbosity", new PropertyValues<ServiceLogVerbosityEnum>(x1.SystemLogVerbosity, x2.SystemLogVerbosity));

            if (!x1.PerformanceLogVerbosity.Equals(x2.PerformanceLogVerbosity))
                diff.Add(propertyNamePath + "PerformanceLogVerbosity", new PropertyValues<ServiceLogVerbosityEnum>(x1.PerformanceLogVerbosity, x2.PerformanceLogVerbosity));

            if (!x1.QixPerformanceLogVerbosity.Equals(x2.QixPerformanceLogVerbosity))
                diff.Add(propertyNamePath + "QixPerformanceLogVerbosity", new PropertyValues<ServiceLogVerbosityEnum>(x1.QixPerformanceLogVerbosity, x2.QixPerformanceLogVerbosity));

            if (!x1.AuditLogVerbosity.Equals(x2.AuditLogVerbosity))
                diff.Add(propertyNamePath + "AuditLogVerbosity", new PropertyValues<ServiceLogVerbosityEnum>(x1.AuditLogVerbosity, x2.AuditLogVerbosity));

            if (!x1.SessionLogVerbosity.Equals(x2.SessionLogVerbosity))
                diff.Add(propertyNamePath + "SessionLogVerbosity", new PropertyValues<ServiceLogVerbosityEnum>(x1.SessionLogVerbosity, x2.SessionLogVerbosity));

            if (!x1.TrafficLogVerbosity.Equals(x2.TrafficLogVerbosity))
                diff.Add(propertyNamePath + "TrafficLogVerbosity", new PropertyValues<ServiceLogVerbosityEnum>(x1.TrafficLogVerbosity, x2.TrafficLogVerbosity));

            if (!x1.SseLogVerbosity.Equals(x2.SseLogVerbosity))
                diff.Add(propertyNamePath + "SseLogVerbosity", new PropertyValues<ServiceLogVerbosityEnum>(x1.SseLogVerbosity, x2.SseLogVerbosity));

            if (!x1.AllowDataLineage.Equals(x2.AllowDataLineage))
                diff.Add(propertyNamePath + "AllowDataLineage", new PropertyValues<bool>(x1.AllowDataLineage, x2.AllowDataLineage));

            if (!x1.WorkingSetSizeLoPct.Equals(x2.WorkingSetSizeLoPct))
                diff.Add(propertyNamePath + "WorkingSetSizeLoPct", new PropertyValues<int>(x1.WorkingSetSizeLoPct, x2.WorkingSetSizeLoPct));

            if (!x1.WorkingSetSizeHiPct.Equals(x2.WorkingSetSizeHiPct))
                diff.Add(propertyNamePath + "WorkingSetSizeHiPct", new PropertyValues<int>(x1.WorkingSetSizeHiPct, x2.WorkingSetSizeHiPct));

            if (!x1.WorkingSetSizeMode.Equals(x2.WorkingSetSizeMode))
                diff.Add(propertyNamePath + "WorkingSetSizeMode", new PropertyValues<int>(x1.WorkingSetSizeMode, x2.WorkingSetSizeMode));

            // Uses double.Equals, so NaN equals NaN and counts as no change, while any other tiny
            // difference is reported.
            if (!x1.CpuThrottlePercentage.Equals(x2.CpuThrottlePercentage))
                diff.Add(propertyNamePath + "CpuThrottlePercentage", new PropertyValues<double>(x1.CpuThrottlePercentage, x2.CpuThrottlePercentage));

            if (!x1.StandardReload.Equals(x2.StandardReload))
                diff.Add(propertyNamePath + "StandardReload", new PropertyValues<bool>(x1.StandardReload, x2.StandardReload));

            // Like Equals, this checks the Persisted core masks.
            if (!x1.MaxCoreMaskPersisted.Equals(x2.MaxCoreMaskPersisted))
                diff.Add(propertyNamePath + "MaxCoreMaskPersisted", new PropertyValues<int>(x1.MaxCoreMaskPersisted, x2.MaxCoreMaskPersisted));

            if (!x1.MaxCoreMaskHiPersisted.Equals(x2.MaxCoreMaskHiPersisted))
                diff.Add(propertyNamePath + "MaxCoreMaskHiPersisted", new PropertyValues<int>(x1.MaxCoreMaskHiPersisted, x2.MaxCoreMaskHiPersisted));

            if (!x1.MaxCoreMaskGrp1Persisted.Equals(x2.MaxCoreMaskGrp1Persisted))
                diff.Add(propertyNamePath + "MaxCoreMaskGrp1Persisted", new PropertyValues<int>(x1.MaxCoreMaskGrp1Persisted, x2.MaxCoreMaskGrp1Persisted));

            if (!x1.MaxCoreMaskGrp1HiPersisted.Equals(x2.MaxCoreMaskGrp1HiPersisted))
                diff.Add(propertyNamePath + "MaxCoreMaskGrp1HiPersisted", new PropertyValues<int>(x1.MaxCoreMaskGrp1HiPersisted, x2.MaxCoreMaskGrp1HiPersisted));

            if (!x1.MaxCoreMaskGrp2Persisted.Equals(x2.MaxCoreMaskGrp2Persisted))
                diff.Add(propertyNamePath + "MaxCoreMaskGrp2Persisted", new PropertyValues<int>(x1.MaxCoreMaskGrp2Persisted, x2.MaxCoreMaskGrp2Persisted));

            if (!x1.MaxCoreMaskGrp2HiPersisted.Equals(x2.MaxCoreMaskGrp2HiPersisted))
                diff.Add(propertyNamePath + "MaxCoreMaskGrp2HiPersisted", new PropertyValues<int>(x1.MaxCoreMaskGrp2HiPersisted, x2.MaxCoreMaskGrp2HiPersisted));

            if (!x1.MaxCoreMaskGrp3Persisted.Equals(x2.MaxCoreMaskGrp3Persisted))
                diff.Add(propertyNamePath + "MaxCoreMaskGrp3Persisted", new PropertyValues<int>(x1.MaxCoreMaskGrp3Persisted, x2.MaxCoreMaskGrp3Persisted));

            if (!x1.MaxCoreMaskGrp3HiPersisted.Equals(x2.MaxCoreMaskGrp3HiPersisted))
                diff.Add(propertyNamePath + "MaxCoreMaskGrp3HiPersisted", new PropertyValues<int>(x1.MaxCoreMaskGrp3HiPersisted, x2.MaxCoreMaskGrp3HiPersisted));

            if (!x1.ObjectTimeLimitSec.Equals(x2.ObjectTimeLimitSec))
                diff.Add(propertyNamePath + "ObjectTimeLimitSec", new PropertyValues<int>(x1.ObjectTimeLimitSec, x2.ObjectTimeLimitSec));

            if (!x1.ExportTimeLimitSec.Equals(x2.ExportTimeLimitSec))
                diff.Add(propertyNamePath + "ExportTimeLimitSec", new PropertyValues<int>(x1.ExportTimeLimitSec, x2.ExportTimeLimitSec));

            if (!x1.ReloadTimeLimitSec.Equals(x2.ReloadTimeLimitSec))
                diff.Add(propertyNamePath + "ReloadTimeLimitSec", new PropertyValues<int>(x1.ReloadTimeLimitSec, x2.ReloadTimeLimitSec));

            if (!x1.CreateSearchIndexOnReloadEnabled.Equals(x2.CreateSearchIndexOnReloadEnabled))
                diff.Add(propertyNamePath + "CreateSearchIndexOnReloadEnabled", new PropertyValues<bool>(x1.CreateSearchIndexOnReloadEnabled, x2.CreateSearchIndexOnReloadEnabled));

            if (!x1.HyperCubeMemoryLimit.Equals(x2.HyperCubeMemoryLimit))
                diff.Add(propertyNamePath + "HyperCubeMemoryLimit", new PropertyValues<long>(x1.HyperCubeMemoryLimit, x2.HyperCubeMemoryLimit));

            if (!x1.ExportMemoryLimit.Equals(x2.ExportMemoryLimit))
                diff.Add(propertyNamePath + "ExportMemoryLimit", new PropertyValues<long>(x1.ExportMemoryLimit, x2.ExportMemoryLimit));

            if (!x1.ReloadMemoryLimit.Equals(x2.ReloadMemoryLimit))
                diff.Add(propertyNamePath + "ReloadMemoryLimit", new PropertyValues<long>(x1.ReloadMemoryLimit, x2.ReloadMemoryLimit));

            if (!x1.QrsHttpNotificationPort.Equals(x2.QrsHttpNotificationPort))
                diff.Add(propertyNamePath + "QrsHttpNotificationPort", new PropertyValues<int>(x1.QrsHttpNotificationPort, x2.QrsHttpNotificationPort));

            // If nothing differs, the diff comes back with no entries added by this method.
            return diff;
        }
    }
}
