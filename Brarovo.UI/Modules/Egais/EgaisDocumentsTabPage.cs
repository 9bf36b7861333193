/*
 * Tab page that forwards the caller's caption unchanged and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Egais
{
    public class EgaisDocumentsTabPage : BrarovoTabPage
    {
        public EgaisDocumentsTabPage(string caption) : base(caption)
        {
        }
    }
}
