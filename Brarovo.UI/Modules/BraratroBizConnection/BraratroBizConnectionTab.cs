/*
 * A tab page that takes only a caption; BraratroCard51SettingsTabPage reads its Id.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.BraratroBizConnection
{
    public class BraratroBizConnectionTab : BrarovoTabPage
    {
        public BraratroBizConnectionTab(string caption) : base(caption)
        {
        }
    }
}
