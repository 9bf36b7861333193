/*
 * A tab page built without arguments, with its caption taken from CommonBackOfficeResources.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.BRDCustomers.Cities
{
    public class CitiesTabPage : BrarovoTabPage
    {
        public CitiesTabPage() : base(CommonBackOfficeResources.CitiesTabPageCaption)
        {
        }
    }
}
