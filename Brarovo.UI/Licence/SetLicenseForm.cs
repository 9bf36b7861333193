/*
 * A fixed dialog with company-name and licence-id fields, which SetupLicense prefills from the
 * config file. SetupLicense shows the dialog over the main window, checks the id locally and asks
 * the licence service once. On a valid licence it writes both values back to the config file and
 * saves it, then runs the expiry check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Common;
using Brarovo.Framework.Common;
using Brarovo.UI.BraratroBizLicenseQueryController;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Properties;

namespace Brarovo.UI.BraratroBizConnection
{
    /// <summary>
    /// Asks for the company name and the licence id, and has the licence service check them for
    /// this machine.
    /// </summary>
    public class SetLicenseForm : XtraForm
    {
        internal readonly TextEdit textCompanyName = new TextEdit { Bounds = new Rectangle(130, 12, 250, 20) };
        internal readonly TextEdit textLicenseId = new TextEdit { Bounds = new Rectangle(130, 40, 250, 20) };

        public SetLicenseForm()
        {
            Text = CommonBackOfficeResources.SetLicenseFormCaption;
            ClientSize = new Size(392, 104);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            var ok = new SimpleButton { Text = CommonBackOfficeResources.OkButtonCaption, Bounds = new Rectangle(224, 72, 75, 23), DialogResult = DialogResult.OK };
            var cancel = new SimpleButton { Text = CommonBackOfficeResources.CancelButtonCaption, Bounds = new Rectangle(305, 72, 75, 23), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new LabelControl { Text = CommonBackOfficeResources.SetLicenseFormCompanyName, Location = new Point(12, 15) }, textCompanyName,
                new LabelControl { Text = CommonBackOfficeResources.SetLicenseFormLicenseId, Location = new Point(12, 43) }, textLicenseId, ok, cancel
            });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Asks until the user cancels or the service has answered; a licence id that is not a
        /// valid id is refused before any call. The service's description is shown, and the
        /// registration info is handed back and stored only when the licence is accepted.
        /// </summary>
        public static bool SetupLicense(out BraratroBizRegistrationInfo info)
        {
            info = null;
            // Nested initializers set Text on the existing field editors, prefilling them with the
            // stored values.
            using (var form = new SetLicenseForm { textCompanyName = { Text = Config.File["LicenseCompanyName"] }, textLicenseId = { Text = Config.File["LicenseId"] } })
            {
                while (form.ShowDialog(MainFormInstance.MainForm) == DialogResult.OK)
                {
                    Guid licenseId;
                    // The id is trimmed before parsing, so a padded id is accepted. Text that is
                    // not a Guid shows an error, and the dialog opens again with the entries kept.
                    if (!Guid.TryParse(form.textLicenseId.Text.Trim(), out licenseId))
                    {
                        GuiUtil.ShowErrorMessage(form, CommonBackOfficeResources.SetLicenseFormInvalidId);
                        continue;
                    }
                    try
                    {
                        // The company name goes to the service untrimmed, as typed.
                        var result = LicenseQuery.GetLicenseStatus(licenseId, form.textCompanyName.Text);
                        // The description is shown for every status, not only for a valid one.
                        GuiUtil.ShowInfoMessage(form, result.Description);
                        if (result.Status == BraratroBizLicenseStatus.Valid)
                        {
                            // The info holds the hardware id from LicenseQuery alongside the name
                            // and the id.
                            info = new BraratroBizRegistrationInfo(form.textCompanyName.Text, licenseId, LicenseQuery.HardwareId);
                            Config.File["LicenseId"] = licenseId.ToString();
                            Config.File["LicenseCompanyName"] = info.CompanyName;
                            // Saved before the expiry check runs.
                            Config.Save();
                            LicenseExpirationObserver.Check();
                        }
                    }
                    catch (Exception e)
                    {
                        // A service error is shown with its message, and info stays null.
                        GuiUtil.ShowErrorMessage(form, string.Format(CommonBackOfficeResources.SetLicenseFormServiceError, e.Message));
                    }
                    // Any answer or error ends the loop, so a refused licence or a failed call
                    // returns false without asking again.
                    break;
                }
            }
            // True only when a valid licence has filled info.
            return info != null;
        }
    }
}
