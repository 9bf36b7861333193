/*
 * Tab page that hands the caller's caption to BrarovoTabPage and adds no members.
 */
using Brarovo.UI.Common;

namespace Brarovo.Export
{
    public class ExportTo1CTab : BrarovoTabPage
    {
        public ExportTo1CTab(string caption) : base(caption)
        {
        }
    }
}
