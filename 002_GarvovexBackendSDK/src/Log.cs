/*
 * Implements IQSLog as a sink that drops everything: every logging overload has an empty body and
 * every level property returns false. LogManager hands this one shared instance to all callers, so
 * anything written through it produces no output. The call itself does nothing beyond returning,
 * though the caller still evaluates its arguments first.
 */
using System;
using Garvovex.Sense.Logging;

namespace Garvovex.Backend.SDK
{
    internal class Log : IQSLog
    {
        /// <summary>
        /// The message object is neither formatted nor converted with ToString, so a message whose
        /// ToString would throw causes no error here.
        /// </summary>
        public void Debug(object message)
        {
        }

        /// <summary>
        /// logData is ignored as well, so a null ILogData is accepted without any check.
        /// </summary>
        public void Debug(ILogData logData, object message)
        {
        }

        /// <summary>
        /// The exception is only received, never rethrown or inspected, so the caller continues as
        /// if logging had succeeded.
        /// </summary>
        public void Debug(object message, System.Exception exception)
        {
        }

        public void Debug(ILogData logData, object message, System.Exception exception)
        {
        }

        /// <summary>
        /// No string.Format call is made, so a malformed format string, or a mismatch between
        /// placeholders and args, never raises FormatException here.
        /// </summary>
        public void DebugFormat(string format, params object[] args)
        {
        }

        /// <summary>
        /// The fixed-arity overloads spare the caller a params array, but the values are discarded
        /// just the same.
        /// </summary>
        public void DebugFormat(string format, object arg0)
        {
        }

        public void DebugFormat(string format, object arg0, object arg1)
        {
        }

        public void DebugFormat(string format, object arg0, object arg1, object arg2)
        {
        }

        /// <summary>
        /// The provider is ignored, and culture has no effect because nothing is formatted.
        /// </summary>
        public void DebugFormat(IFormatProvider provider, string format, params object[] args)
        {
        }

        public void DebugFormat(ILogData logData, string format, object arg0)
        {
        }

        public void DebugFormat(ILogData logData, string format, object arg0, object arg1)
        {
        }

        public void DebugFormat(ILogData logData, string format, object arg0, object arg1, object arg2)
        {
        }

        /// <summary>
        /// A null format or a null args array is accepted, because no argument is checked before
        /// returning.
        /// </summary>
        public void DebugFormat(ILogData logData, string format, params object[] args)
        {
        }

        public void DebugFormat(ILogData logData, IFormatProvider provider, string format, params object[] args)
        {
        }

        /// <summary>
        /// The Info overloads mirror the Debug set one for one and likewise discard every argument.
        /// </summary>
        public void Info(object message)
        {
        }

        public void Info(ILogData logData, object message)
        {
        }

        /// <summary>
        /// As with Debug, an exception given to Info is dropped without a trace.
        /// </summary>
        public void Info(object message, System.Exception exception)
        {
        }

        public void Info(ILogData logData, object message, System.Exception exception)
        {
        }

        public void InfoFormat(string format, params object[] args)
        {
        }

        public void InfoFormat(string format, object arg0)
        {
        }

        public void InfoFormat(string format, object arg0, object arg1)
        {
        }

        public void InfoFormat(string format, object arg0, object arg1, object arg2)
        {
        }

        public void InfoFormat(IFormatProvider provider, string format, params object[] args)
        {
        }

        public void InfoFormat(ILogData logData, string format, object arg0)
        {
        }

        public void InfoFormat(ILogData logData, string format, object arg0, object arg1)
        {
        }

        public void InfoFormat(ILogData logData, string format, object arg0, object arg1, object arg2)
        {
        }

        public void InfoFormat(ILogData logData, string format, params object[] args)
        {
        }

        public void InfoFormat(ILogData logData, IFormatProvider provider, string format, params object[] args)
        {
        }

        public void Warn(object message)
        {
        }

        public void Warn(ILogData logData, object message)
        {
        }

        public void Warn(object message, System.Exception exception)
        {
        }

        public void Warn(ILogData logData, object message, System.Exception exception)
        {
        }

        public void WarnFormat(string format, params object[] args)
        {
        }

        /// <summary>
        /// The Warn overloads are listed in a different order from Debug and Info but cover the
        /// same ten format signatures, all empty; declaration order has no effect on overload
        /// resolution.
        /// </summary>
        public void WarnFormat(ILogData logData, string format, object arg0)
        {
        }

        public void WarnFormat(ILogData logData, string format, object arg0, object arg1)
        {
        }

        public void WarnFormat(ILogData logData, string format, object arg0, object arg1, object arg2)
        {
        }

        public void WarnFormat(string format, object arg0)
        {
        }

        public void WarnFormat(string format, object arg0, object arg1)
        {
        }

        public void WarnFormat(string format, object arg0, object arg1, object arg2)
        {
        }

        public void WarnFormat(IFormatProvider provider, string format, params object[] args)
        {
        }

        public void WarnFormat(ILogData logData, string format, params object[] args)
        {
        }

        public void WarnFormat(ILogData logData, IFormatProvider provider, string format, params object[] args)
        {
        }

        /// <summary>
        /// Error and Fatal are dropped the same way, so failures reported through this logger leave
        /// no record anywhere.
        /// </summary>
        public void Error(object message)
        {
        }

        public void Error(ILogData logData, object message)
        {
        }

        public void Error(object message, System.Exception exception)
        {
        }

        public void Error(ILogData logData, object message, System.Exception exception)
        {
        }

        public void ErrorFormat(string format, params object[] args)
        {
        }

        public void ErrorFormat(string format, object arg0)
        {
        }

        public void ErrorFormat(string format, object arg0, object arg1)
        {
        }

        public void ErrorFormat(string format, object arg0, object arg1, object arg2)
        {
        }

        public void ErrorFormat(IFormatProvider provider, string format, params object[] args)
        {
        }

        public void ErrorFormat(ILogData logData, string format, object arg0)
        {
        }

        public void ErrorFormat(ILogData logData, string format, object arg0, object arg1)
        {
        }

        public void ErrorFormat(ILogData logData, string format, object arg0, object arg1, object arg2)
        {
        }

        public void ErrorFormat(ILogData logData, string format, params object[] args)
        {
        }

        public void ErrorFormat(ILogData logData, IFormatProvider provider, string format, params object[] args)
        {
        }

        /// <summary>
        /// A Fatal message gets no escalation here: nothing is thrown, flushed or terminated, and
        /// the call returns at once.
        /// </summary>
        public void Fatal(object message)
        {
        }

        public void Fatal(ILogData logData, object message)
        {
        }

        public void Fatal(object message, System.Exception exception)
        {
        }

        public void Fatal(ILogData logData, object message, System.Exception exception)
        {
        }

        public void FatalFormat(string format, params object[] args)
        {
        }

        public void FatalFormat(ILogData logData, string format, object arg0)
        {
        }

        public void FatalFormat(ILogData logData, string format, object arg0, object arg1)
        {
        }

        public void FatalFormat(ILogData logData, string format, object arg0, object arg1, object arg2)
        {
        }

        public void FatalFormat(string format, object arg0)
        {
        }

        public void FatalFormat(string format, object arg0, object arg1)
        {
        }

        public void FatalFormat(string format, object arg0, object arg1, object arg2)
        {
        }

        public void FatalFormat(IFormatProvider provider, string format, params object[] args)
        {
        }

        public void FatalFormat(ILogData logData, string format, params object[] args)
        {
        }

        public void FatalFormat(ILogData logData, IFormatProvider provider, string format, params object[] args)
        {
        }

        /// <summary>
        /// The Func&lt;object&gt; overloads never invoke the delegate, so any work or side effect
        /// inside the message factory is skipped entirely.
        /// </summary>
        public void Debug(Func<object> message)
        {
        }

        public void Debug(ILogData logData, Func<object> message)
        {
        }

        public void Debug(Func<object> message, System.Exception exception)
        {
        }

        public void Debug(ILogData logData, Func<object> message, System.Exception exception)
        {
        }

        /// <summary>
        /// The Info through Fatal delegate overloads behave the same way: a factory that would
        /// throw never runs, so it never throws.
        /// </summary>
        public void Info(Func<object> message)
        {
        }

        public void Info(ILogData logData, Func<object> message)
        {
        }

        public void Info(Func<object> message, System.Exception exception)
        {
        }

        public void Info(ILogData logData, Func<object> message, System.Exception exception)
        {
        }

        public void Warn(Func<object> message)
        {
        }

        public void Warn(ILogData logData, Func<object> message)
        {
        }

        public void Warn(Func<object> message, System.Exception exception)
        {
        }

        public void Warn(ILogData logData, Func<object> message, System.Exception exception)
        {
        }

        public void Error(Func<object> message)
        {
        }

        public void Error(ILogData logData, Func<object> message)
        {
        }

        public void Error(Func<object> message, System.Exception exception)
        {
        }

        public void Error(ILogData logData, Func<object> message, System.Exception exception)
        {
        }

        public void Fatal(Func<object> message)
        {
        }

        public void Fatal(ILogData logData, Func<object> message)
        {
        }

        public void Fatal(Func<object> message, System.Exception exception)
        {
        }

        public void Fatal(ILogData logData, Func<object> message, System.Exception exception)
        {
        }

        /// <summary>
        /// All five level checks return false, so callers that test these before building a message
        /// skip that work. Callers that don't test still reach the empty methods above.
        /// </summary>
        public bool IsDebugEnabled => false;
        public bool IsInfoEnabled => false;
        public bool IsWarnEnabled => false;
        public bool IsErrorEnabled => false;
        public bool IsFatalEnabled => false;
    }
}
