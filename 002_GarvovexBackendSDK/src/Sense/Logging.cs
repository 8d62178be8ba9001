using System;
using System.Collections.Generic;
using System.Reflection;

namespace Garvovex.Sense.Logging
{
    /// <summary>
    /// A logger: the message, format and exception overloads per level, each optionally with log data.
    /// </summary>
    public interface IQSLog
    {
        void Debug(object message);
        void Debug(ILogData logData, object message);
        void Debug(object message, System.Exception exception);
        void Debug(ILogData logData, object message, System.Exception exception);
        void DebugFormat(string format, params object[] args);
        void DebugFormat(string format, object arg0);
        void DebugFormat(string format, object arg0, object arg1);
        void DebugFormat(string format, object arg0, object arg1, object arg2);
        void DebugFormat(IFormatProvider provider, string format, params object[] args);
        void DebugFormat(ILogData logData, string format, object arg0);
        void DebugFormat(ILogData logData, string format, object arg0, object arg1);
        void DebugFormat(ILogData logData, string format, object arg0, object arg1, object arg2);
        void DebugFormat(ILogData logData, string format, params object[] args);
        void DebugFormat(ILogData logData, IFormatProvider provider, string format, params object[] args);
        void Info(object message);
        void Info(ILogData logData, object message);
        void Info(object message, System.Exception exception);
        void Info(ILogData logData, object message, System.Exception exception);
        void InfoFormat(string format, params object[] args);
        void InfoFormat(string format, object arg0);
        void InfoFormat(string format, object arg0, object arg1);
        void InfoFormat(string format, object arg0, object arg1, object arg2);
        void InfoFormat(IFormatProvider provider, string format, params object[] args);
        void InfoFormat(ILogData logData, string format, object arg0);
        void InfoFormat(ILogData logData, string format, object arg0, object arg1);
        void InfoFormat(ILogData logData, string format, object arg0, object arg1, object arg2);
        void InfoFormat(ILogData logData, string format, params object[] args);
        void InfoFormat(ILogData logData, IFormatProvider provider, string format, params object[] args);
        void Warn(object message);
        void Warn(ILogData logData, object message);
        void Warn(object message, System.Exception exception);
        void Warn(ILogData logData, object message, System.Exception exception);
        void WarnFormat(string format, params object[] args);
        void WarnFormat(ILogData logData, string format, object arg0);
        void WarnFormat(ILogData logData, string format, object arg0, object arg1);
        void WarnFormat(ILogData logData, string format, object arg0, object arg1, object arg2);
        void WarnFormat(string format, object arg0);
        void WarnFormat(string format, object arg0, object arg1);
        void WarnFormat(string format, object arg0, object arg1, object arg2);
        void WarnFormat(IFormatProvider provider, string format, params object[] args);
        void WarnFormat(ILogData logData, string format, params object[] args);
        void WarnFormat(ILogData logData, IFormatProvider provider, string format, params object[] args);
        void Error(object message);
        void Error(ILogData logData, object message);
        void Error(object message, System.Exception exception);
        void Error(ILogData logData, object message, System.Exception exception);
        void ErrorFormat(string format, params object[] args);
        void ErrorFormat(string format, object arg0);
        void ErrorFormat(string format, object arg0, object arg1);
        void ErrorFormat(string format, object arg0, object arg1, object arg2);
        void ErrorFormat(IFormatProvider provider, string format, params object[] args);
        void ErrorFormat(ILogData logData, string format, object arg0);
        void ErrorFormat(ILogData logData, string format, object arg0, object arg1);
        void ErrorFormat(ILogData logData, string format, object arg0, object arg1, object arg2);
        void ErrorFormat(ILogData logData, string format, params object[] args);
        void ErrorFormat(ILogData logData, IFormatProvider provider, string format, params object[] args);
        void Fatal(object message);
        void Fatal(ILogData logData, object message);
        void Fatal(object message, System.Exception exception);
        void Fatal(ILogData logData, object message, System.Exception exception);
        void FatalFormat(string format, params object[] args);
        void FatalFormat(ILogData logData, string format, object arg0);
        void FatalFormat(ILogData logData, string format, object arg0, object arg1);
        void FatalFormat(ILogData logData, string format, object arg0, object arg1, object arg2);
        void FatalFormat(string format, object arg0);
        void FatalFormat(string format, object arg0, object arg1);
        void FatalFormat(string format, object arg0, object arg1, object arg2);
        void FatalFormat(IFormatProvider provider, string format, params object[] args);
        void FatalFormat(ILogData logData, string format, params object[] args);
        void FatalFormat(ILogData logData, IFormatProvider provider, string format, params object[] args);
        void Debug(Func<object> message);
        void Debug(ILogData logData, Func<object> message);
        void Debug(Func<object> message, System.Exception exception);
        void Debug(ILogData logData, Func<object> message, System.Exception exception);
        void Info(Func<object> message);
        void Info(ILogData logData, Func<object> message);
        void Info(Func<object> message, System.Exception exception);
        void Info(ILogData logData, Func<object> message, System.Exception exception);
        void Warn(Func<object> message);
        void Warn(ILogData logData, Func<object> message);
        void Warn(Func<object> message, System.Exception exception);
        void Warn(ILogData logData, Func<object> message, System.Exception exception);
        void Error(Func<object> message);
        void Error(ILogData logData, Func<object> message);
        void Error(Func<object> message, System.Exception exception);
        void Error(ILogData logData, Func<object> message, System.Exception exception);
        void Fatal(Func<object> message);
        void Fatal(ILogData logData, Func<object> message);
        void Fatal(Func<object> message, System.Exception exception);
        void Fatal(ILogData logData, Func<object> message, System.Exception exception);
        bool IsDebugEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsWarnEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsFatalEnabled { get; }
    }

    /// <summary>
    /// Hands out loggers per facility and takes the logging configuration.
    /// </summary>
    public interface IQSLogManager
    {
        IQSLog GetLogger(Facility facility, string name);
        IQSLog GetLogger(Facility facility, string domain, string name);
        IQSLog GetLogger(Facility facility, Assembly assembly, string name);
        IQSLog GetLogger(Facility facility, System.Type type);
        IQSLog GetLogger(Facility facility, string domain, System.Type type);
        IQSLog GetLogger(Facility facility, Assembly assembly, System.Type type);
        void SetAdditionalColumns(Facility facility, IEnumerable<string> columns);
        void SetAdditionalColumns(ILogDataFacilityMapping config);
        void SetFilterProperties(IEnumerable<System.Tuple<Facility, System.Tuple<string, string>>> filterProperties);
        void SetConfiguration(IQSLoggingConfiguration config);
        void SetConfiguration(IDictionary<Facility, LogFacilityConfig> config);
        void SetCustomAppenderConfiguration(Facility facility, string xmlAppenderConfiguration);
        void SetLogConfigurationFilePath(string path);
        string GetLogConfigurationFilePath();
        void SetLogFilePath(string path);
        IDictionary<Facility, LogFacilityConfig> GetConfiguration();
        void SetSignatureAlgorithm(IDigestAlgorithm signatureAlgorithm);
        void SetChecksumAlgorithm(IDigestAlgorithm checksumAlgorithm);
        void SetLogLevel(IDictionary<Facility, QSLogLevel> loglevels);
        IGlobalContext GlobalContext { get; }
        IThreadContext ThreadContext { get; }
        ILogicalThreadContext LogicalThreadContext { get; }
        string LogFilePath { get; }
        IDictionary<Facility, LogFacilityConfig> DefaultLogSettings { get; }
    }

    /// <summary>Extra column values written with one log entry.</summary>
    public interface ILogData
    {
    }

    /// <summary>The log a logger writes to.</summary>
    public enum Facility
    {
    }

    public enum QSLogLevel
    {
    }

    public class LogFacilityConfig
    {
    }

    public interface IGlobalContext
    {
    }

    public interface IThreadContext
    {
    }

    public interface ILogicalThreadContext
    {
    }

    public interface IQSLoggingConfiguration
    {
    }

    public interface ILogDataFacilityMapping
    {
    }

    public interface IDigestAlgorithm
    {
    }
}
