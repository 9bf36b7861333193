/*
 * Tab page that passes number 0 and the user type's string form to BrarovoTabPage.
 */
using Brarovo.Data;
using Brarovo.UI.Common;

namespace Brarovo.UI
{
    public class PartnerManagerTab : BrarovoTabPage
    {
        public PartnerManagerTab(string caption, UserType userType) : base(caption, 0, userType.ToString())
        {
        }
    }
}
