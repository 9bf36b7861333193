using Brarovo.Framework.Common;
using Brarovo.UI;
using Brarovo.UI.Properties;

namespace Brarovo.Sync.Application
{
    /// <summary>
    /// The transfer of data to the central office by hand, a module outside this code: its
    /// dialog in its plainest form.
    /// </summary>
    public static class ManualDataTransfer
    {
        public static void RunDataTransfer()
        {
            using (var form = new ModuleDialog(CommonBackOfficeResources.NavigationPanelMenuItemExchangeManualDataTransfer))
            {
                form.ShowDialog(MainFormInstance.MainForm);
            }
        }
    }
}
