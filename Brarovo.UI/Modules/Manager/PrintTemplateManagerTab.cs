/*
 * Tab page with a fixed resource caption that passes the number and showFunctionReference to
 * BrarovoTabPage, the flag as the text "True" or "False"; by default these are 0 and "True".
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.PrintTemplates.Manager
{
    public class PrintTemplateManagerTab : BrarovoTabPage
    {
        public PrintTemplateManagerTab(int number = 0, bool showFunctionReference = true)
            : base(CommonBackOfficeResources.PrintTemplateManagerTabCaption, number, showFunctionReference.ToString())
        {
        }
    }
}
