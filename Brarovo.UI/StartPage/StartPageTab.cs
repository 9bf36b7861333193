using System.Windows.Forms;
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.StartPage
{
  /// <summary>
  /// The start page's tab, of which there is one.
  /// </summary>
  public class StartPageTab : BrarovoTabPage
  {
    public StartPageTab() : base(CommonBackOfficeResources.StartPageTabCaption)
    {
    }

    public override string Id
    {
      get { return "StartPage"; }
    }

    public override Control CreateControl()
    {
      return new StartPageControl();
    }
  }
}
