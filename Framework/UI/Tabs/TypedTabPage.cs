using System.Windows.Forms;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// A page that shows a new T.
    /// </summary>
    public class TypedTabPage<T> : BrarovoTabPage where T : Control, new()
    {
        public TypedTabPage(string caption, int number, string parameter = null) : base(caption, number, parameter)
        {
        }

        public override Control CreateControl()
        {
            return new T();
        }
    }
}
