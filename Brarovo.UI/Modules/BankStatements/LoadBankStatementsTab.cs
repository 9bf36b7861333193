/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.BankStatements
{
    public class LoadBankStatementsTab : BrarovoTabPage
    {
        public LoadBankStatementsTab(string caption) : base(caption)
        {
        }
    }
}
