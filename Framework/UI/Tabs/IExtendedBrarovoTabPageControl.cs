namespace Brarovo.UI.Common
{
    /// <summary>
    /// A control of a tab page that is told when its tab closes.
    /// </summary>
    public interface IExtendedBrarovoTabPageControl
    {
        void Close();
    }
}
