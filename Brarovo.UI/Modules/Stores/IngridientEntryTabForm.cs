/*
 * Tab page that hands the caller's caption straight to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reports.Stores
{
    public class IngridientEntryTabForm : BrarovoTabPage
    {
        public IngridientEntryTabForm(string caption) : base(caption)
        {
        }
    }
}
