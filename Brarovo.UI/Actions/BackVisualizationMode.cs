namespace Brarovo.UI
{
    /// <summary>
    /// How the back office is shown to its user.
    /// </summary>
    public enum BackVisualizationMode
    {
        Local,
        Remoting
    }
}
