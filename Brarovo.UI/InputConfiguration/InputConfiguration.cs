/*
 * Shows the three device configs in property grids, one tab each, with OK and Cancel buttons. The
 * grids edit the config objects directly. On close, each config is saved if the result is OK and
 * loaded again otherwise. BlockOnHold on the keyboard input service is on from load until close.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Input.Processors;
using Brarovo.Input.Processors.Services.Keyboard;
using Brarovo.UI.Common.src.CardProcessing;
using Brarovo.UI.Common.Terminal.Client;
using Brarovo.UI.Properties;

namespace Brarovo.UI.InputConfiguration
{
    /// <summary>
    /// Edits the settings of the reader devices, the card reader and the data terminal, and saves
    /// them on OK. While it is open, held keys reach its editors instead of the readers' input.
    /// </summary>
    public class InputConfiguration : XtraForm
    {
        private readonly ReaderDevicesConfig readerDevicesConfig;
        private readonly KeyboardInputService keyboardInputService;
        internal readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public InputConfiguration(ReaderDevicesConfig readerDevicesConfig, KeyboardInputService keyboardInputService)
        {
            this.readerDevicesConfig = readerDevicesConfig;
            this.keyboardInputService = keyboardInputService;
            Text = CommonBackOfficeResources.InputConfigurationCaption;
            ClientSize = new Size(420, 320);
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            var cancel = new SimpleButton { Text = CommonBackOfficeResources.CancelButtonCaption, DialogResult = DialogResult.Cancel };
            var ok = new SimpleButton { Text = CommonBackOfficeResources.OkButtonCaption, DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(tabs);
            // Added after the tabs, so the button bar docks to the bottom first and the tabs fill
            // what is left.
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Config and DataTerminalConfig must be set before the form loads, because their pages are
        /// built only in OnLoad.
        /// </summary>
        public CardReaderConfig Config { get; set; }

        public DataTerminalDriverConfig DataTerminalConfig { get; set; }

        protected override void OnLoad(System.EventArgs e)
        {
            // Pages are built here rather than in the constructor because two of the configs are
            // assigned through properties after construction.
            AddPage(CommonBackOfficeResources.InputConfigurationReaderDevices, readerDevicesConfig);
            AddPage(CommonBackOfficeResources.InputConfigurationCardReader, Config);
            AddPage(CommonBackOfficeResources.InputConfigurationDataTerminal, DataTerminalConfig);
            keyboardInputService.BlockOnHold = true;
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Turned off first, before any config is saved or loaded.
            keyboardInputService.BlockOnHold = false;
            foreach (var config in new DeviceConfig[] { readerDevicesConfig, Config, DataTerminalConfig })
            {
                // Closing through Cancel or the window's close box leaves the result other than
                // OK, so Load is called on every config instead of Save.
                if (DialogResult == DialogResult.OK)
                {
                    config.Save();
                }
                else
                {
                    config.Load();
                }
            }
            base.OnFormClosed(e);
        }

        private void AddPage(string caption, DeviceConfig config)
        {
            var page = new TabPage(caption);
            // The grid changes the config object itself; its toolbar is hidden.
            page.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = config, ToolbarVisible = false });
            tabs.TabPages.Add(page);
        }
    }
}
