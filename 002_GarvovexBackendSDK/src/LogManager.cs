/*
 * Implements IQSLogManager as a manager that configures nothing and hands out one logger. Every
 * GetLogger overload returns the same static Log instance whatever facility, name, domain,
 * assembly or type it is given. Every setter returns without storing its input, so the getters
 * below cannot reflect earlier calls.
 */
using System.Collections.Generic;
using System.Reflection;
using Garvovex.Sense.Logging;

namespace Garvovex.Backend.SDK
{
    internal class LogManager : IQSLogManager
    {
        /// <summary>
        /// Created once when the class is initialized and shared by all LogManager instances; Log
        /// has no fields, so sharing it across threads leaves nothing to coordinate.
        /// </summary>
        private static readonly IQSLog _log = new Log();

        public IQSLog GetLogger(Facility facility, string name)
        {
            return _log;
        }

        public IQSLog GetLogger(Facility facility, string domain, string name)
        {
            return _log;
        }

        public IQSLog GetLogger(Facility facility, Assembly assembly, string name)
        {
            return _log;
        }

        public IQSLog GetLogger(Facility facility, System.Type type)
        {
            return _log;
        }

        public IQSLog GetLogger(Facility facility, string domain, System.Type type)
        {
            return _log;
        }

        public IQSLog GetLogger(Facility facility, Assembly assembly, System.Type type)
        {
            return _log;
        }

        /// <summary>
        /// Configuration calls are accepted and dropped: no column, filter, appender, path,
        /// algorithm or level value is kept or validated, so null arguments pass without error.
        /// </summary>
        public void SetAdditionalColumns(Facility facility, IEnumerable<string> columns)
        {
        }

        public void SetAdditionalColumns(ILogDataFacilityMapping config)
        {
        }

        public void SetFilterProperties(IEnumerable<System.Tuple<Facility, System.Tuple<string, string>>> filterProperties)
        {
        }

        public void SetConfiguration(IQSLoggingConfiguration config)
        {
        }

        public void SetConfiguration(IDictionary<Facility, LogFacilityConfig> config)
        {
        }

        public void SetCustomAppenderConfiguration(Facility facility, string xmlAppenderConfiguration)
        {
        }

        public void SetLogConfigurationFilePath(string path)
        {
        }

        /// <summary>
        /// Returns null rather than a path, so a caller must handle null; for example,
        /// Path.Combine(GetLogConfigurationFilePath(), "x") would throw ArgumentNullException.
        /// </summary>
        public string GetLogConfigurationFilePath()
        {
            return null;
        }

        public void SetLogFilePath(string path)
        {
        }

        public IDictionary<Facility, LogFacilityConfig> GetConfiguration()
        {
            return null;
        }

        public void SetSignatureAlgorithm(IDigestAlgorithm signatureAlgorithm)
        {
        }

        public void SetChecksumAlgorithm(IDigestAlgorithm checksumAlgorithm)
        {
        }

        public void SetLogLevel(IDictionary<Facility, QSLogLevel> loglevels)
        {
        }

        /// <summary>
        /// The context properties also return null, so code that sets values through GlobalContext,
        /// ThreadContext or LogicalThreadContext without a null check gets a
        /// NullReferenceException.
        /// </summary>
        public IGlobalContext GlobalContext
        {
            get
            {
                return null;
            }
        }

        public IThreadContext ThreadContext
        {
            get
            {
                return null;
            }
        }

        public ILogicalThreadContext LogicalThreadContext
        {
            get
            {
                return null;
            }
        }

        public string LogFilePath
        {
            get
            {
                return null;
            }
        }

        public IDictionary<Facility, LogFacilityConfig> DefaultLogSettings
        {
            get
            {
                return null;
            }
        }
    }
}
