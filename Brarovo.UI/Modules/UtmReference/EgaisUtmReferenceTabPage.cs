/*
 * Tab page that passes the caption it receives to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Egais.UtmReference
{
    public class EgaisUtmReferenceTabPage : BrarovoTabPage
    {
        public EgaisUtmReferenceTabPage(string caption) : base(caption)
        {
        }
    }
}
