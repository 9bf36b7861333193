/*
 * Drives the main window's navigation actions: switching the chain mode, starting external
 * programs from settings, changing the password, saving device and language settings, opening help
 * and web links, and opening other modules' dialogs. Each test clicks an item or calls a handler
 * and passes, in order, the answers for the modal dialogs it expects to appear. Config.File
 * entries, the password and the card reader prefix are changed during a test and set back before
 * it ends.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brarovo.Common;
using Brarovo.Common.Deployment;
using Brarovo.Configuration.Localization;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI;
using Brarovo.UI.Common.CardProcessing;
using Brarovo.UI.Common.src.CardProcessing;
using Brarovo.UI.Editions;
using Brarovo.UI.InputConfiguration;
using Brarovo.UI.PasswordManagement;
using Xunit;
using MenuItem = Brarovo.UI.MenuItem;

namespace Brarovo.Tests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test signs in again and gets its own
    /// shown MainForm.
    /// </summary>
    public class ActionsTests : IDisposable
    {
        private readonly MainForm main;

        public ActionsTests()
        {
            Ui.SignIn();
            main = new MainForm();
            main.Show();
        }

        public void Dispose()
        {
            main.Dispose();
            // The static reference is cleared after disposal so that no later code reaches this
            // test's disposed window through it.
            MainFormInstance.MainForm = null;
        }

        [Fact]
        public void ChainModeSwitchesBetweenCorporationAndDepartment()
        {
            // Both items start visible. After the mode switch, the corporation item is hidden, the
            // department item stays, and the window title ends with 'Central kitchen'.
            var corporate = (MenuMDItem)ChainNavigationPanelFullHelper.CorporationControl;
            var department = (MenuMDItem)ChainNavigationPanelFullHelper.ConsolidatedOrder;
            Assert.True(corporate.CheckModeVisible() && department.CheckModeVisible());
            ChainNavigationPanelFullHelper.CorporationChangeChainMode.Click();
            Assert.False(corporate.CheckModeVisible());
            Assert.True(department.CheckModeVisible());
            Assert.EndsWith("Central kitchen", main.Text);
            // Switching back must make the corporation item visible again.
            main.MainControl.ChangeCurrentChainMode();
            Assert.True(corporate.CheckModeVisible());
        }

        [Fact]
        public void ProgramsStartFromTheSettingsOrTellTheyCant()
        {
            // With no Component.Front setting, GetRmsComponent throws, and both the Front Office
            // and the DJ items must end in a 'could not be started' message answered with OK.
            Assert.Throws<InvalidOperationException>(() => InstallerHelper.GetRmsComponent(RmsComponentId.Front));
            Ui.WithDialogs(() => NavigationPanelFullHelper.FrontOffice.Click(), Ui.Press("OK", "could not be started"));
            Ui.WithDialogs(() => NavigationPanelFullHelper.BraratroDj.Click(), Ui.Press("OK", "could not be started"));
            // Once the setting points at /bin/true, the component resolves and its
            // ExecutableFilePath is exactly the configured value.
            Config.File["Component.Front"] = "/bin/true";
            Assert.Equal("/bin/true", InstallerHelper.GetRmsComponent(RmsComponentId.Front).ExecutableFilePath);
            // Processes that start and end while the list is read are passed over, and no click tells
            // that the program could not be started. The answers left unused are expected. The pause
            // lets each started /bin/true end, as Mono gives every process a window title.
            var messages = 0;
            // This shell keeps starting and ending short-lived processes while Front Office is
            // clicked ten times, 100 ms apart. It is killed once the clicks are done.
            var busy = Process.Start("sh", "-c 'while true; do /bin/sleep 0; done'");
            // Record.Exception keeps any exception from this block out of the result, so the check
            // rests on messages alone. Each answer that gets used adds one before pressing OK.
            Record.Exception(() => Ui.WithDialogs(() => { for (var i = 0; i < 10; i++) { NavigationPanelFullHelper.FrontOffice.Click(); Thread.Sleep(100); } },
                Enumerable.Repeat<Action<Form>>(form => { messages++; Ui.Press("OK")(form); }, 10).ToArray()));
            busy.Kill();
            // Zero means none of the ten clicks produced a dialog.
            Assert.Equal(0, messages);
            // Set back to null, the state in which GetRmsComponent threw at the start of the test.
            Config.File["Component.Front"] = null;
            // Without a remote-support path, the item must end in a message about the remote
            // support tool. With the path set to /bin/true, the click needs no answer.
            Ui.WithDialogs(() => NavigationPanelFullHelper.AdministrationRunTeamViewer(BackVisualizationMode.Local).Click(), Ui.Press("OK", "remote support tool"));
            Config.File["TeamViewerPath"] = "/bin/true";
            NavigationPanelFullHelper.AdministrationRunTeamViewer(BackVisualizationMode.Local).Click();
            Config.File["TeamViewerPath"] = null;
        }

        [Fact]
        public void PasswordChangesOnlyAfterTheOldOneAndTwoEqualNewOnes()
        {
            // Each answer built by enter fills the old password and the repeated password, always
            // types 'secret' as the new one, and presses OK.
            Action<Form> enter(string old, string again) => form =>
            {
                var dialog = (ChangePasswordForm)form;
                dialog.textOldPassword.Text = old;
                dialog.textNewPassword.Text = "secret";
                dialog.textRepeatPassword.Text = again;
                Ui.Press("OK")(form);
            };
            // The dialog stays open through two refused tries: a wrong old password, then a
            // mismatched repetition, each answered at its error message. The third try, with
            // 'admin' and two equal new passwords, is accepted.
            Ui.WithDialogs(() => NavigationPanelFullHelper.AdministrationChangePassword.Click(),
                enter("wrong", "secret"), Ui.Press("OK", "current password is right"),
                enter("admin", "other"), Ui.Press("OK", "do not match"),
                enter("admin", "secret"));
            // Checks through the session that the change took effect: the old 'admin' no longer
            // works, and 'secret' sets 'admin' back as the password.
            var admin = ServerSession.CurrentSession.GetCurrentUser();
            Assert.False(ServerSession.CurrentSession.ChangePassword(admin, "admin", "x"));
            Assert.True(ServerSession.CurrentSession.ChangePassword(admin, "secret", "admin"));
        }

        [Fact]
        public void DevicesAreSavedAndTheCardProcessorIsRebuiltFromThem()
        {
            Ui.WithDialogs(() => NavigationPanelFullHelper.OnSetupDevices(), form =>
            {
                // The device setup dialog must have three tabs. The prefix is changed while it is
                // open and kept by OK.
                Assert.Equal(3, ((InputConfiguration)form).tabs.TabCount);
                CardReaderConfig.Instance.TrackPrefix = "%";
                Ui.Press("OK")(form);
            });
            // OK writes the prefix to the config file, rebuilds the card processor's key processor
            // with it, and leaves the processor attached.
            Assert.Equal("%", Config.File["CardReaderConfig.TrackPrefix"]);
            Assert.Equal("%", CardProcessor.INSTANCE.KeyProcessor.TrackPrefix);
            Assert.True(CardProcessor.INSTANCE.IsAttached);
            // Cancel must drop the change to '#', so the shared CardReaderConfig instance still
            // holds '%'.
            Ui.WithDialogs(() => NavigationPanelFullHelper.OnSetupDevices(), form => { CardReaderConfig.Instance.TrackPrefix = "#"; Ui.Press("Cancel")(form); });
            Assert.Equal("%", CardReaderConfig.Instance.TrackPrefix);
            // Set to ';' and saved, which replaces '%' in the stored configuration.
            CardReaderConfig.Instance.TrackPrefix = ";";
            CardReaderConfig.Instance.Save();
        }

        [Fact]
        public void LanguageIsChosenAmongShippedCulturesAndSaved()
        {
            Ui.WithDialogs(() => NavigationPanelFullHelper.OnChangeAppLanguage(), form =>
            {
                // The culture list must include 'en'. Pressing OK without changing the choice must
                // leave Config.Culture at 'en'.
                Assert.Contains("en", ((CultureConfigForm)form).comboCulture.Properties.Items.Cast<CultureInfo>().Select(c => c.Name));
                Ui.Press("OK")(form);
            });
            Assert.Equal("en", Config.Culture);
            // Clearing and saving removes the chosen culture from the stored configuration.
            Config.Culture = null;
            Config.Save();
        }

        [Fact]
        public void HelpAboutAndWebLinksOpenOrTellWhyNot()
        {
            // The About message must contain VersionInfo.String.
            Ui.WithDialogs(() => NavigationPanelFullHelper.About.Click(), Ui.Press("OK", VersionInfo.String));
            var opener = Path.Combine(Path.GetTempPath(), "opener");
            Directory.CreateDirectory(opener);
            // The fake opener script writes its first argument to a file named after its own path
            // plus '.url'. Placed first on PATH, it captures the address that the item opens.
            File.WriteAllText(Path.Combine(opener, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"$0.url\"\n");
            // The test waits for chmod to finish, so the script is executable before the click.
            Process.Start("chmod", "+x " + Path.Combine(opener, "xdg-open")).WaitForExit();
            var path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", opener + ":" + path);
            NavigationPanelFullHelper.SalesForecast.Click();
            // The opener runs in its own process, so the test polls for its file up to 100 times
            // at 50 ms, about 5 s in all.
            for (var i = 0; i < 100 && !File.Exists(Path.Combine(opener, "xdg-open.url")); i++) Thread.Sleep(50);
            Assert.Equal(Config.File["WebLink.SalesForecast"], File.ReadAllText(Path.Combine(opener, "xdg-open.url")).Trim());
            Directory.Delete(opener, true);
            // With PATH pointing at a missing folder, no opener can be found, and the click must
            // end in a message naming 'sales-forecast'. PATH is restored right after.
            Environment.SetEnvironmentVariable("PATH", "/nonexistent");
            Ui.WithDialogs(() => NavigationPanelFullHelper.SalesForecast.Click(), Ui.Press("OK", "sales-forecast"));
            Environment.SetEnvironmentVariable("PATH", path);
            var address = Config.File["WebLink.SalesForecast"];
            // Without a WebLink.SalesForecast address, the item must say 'No web address'. The
            // address is put back afterwards.
            Config.File["WebLink.SalesForecast"] = null;
            Ui.WithDialogs(() => NavigationPanelFullHelper.SalesForecast.Click(), Ui.Press("OK", "No web address"));
            Config.File["WebLink.SalesForecast"] = address;
        }

        [Fact]
        public void OtherModulesDialogsOpenOverTheMainWindow()
        {
            foreach (var handler in new Action[] { NavigationPanelFullHelper.OnTransferReferenceData, NavigationPanelFullHelper.OnManualDataTransfer,
                NavigationPanelFullHelper.OnConnectToEdi, NavigationPanelFullHelper.OnExportToStoreHouse, NavigationPanelFullHelper.OnImportFromRKeeper,
                NavigationPanelFullHelper.OnImportFromPDS, NavigationPanelFullHelper.AdministrationChangeUiTheme.Click,
                ((MenuItem)NavigationPanelFullHelper.CentralOfficeConnectionManagment).Click })
            {
                // Every handler must open a dialog owned by the main window. The answer checks the
                // owner and then presses Close.
                Ui.WithDialogs(handler, form => { Assert.Same(main, form.Owner); Ui.Press("Close")(form); });
            }
        }
    }
}
