/*
 * A fixed dialog with a combo of the shipped cultures, preselecting the current one. OK writes the
 * chosen culture's name to Config.Culture and saves it before the dialog closes; Cancel saves
 * nothing.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Common;
using Brarovo.Framework.Localization;
using Brarovo.UI.Properties;

namespace Brarovo.Configuration.Localization
{
    /// <summary>
    /// Chooses the language of the program's texts among those it ships resources for; the choice
    /// is used from the next start.
    /// </summary>
    public class CultureConfigForm : XtraForm
    {
        internal readonly ComboBoxEdit comboCulture = new ComboBoxEdit { Bounds = new Rectangle(12, 32, 296, 20) };

        public CultureConfigForm()
        {
            Text = CommonBackOfficeResources.NavigationPanelMenuItemAppLanguage;
            ClientSize = new Size(320, 96);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            // ShippedCultures rescans the program folder on every read: here, and up to twice more
            // on the next line.
            comboCulture.Properties.Items.AddRange(ShippedCultures);
            // Names must match exactly. With the current culture de-DE and only a de folder,
            // nothing matches, so English, which is always first, is chosen.
            comboCulture.EditValue = ShippedCultures.FirstOrDefault(c => c.Name == Localizer.Culture.Name) ?? ShippedCultures[0];
            var ok = new SimpleButton { Text = CommonBackOfficeResources.OkButtonCaption, Bounds = new Rectangle(152, 64, 75, 23), DialogResult = DialogResult.OK };
            var cancel = new SimpleButton { Text = CommonBackOfficeResources.CancelButtonCaption, Bounds = new Rectangle(233, 64, 75, 23), DialogResult = DialogResult.Cancel };
            ok.Click += (sender, args) =>
            {
                // EditValue holds the CultureInfo itself, because the items are CultureInfo
                // objects.
                Config.Culture = ((CultureInfo)comboCulture.EditValue).Name;
                Config.Save();
            };
            Controls.AddRange(new Control[] { new LabelControl { Text = CommonBackOfficeResources.CultureConfigFormNextStart, Location = new Point(12, 10) }, comboCulture, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// English, the language of the neutral resources, and each culture with a folder of
        /// satellite resources beside the program.
        /// </summary>
        public static CultureInfo[] ShippedCultures
        {
            get
            {
                // English comes first, then one culture for each subfolder that holds at least one
                // *.resources.dll and is named after a known culture. For example, a folder named
                // fr with such a file adds French, while a folder named plugins with such files is
                // dropped.
                return new[] { new CultureInfo("en") }.Concat(Directory.GetDirectories(AppDomain.CurrentDomain.BaseDirectory)
                    .Where(dir => Directory.GetFiles(dir, "*.resources.dll").Any())
                    .Select(dir => CultureInfo.GetCultures(CultureTypes.AllCultures).FirstOrDefault(c => c.Name == Path.GetFileName(dir)))
                    .Where(c => c != null)).ToArray();
            }
        }
    }
}
