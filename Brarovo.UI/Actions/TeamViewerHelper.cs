using System;
using System.Diagnostics;
using log4net;

namespace Brarovo.Common.TeamViewer
{
    public static class TeamViewerHelper
    {
        /// <summary>
        /// Starts TeamViewer from the path in the settings ("TeamViewerPath"); when there is none or
        /// it can't start, logs why and calls onError.
        /// </summary>
        public static void RunTeamViewer(ILog logger, Action onError)
        {
            var path = Config.File["TeamViewerPath"];
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    throw new InvalidOperationException("No TeamViewer path is set.");
                }
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = false });
            }
            catch (Exception e)
            {
                logger.Error("TeamViewer can't start from '" + path + "'", e);
                onError();
            }
        }
    }
}
