namespace Garvovex.Sense.Logging
{
    /// <summary>
    /// A logger.
    /// </summary>
    public interface IQSLog
    {
        void Warn(object message, System.Exception exception);
    }

    /// <summary>
    /// Hands out loggers per facility.
    /// </summary>
    public interface IQSLogManager
    {
        IQSLog GetLogger(Facility facility, System.Type type);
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
