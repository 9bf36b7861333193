/*
 * Tab page that passes a fixed caption from the shared back-office resources to BrarovoTabPage,
 * nothing else.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.MarketingSource
{
    public class MarketingSourceTabPage : BrarovoTabPage
    {
        public MarketingSourceTabPage() : base(CommonBackOfficeResources.MarketingSourceTabPageCaption)
        {
        }
    }
}
