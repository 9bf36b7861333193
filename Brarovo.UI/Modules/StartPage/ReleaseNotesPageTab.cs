/*
 * Tab page that hands its caption straight to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.StartPage
{
    public class ReleaseNotesPageTab : BrarovoTabPage
    {
        public ReleaseNotesPageTab(string caption) : base(caption)
        {
        }
    }
}
