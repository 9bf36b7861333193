/*
 * Builds the start page. It wires one rich-text block to each of three widgets, all kept in one
 * list. When the control loads, a background task runs two things at once: it sets up the
 * release-notes overlay and it starts each widget's Init on the thread pool. It then waits for all
 * of them. Close tears the widgets down again, and RefreshWidget lets other code refresh a single
 * widget by its id through the tab manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using Brarovo.BackApi.Core.BackgroundTask;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework;
using Brarovo.Framework.Common;
using Brarovo.Framework.Localization;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.StartPage
{
  public partial class StartPageControl : XtraUserControl, IExtendedBrarovoTabPageControl
  {
    /// <summary>
    /// Stays null unless ShowReleaseNotesIfNeeded decides in the current load that release notes
    /// must be shown.
    /// </summary>
    private ReleaseNotesStartPageControl releaseNotesControl;
    /// <summary>
    /// Set only in the news branch of the constructor, so it can be null. Close disposes it only
    /// when present.
    /// </summary>
    private readonly NewsStartPageWidget.RssParsingStartPageNewsInfoItemsGetter newsInfoItemsGetter;

    /// <summary>
    /// Holds widgets in the order they are added. GetWidget returns the first match by id, so a
    /// duplicate id hides the later widget.
    /// </summary>
    private readonly List<IStartPageWidget> widgets = new List<IStartPageWidget>();

    private readonly ManualResetEventSlim releaseNotesManualResetEvent = new ManualResetEventSlim();
    
    public StartPageControl()
    {
      InitializeComponent();

      // Under the designer, the constructor stops after the layout is built, so no widgets are
      // created and the list stays empty.
      if (VsHelper.IsDesigntime)
      {
        return;
      }

      if (!"https://integration.talrodex.example/v1/news/get".IsNullOrWhiteSpace())
      {
        newsInfoItemsGetter = new NewsStartPageWidget.RssParsingStartPageNewsInfoItemsGetter();
        widgets.Add(new NewsStartPageWidget(startPageRichTextBlockGlobalNews, newsInfoItemsGetter));
        // The block's title from resources acts as a format string, and its placeholder receives
        // the news source name.
        startPageRichTextBlockGlobalNews.Title = string.Format(startPageRichTextBlockGlobalNews.Title, "Talrodex");
      }
      else
      {
        // Without a news source the block stays in the layout but is hidden, and no news widget is
        // added.
        startPageRichTextBlockGlobalNews.Visible = false;
      }

      widgets.Add(new DiagnosticsStartPageWidget(startPageRichTextBlockDiagnostics));

      widgets.Add(new AnnouncementsStartPageWidget(startPageRichTextBlockAnnouncements, false));
    }

    public void Close()
    {
      // Widgets whose Init never finished are skipped, so Close is only called on ones that were
      // set up.
      foreach (var widget in widgets.Where(w => w.IsInitialized))
      {
        widget.Close();
      }
      newsInfoItemsGetter?.Dispose();
    }

    public IStartPageWidget GetWidget(string widgetId)
    {
      return widgets.FirstOrDefault(w => w.Id == widgetId);
    }

    public static void RefreshWidget(string widgetId)
    {
      // Returns quietly when no tab with this id is open or the widget is unknown, so callers need
      // no checks of their own.
      var startPageControl = (StartPageControl)TabManager.INSTANCE.GetControlById("StartPage");
      if (startPageControl == null)
      {
        return;
      }

      var widget = startPageControl.GetWidget(widgetId);
      if (widget == null)
      {
        return;
      }

      widget.Refresh();
    }

    private static void SetThreadCultures()
    {
      // Pool threads do not pick up the user's chosen language, so each task copies it before
      // doing culture-dependent work.
      Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture = Localizer.Culture;
    }

    private void StartPageControl_Load(object sender, EventArgs e)
    {
      TabManager.INSTANCE.GetTabById("StartPage").Image = CommonBackOfficeResources.startpage_tab_icon;

      // The release-notes setup and every widget Init run concurrently. WaitAll blocks only this
      // background task, not the UI thread.
      this.StartBackgroundTask(context =>
      {
        try
        {
          context.DisableUiCancellation();

          var allTasks = new List<Task>();
          // The continuation runs whether the check succeeded or not. Once the check is done, it
          // raises an already created overlay above the other controls on the UI thread.
          var showReleaseNotesTask = this.ShowReleaseNotesIfNeeded().ContinueWith(prevTask =>
          {
            SetThreadCultures();

            // релизнотсы поверх стартовой страницы
            if (this.releaseNotesControl != null)
            {
              GuiHelper.InvokeLater(() =>
              {
                this.releaseNotesControl.SuspendLayout();
                try
                {
                  this.releaseNotesControl.Visible = true;
                  this.releaseNotesControl.BringToFront();
                }
                finally
                {
                  this.releaseNotesControl.ResumeLayout();
                }

                // Focus is given only when the overlay actually holds a loaded document.
                if (this.releaseNotesControl.RichEditControl.Document != null)
                {
                  this.releaseNotesControl.Focus();
                }
              });
            }
          });

          allTasks.Add(showReleaseNotesTask);

          allTasks.AddRange(this.StartInitWidgetTasks());

          // If the control is disposed while tasks are still running, the resulting
          // ObjectDisposedException is swallowed. An AggregateException is swallowed only when
          // every inner exception is of that kind; anything else propagates.
          Task.WaitAll(allTasks.ToArray());
        }
        catch (ObjectDisposedException)
        {
        }
        catch (AggregateException e) when (e.Flatten().InnerExceptions.All(inner => inner is ObjectDisposedException))
        {
        }
      });
    }

    /// <summary>
    /// Вывести страницу с release notes, если нужно.
    /// </summary>
    private Task ShowReleaseNotesIfNeeded()
    {
      // Cleared before the task starts, so the continuation cannot reuse an overlay from an
      // earlier load.
      this.releaseNotesControl = null;

      return Task.Factory.StartNew(() =>
      {
        if (!LocalizationHelper.ShowReleaseNotes)
        {
          return;
        }

        if (VersionInfo.String != Config.BackVersion)
        {
          Config.BackVersion = VersionInfo.String;
          Config.Save();
        }

        // The flag is raised on a first run (no stored version) or when the major or minor part
        // changes. Going from 2.3.1 to 2.3.5 leaves the flag as it was, while 2.3.1 to 2.4.0 sets
        // it. This method never clears the flag.
        if (VersionInfo.String != UserConfig.Instance.BackVersion)
        {
          if (string.IsNullOrEmpty(UserConfig.Instance.BackVersion))
          {
            UserConfig.Instance.ShowReleaseNotesAfterLaunch = true;
          }
          else
          {
            Version appVersion = new Version(VersionInfo.String);
            Version userMetaVersion = new Version(UserConfig.Instance.BackVersion);

            if (appVersion.Major != userMetaVersion.Major || appVersion.Minor != userMetaVersion.Minor)
            {
              UserConfig.Instance.ShowReleaseNotesAfterLaunch = true;
            }
          }

          UserConfig.Instance.BackVersion = VersionInfo.String;
          UserConfig.Instance.Save();
        }

        if (UserConfig.Instance.ShowReleaseNotesAfterLaunch)
        {
          // рамка должна быть примерно на 2/3 высоты всего окна, но не более некоторого 'идеального' соотношения ширины к высоте

          const float ratio = 1.875f;
          this.InvokeIfNeeded(() =>
          {
            // Example with a 1600x900 control: height is min(900, max(600, 400)) = 600 and width
            // is min(1600, max(1066.7, 750)) = 1066.7. Width then stays at 1066.7 because it is
            // below 600*1.875 = 1125, and height becomes 1066.7/1.875 ≈ 568.9. That gives a
            // 1066x568 box at Left 267, Top 166.
            float height = Math.Min(Height, Math.Max(Height / 1.5f, 400));
            float width = Math.Min(Width, Math.Max(Width / 1.5f, 750));

            width = Math.Min(width, height * ratio);
            height = width / ratio;

            this.releaseNotesControl = new ReleaseNotesStartPageControl
            {
              Width = (int) width,
              Height = (int) height,
              BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle,
              Left = (this.Width - (int) width) / 2,
              Top = (Height - (int) height) / 2,
              MinimumSize = new System.Drawing.Size(750, 400)
            };
            this.Controls.Add(this.releaseNotesControl);
          });
        }
      });
    }

    /// <summary>
    /// Starts one pool task per widget and returns without waiting. The caller decides when to
    /// wait.
    /// </summary>
    private ICollection<Task> StartInitWidgetTasks()
    {
      ICollection<Task> tasks = new List<Task>();

      try
      {
        widgets.ForEach(
          widget => 
          {
            try
            {
              tasks.Add(Task.Factory.StartNew(() =>
              {
                SetThreadCultures();
                widget.Init();
              }));
            }
            catch (ObjectDisposedException)
            {
            }
          });
      }
      catch (ObjectDisposedException)
      {
      }

      return tasks;
    }


    /// <summary>
    /// Always true, so the start page tab reports that it belongs to no group.
    /// </summary>
    public bool TabWithoutGroup
    {
      get { return true; }
    }
  }
}
