/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Administration
{
    public class UserListGridTab : BrarovoTabPage
    {
        public UserListGridTab(string caption) : base(caption)
        {
        }
    }
}
