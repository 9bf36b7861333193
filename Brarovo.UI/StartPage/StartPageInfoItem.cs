/*
 * Describes one entry shown by a start-page widget. An entry holds a header with an optional
 * colour, details text, an optional picture, date and priority, and a list of links. Each link
 * either points to a URL or runs an action. The convenience constructors build at most one link
 * and then call the main constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Brarovo.UI.StartPage
{
  public class StartPageInfoItem
  {
    /// <summary>
    /// A link carries its text plus either a URL or an action, depending on which constructor built
    /// it. The other of the two stays null.
    /// </summary>
    public class ItemLink
    {
      public ItemLink(string linkText, string url)
      {
        Url = url;
        Text = linkText;
      }

      public ItemLink(string linkText, Action linkAction)
      {
        Text = linkText;
        Action = linkAction;
      }

      public string Url { get; set; }

      public string Text { get; set; }

      public Action Action { get; set; }
    }

    /// <summary>
    /// The list object is fixed for the item's lifetime. Callers add further links through Links,
    /// which returns this same list.
    /// </summary>
    private readonly IList<ItemLink> links = new List<ItemLink>();

    public StartPageInfoItem(string header, string details, ItemLink link = null, Color? headerColor = default(Color?), Image picture = null, DateTime? date = default(DateTime?), int priority = 0)
    {
      Header = header;
      HeaderColor = headerColor;
      Details = details;
      Picture = picture;
      Date = date;
      Priority = priority;

      links.Clear();
      if (link != null)
      {
        links.Add(link);
      }
    }

    /// <summary>
    /// A null, empty or whitespace url produces no link at all, so the entry is shown without one
    /// and linkText is dropped.
    /// </summary>
    public StartPageInfoItem(string header, string details, string linkText, string url, Color? headerColor = default(Color?), Image picture = null, DateTime? date = null, int priority = 0) :
      this(header, details, string.IsNullOrWhiteSpace(url) ? null : new ItemLink(linkText, url), headerColor, picture, date, priority)
    {
    }

    /// <summary>
    /// This overload always creates a link, even when linkAction is null, and leaves the priority
    /// at 0.
    /// </summary>
    public StartPageInfoItem(string header, string details, string linkText, Action linkAction, Color? headerColor = default(Color?), Image picture = null, DateTime? date = default(DateTime?)) :
      this(header, details, new ItemLink(linkText, linkAction), headerColor, picture, date)
    {
    }

    public IList<ItemLink> Links
    {
      get
      {
        return links;
      }
    }

    public string Header { get; set; }

    public Color? HeaderColor { get; set; }

    public string Details { get; set; }

    public Image Picture { get; set; }

    public DateTime? Date { get; set; }

    public int Priority { get; private set; }

    public string DateStr
    {
      get
      {
        if (!Date.HasValue)
        {
          return null;
        }

        // The "d" format gives the short date pattern of the current thread culture, which is why
        // widget tasks set the culture first.
        return Date.Value.ToString("d");
      }
    }
  }
}
