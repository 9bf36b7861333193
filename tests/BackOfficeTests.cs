/*
 * Tests the main window's tab handling and its start page: tabs open once per id and close their
 * controls, start page widgets fill from news, diagnostics and announcements, release notes appear
 * only on a first run or a higher major or minor version, and info items build links and dates.
 * The constructor signs in, marks the running version as already seen with release notes off, and
 * shows the main form. WaitFor pumps the message loop between polls, so work the window finishes
 * later can complete before a test asserts.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Common;
using Brarovo.Framework.Common;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.StartPage;
using Xunit;

namespace Brarovo.Tests
{
    public class BackOfficeTests : IDisposable
    {
        private readonly MainForm main;

        public BackOfficeTests()
        {
            Ui.SignIn();
            // Storing the running version and turning release notes off keeps them from appearing
            // in tests that are not about them.
            UserConfig.Instance.BackVersion = VersionInfo.String;
            UserConfig.Instance.ShowReleaseNotesAfterLaunch = false;
            main = new MainForm();
            main.Show();
            // Handles pending window messages once, so the window and its start page are processed
            // before any test looks at them.
            Application.DoEvents();
        }

        public void Dispose()
        {
            main.Dispose();
            MainFormInstance.MainForm = null;
        }

        internal static void WaitFor(Func<bool> done)
        {
            // Polls up to 300 times at 20 ms, about 6 s in all, and pumps messages between tries.
            // The final Assert fails the test if done never became true.
            for (var i = 0; i < 300 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Looked up by tab id on every use, so after the start page is closed and reopened this
        /// returns the new control.
        /// </summary>
        private static StartPageControl StartPage => (StartPageControl)TabManager.INSTANCE.GetControlById("StartPage");

        private static string Texts(string block)
        {
            // Joins the texts of the block's item controls with '|'. An empty block gives an empty
            // string.
            return string.Join("|", Ui.Field<StartPageRichTextBlock>(StartPage, block).itemsPanel.Controls.Cast<Control>().Select(c => c.Text));
        }

        private class ClosingTab : BrarovoTabPage
        {
            /// <summary>
            /// One control per tab, kept in a field so a test can compare it with what the manager
            /// returns and see whether it was closed.
            /// </summary>
            public ClosingControl Control = new ClosingControl();

            public ClosingTab() : base("Closing")
            {
            }

            public override Control CreateControl() => Control;
        }

        private class ClosingControl : XtraUserControl, IExtendedBrarovoTabPageControl
        {
            /// <summary>
            /// Counts Close calls, so a test can see that closing the tab closed the control
            /// exactly once.
            /// </summary>
            public int Closed;

            public void Close() => Closed++;
        }

        [Fact]
        public void MainWindowOpensTheStartPageAndTabsOpenOnce()
        {
            Assert.Same(main, MainFormInstance.MainForm);
            Assert.NotNull(TabManager.INSTANCE.GetTabById("StartPage").Image);
            var tab = new ClosingTab();
            var page = TabManager.INSTANCE.OpenTab(tab);
            // A second ClosingTab, built the same way, must get the page that is already open, not
            // a new one.
            Assert.Same(page, TabManager.INSTANCE.OpenTab(new ClosingTab()));
            Assert.Same(tab.Control, TabManager.INSTANCE.GetControlById(tab.Id));
            // Closing the page must call the control's Close once and remove the tab from the
            // manager.
            TabManager.INSTANCE.CloseTab(page);
            Assert.Equal(1, tab.Control.Closed);
            Assert.Null(TabManager.INSTANCE.GetTabById(tab.Id));
        }

        [Fact]
        public void StartPageShowsNewsDiagnosticsAndAnnouncements()
        {
            // The widgets may finish after the window is shown, so the test waits until all three
            // report IsInitialized.
            WaitFor(() => new[] { "News", "Diagnostics", "Announcements" }.All(id => StartPage.GetWidget(id).IsInitialized));
            Assert.Equal("Talrodex news", Ui.Field<StartPageRichTextBlock>(StartPage, "startPageRichTextBlockGlobalNews").Title);
            Assert.Contains("Winter menu templates are ready|", Texts("startPageRichTextBlockGlobalNews"));
            Assert.Contains("The licence has expired", Texts("startPageRichTextBlockDiagnostics"));
            // The start page's announcements leave out 'Autumn menu', while a widget built over a
            // fresh block with true as its second argument includes it.
            Assert.DoesNotContain("Autumn menu", Texts("startPageRichTextBlockAnnouncements"));
            var all = new StartPageRichTextBlock();
            new AnnouncementsStartPageWidget(all, true).Init();
            Assert.Contains("Autumn menu", string.Join("|", all.itemsPanel.Controls.Cast<Control>().Select(c => c.Text)));

            var feed = Config.File["NewsFeedUrl"];
            // With NewsFeedUrl cleared, refreshing empties the news block and makes diagnostics
            // report that no feed is set. An unknown id such as 'None' must not throw. The feed
            // address is restored before the checks.
            Config.File["NewsFeedUrl"] = null;
            StartPageControl.RefreshWidget("News");
            StartPageControl.RefreshWidget("Diagnostics");
            StartPageControl.RefreshWidget("None");
            Config.File["NewsFeedUrl"] = feed;
            Assert.Equal("", Texts("startPageRichTextBlockGlobalNews"));
            Assert.Contains("No news feed is set.", Texts("startPageRichTextBlockDiagnostics"));
            // Refreshing News after the start page tab is closed must not throw.
            TabManager.INSTANCE.CloseTab(TabManager.INSTANCE.GetTabById("StartPage"));
            StartPageControl.RefreshWidget("News");
        }

        [Theory]
        [InlineData(null, true)]
        [InlineData("major", true)]
        [InlineData("minor", true)]
        [InlineData("build", false)]
        public void ReleaseNotesShowOnAFirstRunOrANewMajorOrMinorVersion(string stored, bool shown)
        {
            var version = new Version(VersionInfo.String);
            UserConfig.Instance.BackVersion = stored == "major" ? new Version(version.Major + 1, 0, 0, 0).ToString()
                : stored == "minor" ? new Version(version.Major, version.Minor + 1, 0, 0).ToString()
                : stored == "build" ? new Version(version.Major, version.Minor, version.Build + 1, 0).ToString() : stored;
            // Reopening the start page at a fixed window size runs the version check again against
            // the stored value set above.
            TabManager.INSTANCE.CloseTab(TabManager.INSTANCE.GetTabById("StartPage"));
            main.ClientSize = new System.Drawing.Size(1460, 900);
            TabManager.INSTANCE.OpenTab(new StartPageTab());
            // Opening the start page must end with both stored versions equal to the running one.
            WaitFor(() => UserConfig.Instance.BackVersion == VersionInfo.String && Config.BackVersion == VersionInfo.String);
            Assert.Equal(shown, UserConfig.Instance.ShowReleaseNotesAfterLaunch);
            if (shown)
            {
                WaitFor(() => StartPage.Controls.OfType<ReleaseNotesStartPageControl>().SingleOrDefault()?.Visible == true);
                var notes = StartPage.Controls.OfType<ReleaseNotesStartPageControl>().Single();
                Assert.NotNull(notes.RichEditControl.Document);
                float w = StartPage.Width, h = StartPage.Height;
                // The expected width is the smaller of the width limit min(w, max(w/1.5, 750)) and
                // 1.875 times the height limit min(h, max(h/1.5, 400)), but never below 750. For
                // example, w=1400 and h=800 give 933.3 and 533.3 × 1.875 = 1000, so the width is
                // 933.
                Assert.Equal(Math.Max(750, (int)Math.Min(Math.Min(w, Math.Max(w / 1.5f, 750)), Math.Min(h, Math.Max(h / 1.5f, 400)) * 1.875f)), notes.Width);
                // Close must hide the notes and turn off showing them at the next launch.
                notes.buttonClose.PerformClick();
                Assert.False(notes.Visible || UserConfig.Instance.ShowReleaseNotesAfterLaunch);
            }
        }

        [Fact]
        public void InfoItemLinksAndDates()
        {
            // A last argument of only whitespace gives no link. A null Action still gives one
            // link, whose Action is null.
            Assert.Empty(new StartPageInfoItem("h", "d", "link", " ").Links);
            Assert.Null(new StartPageInfoItem("h", "d", "link", (Action)null).Links.Single().Action);
            var item = new StartPageInfoItem("h", "d", null, date: new DateTime(2026, 12, 14));
            // DateStr is formatted with the thread's current culture each time it is read: day
            // first under de-DE, month first under en-US.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Assert.Equal("14.12.2026", item.DateStr);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Assert.Equal("12/14/2026", item.DateStr);
        }
    }
}
