/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.BankStatements
{
    public class ExportBankStatementsTab : BrarovoTabPage
    {
        public ExportBankStatementsTab(string caption) : base(caption)
        {
        }
    }
}
