/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace CashOperationControl
{
    public class CashOperationControlTab : BrarovoTabPage
    {
        public CashOperationControlTab(string caption) : base(caption)
        {
        }
    }
}
