/*
 * Tab page that forwards the caller's caption to BrarovoTabPage and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Egais.OrganizationReference
{
    public class EgaisOrganizationReferenceTabPage : BrarovoTabPage
    {
        public EgaisOrganizationReferenceTabPage(string caption) : base(caption)
        {
        }
    }
}
