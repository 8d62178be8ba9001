using System.Collections.Concurrent;
using System.Threading;

namespace Garvovex.Backend.Test.Support
{
    /// <summary>
    /// A concurrent queue whose Waiter is signalled on every Enqueue, so a consumer that finds the
    /// queue empty can wait for the next item instead of spinning. The signal resets when a waiter
    /// is released by it.
    /// </summary>
    public class NotifyingConcurrentQueue<T> : ConcurrentQueue<T>
    {
        private readonly AutoResetEvent _waiter = new AutoResetEvent(false);

        public WaitHandle Waiter
        {
            get { return _waiter; }
        }

        public new void Enqueue(T item)
        {
            base.Enqueue(item);
            _waiter.Set();
        }
    }
}
