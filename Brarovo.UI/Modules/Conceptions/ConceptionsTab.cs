/*
 * A tab page whose number defaults to 0 when only a caption is given.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.NomenclatureManagement.Conceptions
{
    public class ConceptionsTab : BrarovoTabPage
    {
        public ConceptionsTab(string caption, int number = 0) : base(caption, number)
        {
        }
    }
}
