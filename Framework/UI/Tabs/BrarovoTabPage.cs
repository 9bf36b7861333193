using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// A page of the main window's tabs: its caption, its id, and the control it shows.
    /// </summary>
    public class BrarovoTabPage
    {
        public BrarovoTabPage(string caption, int number = 0, string parameter = null)
        {
            Caption = caption;
            Number = number;
            Parameter = parameter;
        }

        public string Caption { get; private set; }

        /// <summary>
        /// The number the menu gives the page; 0 for none.
        /// </summary>
        public int Number { get; private set; }

        /// <summary>
        /// What the page shows among the pages of its kind, such as a report's mode; null for none.
        /// </summary>
        public string Parameter { get; private set; }

        /// <summary>
        /// Pages of one kind with another caption or parameter are other pages.
        /// </summary>
        public virtual string Id
        {
            get { return GetType().FullName + "|" + Caption + "|" + Parameter; }
        }

        public Image Image { get; set; }

        /// <summary>
        /// The plainest page: its caption over an empty area.
        /// </summary>
        public virtual Control CreateControl()
        {
            var control = new XtraUserControl();
            control.Controls.Add(new LabelControl { Text = Caption, Dock = DockStyle.Top, Padding = new Padding(8), Font = new Font(Control.DefaultFont.FontFamily, 14f) });
            return control;
        }
    }
}
