/*
 * Tab page that forwards the given caption and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.StartPage
{
    public class OnlineDocumentationPageTab : BrarovoTabPage
    {
        public OnlineDocumentationPageTab(string caption) : base(caption)
        {
        }
    }
}
