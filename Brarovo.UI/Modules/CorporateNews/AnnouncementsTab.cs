/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.CorporateNews
{
    public class AnnouncementsTab : BrarovoTabPage
    {
        public AnnouncementsTab(string caption) : base(caption)
        {
        }
    }
}
