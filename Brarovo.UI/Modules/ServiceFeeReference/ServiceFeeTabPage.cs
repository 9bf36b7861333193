/*
 * Tab page that forwards the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.ServiceFeeReference
{
    public class ServiceFeeTabPage : BrarovoTabPage
    {
        public ServiceFeeTabPage(string caption) : base(caption)
        {
        }
    }
}
