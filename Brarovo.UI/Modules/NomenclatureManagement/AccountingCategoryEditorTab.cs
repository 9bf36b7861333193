/*
 * Tab page that passes the caller's caption straight to BrarovoTabPage, adding no members.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.NomenclatureManagement
{
    public class AccountingCategoryEditorTab : BrarovoTabPage
    {
        public AccountingCategoryEditorTab(string caption) : base(caption)
        {
        }
    }
}
