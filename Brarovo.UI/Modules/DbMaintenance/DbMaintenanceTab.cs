/*
 * A tab page whose number defaults to 0 when only a caption is given.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.DbMaintenance
{
    public class DbMaintenanceTab : BrarovoTabPage
    {
        public DbMaintenanceTab(string caption, int number = 0) : base(caption, number)
        {
        }
    }
}
