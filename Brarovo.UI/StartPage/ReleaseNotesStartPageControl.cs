using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using Brarovo.Common;
using Brarovo.Framework.Localization;
using Brarovo.UI.Properties;

namespace Brarovo.UI.StartPage
{
  /// <summary>
  /// The release notes that ship with the program, over the start page until the user closes
  /// them; closing them keeps them from showing at the next launch.
  /// </summary>
  public class ReleaseNotesStartPageControl : XtraUserControl
  {
    internal readonly SimpleButton buttonClose = new SimpleButton { Text = CommonBackOfficeResources.CloseButtonCaption, Dock = DockStyle.Bottom };

    public ReleaseNotesStartPageControl()
    {
      RichEditControl = new RichEditControl { Dock = DockStyle.Fill, ReadOnly = true };
      RichEditControl.LoadDocument(LocalizationHelper.ReleaseNotesFile);
      buttonClose.Click += (sender, args) =>
      {
        Visible = false;
        UserConfig.Instance.ShowReleaseNotesAfterLaunch = false;
        UserConfig.Instance.Save();
      };
      Controls.Add(RichEditControl);
      Controls.Add(buttonClose);
    }

    public RichEditControl RichEditControl { get; private set; }
  }
}
