using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Properties;

namespace Brarovo.UI.StartPage
{
  /// <summary>
  /// The block of the company's announcements on the server, the newest first.
  /// </summary>
  public class AnnouncementsStartPageWidget : StartPageWidget
  {
    private readonly bool showOld;

    /// <summary>
    /// Without showOld, announcements older than 30 days are left out.
    /// </summary>
    public AnnouncementsStartPageWidget(StartPageRichTextBlock block, bool showOld) : base("Announcements", block)
    {
      this.showOld = showOld;
    }

    protected override IEnumerable<StartPageInfoItem> GetItems()
    {
      return EntityManager.INSTANCE.GetAllNotDeleted<Announcement>(a => showOld || a.Date >= DateTime.Today.AddDays(-30))
        .OrderByDescending(a => a.Date)
        .Select(a => new StartPageInfoItem(a.Header, a.Text, CommonBackOfficeResources.StartPageReadMore, a.Url, date: a.Date));
    }
  }
}
