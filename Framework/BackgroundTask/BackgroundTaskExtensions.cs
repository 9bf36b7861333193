using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Brarovo.BackApi.Core.BackgroundTask
{
    public static class BackgroundTaskExtensions
    {
        /// <summary>
        /// Runs the work off the UI thread; disposing the control cancels it unless the work has
        /// disabled that.
        /// </summary>
        public static Task StartBackgroundTask(this Control control, Action<BackgroundTaskContext> work)
        {
            var context = new BackgroundTaskContext();
            control.Disposed += (sender, args) => context.CancelFromUi();
            return Task.Run(() => work(context), context.CancellationToken);
        }
    }
}
