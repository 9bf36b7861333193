/*
 * Tab page that forwards the caller's caption to BrarovoTabPage and adds nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.UploadNomenclatureToScales
{
    public class UploadNomenclatureTab : BrarovoTabPage
    {
        public UploadNomenclatureTab(string caption) : base(caption)
        {
        }
    }
}
