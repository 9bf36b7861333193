/*
 * Base of start page blocks whose subclasses supply only the items. Init and Refresh both copy
 * GetItems into a list and hand it to the block, which replaces what it shows. IsInitialized turns
 * true only after the first Refresh returns, so it stays false if that call throws.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.UI.StartPage
{
  /// <summary>
  /// A start page block that shows the items it reads.
  /// </summary>
  public abstract class StartPageWidget : IStartPageWidget
  {
    private readonly StartPageRichTextBlock block;

    protected StartPageWidget(string id, StartPageRichTextBlock block)
    {
      Id = id;
      this.block = block;
    }

    public string Id { get; private set; }

    public bool IsInitialized { get; private set; }

    public void Init()
    {
      Refresh();
      IsInitialized = true;
    }

    public void Refresh()
    {
      block.SetItems(GetItems().ToList());
    }

    public virtual void Close()
    {
    }

    protected abstract IEnumerable<StartPageInfoItem> GetItems();
  }
}
