using System;

namespace TelsaRex.Util
{
    /// <summary>
    /// Outcome of a database operation: the shared Ok instance for success, or an instance holding
    /// the exception that made it fail. Callers compare against Ok by reference.
    /// </summary>
    public class PgOperationResult
    {
        public static readonly PgOperationResult Ok = new PgOperationResult(null);

        private readonly Exception _exception;

        public PgOperationResult(Exception exception)
        {
            _exception = exception;
        }

        public string Message => _exception?.Message ?? "Ok";

        public Exception GetException()
        {
            return _exception;
        }
    }
}
