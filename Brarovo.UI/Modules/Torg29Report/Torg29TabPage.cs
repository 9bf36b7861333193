/*
 * Tab page that forwards the given caption to BrarovoTabPage, adding nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Torg29Report
{
    public class Torg29TabPage : BrarovoTabPage
    {
        public Torg29TabPage(string caption) : base(caption)
        {
        }
    }
}
