/*
 * Passes the caption, 0 and the connection tab's Id to BrarovoTabPage; a null connection tab gives
 * a null Id.
 */
using Brarovo.UI.BraratroBizConnection;
using Brarovo.UI.Common;

namespace Brarovo.UI.BraratroCard5
{
    public class BraratroCard51SettingsTabPage : BrarovoTabPage
    {
        public BraratroCard51SettingsTabPage(string caption, BraratroBizConnectionTab connectionTab)
            : base(caption, 0, connectionTab?.Id)
        {
        }
    }
}
