using System.Threading;

namespace Brarovo.BackApi.Core.BackgroundTask
{
    /// <summary>
    /// What a background task knows of its control: whether the UI has cancelled it.
    /// </summary>
    public class BackgroundTaskContext
    {
        private readonly CancellationTokenSource cancellation = new CancellationTokenSource();

        public bool UiCancellationEnabled { get; private set; } = true;

        public CancellationToken CancellationToken
        {
            get { return cancellation.Token; }
        }

        /// <summary>
        /// The UI can no longer cancel the task: it runs to the end.
        /// </summary>
        public void DisableUiCancellation()
        {
            UiCancellationEnabled = false;
        }

        internal void CancelFromUi()
        {
            if (UiCancellationEnabled)
            {
                cancellation.Cancel();
            }
        }
    }
}
