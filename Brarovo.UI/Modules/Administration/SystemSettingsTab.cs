/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Administration
{
    public class SystemSettingsTab : BrarovoTabPage
    {
        public SystemSettingsTab(string caption) : base(caption)
        {
        }
    }
}
