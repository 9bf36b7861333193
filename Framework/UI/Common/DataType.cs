namespace Brarovo.Framework.UI.Common
{
    /// <summary>
    /// The kind of value a text editor takes.
    /// </summary>
    public enum DataType
    {
        Text
    }
}
