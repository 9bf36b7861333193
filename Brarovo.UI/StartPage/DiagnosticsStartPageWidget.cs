/*
 * Checks for an expired license, a missing settings file and an empty news feed setting, and
 * yields one red start-page item for each problem it finds. When no check fails, it yields a
 * single all-clear item instead. The license item carries SetUpLicense as its action, which
 * refreshes the widget under the same "Diagnostics" name given to the base constructor.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Brarovo.Common;
using Brarovo.UI.BraratroBizConnection;
using Brarovo.UI.Properties;

namespace Brarovo.UI.StartPage
{
  /// <summary>
  /// The block of what the program can tell is wrong here.
  /// </summary>
  public class DiagnosticsStartPageWidget : StartPageWidget
  {
    /// <summary>
    /// Keep this name equal to the one passed to RefreshWidget in SetUpLicense.
    /// </summary>
    public DiagnosticsStartPageWidget(StartPageRichTextBlock block) : base("Diagnostics", block)
    {
    }

    /// <summary>
    /// This is an iterator, so the checks run each time the result is enumerated, not when the
    /// method is called.
    /// </summary>
    protected override IEnumerable<StartPageInfoItem> GetItems()
    {
      // Set by every failing check, so the all-clear item appears only when all three checks pass.
      var found = false;
      if (LicenseExpirationObserver.IsLicenseExpired)
      {
        found = true;
        yield return new StartPageInfoItem(CommonBackOfficeResources.DiagnosticsLicenseExpired, CommonBackOfficeResources.DiagnosticsLicenseExpiredDetails,
          CommonBackOfficeResources.NavigationPanelMenuItemAdministrationSetupLicense, SetUpLicense, Color.Firebrick);
      }
      if (!File.Exists(Config.File.Path))
      {
        found = true;
        // The missing path itself is the detail text, so the user can see which file was looked
        // for.
        yield return new StartPageInfoItem(CommonBackOfficeResources.DiagnosticsNoSettings, Config.File.Path, null, (string)null, Color.Firebrick);
      }
      if (string.IsNullOrEmpty(Config.File["NewsFeedUrl"]))
      {
        found = true;
        yield return new StartPageInfoItem(CommonBackOfficeResources.DiagnosticsNoNewsFeed, null, null, (string)null, Color.Firebrick);
      }
      if (!found)
      {
        yield return new StartPageInfoItem(CommonBackOfficeResources.DiagnosticsNoProblems, null);
      }
    }

    private static void SetUpLicense()
    {
      BraratroBizRegistrationInfo info;
      SetLicenseForm.SetupLicense(out info);
      // Runs after the license form returns, so the widget's checks can be shown again with the
      // new license state.
      StartPageControl.RefreshWidget("Diagnostics");
    }
  }
}
