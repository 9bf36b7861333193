/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Administration
{
    public class RoleGridTab : BrarovoTabPage
    {
        public RoleGridTab(string caption) : base(caption)
        {
        }
    }
}
