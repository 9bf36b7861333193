/*
 * Tab page that passes the caption it is given straight to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.EDI.EdiSystems
{
    public class EdiSystemsTabPage : BrarovoTabPage
    {
        public EdiSystemsTabPage(string caption) : base(caption)
        {
        }
    }
}
