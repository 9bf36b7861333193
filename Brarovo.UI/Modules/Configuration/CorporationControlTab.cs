/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.Configuration
{
    public class CorporationControlTab : BrarovoTabPage
    {
        public CorporationControlTab(string caption) : base(caption)
        {
        }
    }
}
