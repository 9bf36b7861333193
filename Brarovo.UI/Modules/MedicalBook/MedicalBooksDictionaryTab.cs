/*
 * Tab page that forwards the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.MedicalBook
{
    public class MedicalBooksDictionaryTab : BrarovoTabPage
    {
        public MedicalBooksDictionaryTab(string caption) : base(caption)
        {
        }
    }
}
