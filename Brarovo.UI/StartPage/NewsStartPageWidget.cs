using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel.Syndication;
using System.Xml;
using Brarovo.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.StartPage
{
  /// <summary>
  /// The block of the news that the feed of the settings brings.
  /// </summary>
  public class NewsStartPageWidget : StartPageWidget
  {
    private readonly RssParsingStartPageNewsInfoItemsGetter getter;

    public NewsStartPageWidget(StartPageRichTextBlock block, RssParsingStartPageNewsInfoItemsGetter getter) : base("News", block)
    {
      this.getter = getter;
    }

    protected override IEnumerable<StartPageInfoItem> GetItems()
    {
      return getter.GetNewsItems();
    }

    /// <summary>
    /// Reads the RSS feed at the address of the settings ("NewsFeedUrl": an URL, or a path beside
    /// the program).
    /// </summary>
    public class RssParsingStartPageNewsInfoItemsGetter : IDisposable
    {
      private readonly WebClient client = new WebClient();

      /// <summary>
      /// The feed's items; none when it can't be read.
      /// </summary>
      public IEnumerable<StartPageInfoItem> GetNewsItems()
      {
        try
        {
          Uri url;
          if (!Uri.TryCreate(Config.File["NewsFeedUrl"], UriKind.Absolute, out url))
          {
            url = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Config.File["NewsFeedUrl"]));
          }
          using (var reader = XmlReader.Create(new StringReader(client.DownloadString(url))))
          {
            return SyndicationFeed.Load(reader).Items.Select(item => new StartPageInfoItem(item.Title.Text, item.Summary?.Text,
              CommonBackOfficeResources.StartPageReadMore, item.Links.FirstOrDefault()?.Uri.ToString(), date: item.PublishDate.DateTime)).ToList();
          }
        }
        catch (Exception)
        {
          return Enumerable.Empty<StartPageInfoItem>();
        }
      }

      public void Dispose()
      {
        client.Dispose();
      }
    }
  }
}
