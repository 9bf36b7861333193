/*
 * Tab page that hands BrarovoTabPage a fixed caption from the shared resources, nothing more.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.Survey
{
    public class SurveyItemsTabPage : BrarovoTabPage
    {
        public SurveyItemsTabPage() : base(CommonBackOfficeResources.SurveyItemsTabPageCaption)
        {
        }
    }
}
