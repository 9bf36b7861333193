using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brarovo.Framework.Common
{
    /// <summary>
    /// A call to the back-office server that runs off the UI thread.
    /// </summary>
    public class ServiceCall<T>
    {
        private readonly Func<T> call;

        public ServiceCall(Func<T> call)
        {
            this.call = call;
        }

        /// <summary>
        /// Runs the call on this thread and gives its result.
        /// </summary>
        public T Call()
        {
            return call();
        }

        /// <summary>
        /// Runs the call on a pool thread and hands its result to resultHandler there; then reports
        /// whether it failed, with the exception, to completionHandler on the caller's
        /// synchronization context (the UI thread when called from it).
        /// </summary>
        public Task CallAsync(Action<T> resultHandler, Action<bool, Exception> completionHandler)
        {
            var context = SynchronizationContext.Current;
            return Task.Run(() =>
            {
                Exception error = null;
                try
                {
                    resultHandler(call());
                }
                catch (Exception e)
                {
                    error = e;
                }
                if (context != null)
                {
                    context.Post(state => completionHandler(error != null, error), null);
                }
                else
                {
                    completionHandler(error != null, error);
                }
            });
        }
    }
}
