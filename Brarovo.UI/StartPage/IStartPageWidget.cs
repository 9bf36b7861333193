namespace Brarovo.UI.StartPage
{
  /// <summary>
  /// A block of the start page that fills itself off the UI thread.
  /// </summary>
  public interface IStartPageWidget
  {
    string Id { get; }

    /// <summary>
    /// True once Init has finished.
    /// </summary>
    bool IsInitialized { get; }

    void Init();

    void Refresh();

    void Close();
  }
}
