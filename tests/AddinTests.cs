using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppsApiWrapper;
using MelviTia;
using OutlookHost;
using OutlookPlugin;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Tests
{
    /// <summary>
    /// The add-in as the stand-in host loads it: AddinModule in a stand-in Outlook, its events
    /// raised and its controls clicked through the host's commands.
    /// </summary>
    public class AddinTests : IDisposable
    {
        /// <summary>
        /// Disposed by Dispose after each test.
        /// </summary>
        private readonly StandIn standIn = new StandIn();
        private readonly GetAccountResponse account;
        /// <summary>
        /// Single throws unless the new account has exactly one number of each type, so the
        /// constructor fails rather than a later test.
        /// </summary>
        private readonly DialInNumber toll, tollFree;
        /// <summary>
        /// Counts the settings dialogs that Run's timer found. xUnit makes a new instance for each
        /// test, so it starts at 0 in each.
        /// </summary>
        private int dialogsOpened;

        public AddinTests()
        {
            var settings = ApiSettings.Default;
            // Reload drops unsaved values left by an earlier test. Clearing the account and the
            // default number starts every test signed out, unless the test sets them.
            settings.Reload();
            settings.FC_AccountInfo = null;
            settings.FC_DefaultDIN = null;
            settings["FC_SecureService"] = standIn.Uri("SecureService");
            settings["FC_StandardService"] = standIn.Uri("StandardService");

            var api = standIn.NewApi();
            string message;
            api.NewAccount("Ann Lee", "", "ann@example.com", "secret", "UTC", false, false, out message);
            account = api.GetAccount();
            toll = account.DialInInformation.Single(d => d.DINType == DINType.Toll);
            tollFree = account.DialInInformation.Single(d => d.DINType == DINType.TollFree);
        }

        public void Dispose() { standIn.Dispose(); }

        private static AddinModule Load(string version = "15.0.0.0")
        {
            var addin = new AddinModule();
            Assert.True(Program.Start(addin, version));
            return addin;
        }

        /// <summary>
        /// Runs a host command and returns what it printed; a settings dialog that it opens gets
        /// inDialog's work, then is closed.
        /// </summary>
        private string Run(AddinModule addin, string command, Action<frmSettings> inDialog = null)
        {
            Exception failure = null;
            // A Windows Forms timer ticks only while a message loop runs on this thread, so the
            // handler runs while the command is inside a dialog's loop. If no dialog opens, it
            // never finds a form.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                var form = Application.OpenForms.OfType<frmSettings>().FirstOrDefault();
                if (form == null) return;
                // Stopped before inDialog runs, so a slow inDialog cannot make a second tick count
                // the same dialog twice.
                timer.Stop();
                dialogsOpened++;
                try { if (inDialog != null) inDialog(form); }
                catch (Exception e) { failure = e; }
                form.Close();
            };
            var output = new StringWriter();
            var console = Console.Out;
            // Captures what the host prints; the finally restores the real Console.Out even when
            // Command throws.
            Console.SetOut(output);
            timer.Start();
            try { Program.Command(addin, command); }
            finally
            {
                timer.Dispose();
                Console.SetOut(console);
            }
            if (failure != null) throw new Exception("In the settings dialog", failure);
            Assert.DoesNotContain(addin.AddinName + ":", output.ToString()); // the host's report of an exception
            return output.ToString();
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; Single fails if the name matches no control or
            // several.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void SignIn(Form form, string password = "secret")
        {
            Find<TextBox>(form, "txtUserName").Text = "ann@example.com";
            Find<TextBox>(form, "txtPassword").Text = password;
            Find<Button>(form, "btnSignIn").PerformClick();
        }

        private static string Location(DialInNumber din)
        {
            return string.Format("{0}, access code {1}", din.FormattedNumber, din.FormattedAccessCode);
        }

        [Fact]
        public void LoadPicksTheViewControllerByVersionAndPutsTheBrandOnTheControls()
        {
            // Only the major version decides: 14.0.6023.1000 still picks the 2010 controller.
            Assert.IsType<Outlook2003ViewController>(Load("11.0.0.0").ViewController);
            Assert.IsType<Outlook2007ViewController>(Load("12.0.0.0").ViewController);
            Assert.IsType<Outlook2010ViewController>(Load("14.0.6023.1000").ViewController);
            var addin = Load("15.0.0.0");
            Assert.IsType<Outlook2013ViewController>(addin.ViewController);

            Assert.Equal("BrameTor", addin.adxRibbonGroup1.Caption);
            Assert.Equal("BrameTor", addin.adxRibbonGroup2.Caption);
            Assert.Equal("BrameTor", addin.adxCmdBtnStdMain.Caption);
            Assert.Equal("BrameTor", addin.adxCmdBarPop.CommandBarName);
            Assert.Equal("BrameTor Help", addin.adxRbnExpHelp.SuperTip);
            Assert.Equal("BrameTor Settings", addin.adxCommandBardBtnInspMenu.TooltipText);
            // On 15 both of these are hidden, while on 12 adxNewConference is shown.
            Assert.False(addin.adxCmdBtnStdMain.Visible);
            Assert.False(addin.adxNewConference.Visible);
            Assert.True(Load("12.0.0.0").adxNewConference.Visible);

            // A 16 host makes the add-in throw during startup, so Start reports false.
            Assert.False(Program.Start(new AddinModule(), "16.0.0.0"));
        }

        [Fact]
        public void ButtonsFollowTheDialInTypesOfTheStoredAccount()
        {
            // A stored account with only a toll number enables just the Standard buttons; Premium
            // follows the toll-free type.
            ApiSettings.Default.FC_AccountInfo = new GetAccountResponse { DialInInformation = new[] { toll } };
            var addin = Load();
            Assert.True(addin.adxRbnBtnStandard.Enabled);
            Assert.True(addin.adxCommandBarPopInspStandard.Enabled);
            Assert.False(addin.adxRbnBtnPremium.Enabled);
            Assert.False(addin.adxCommandBarPopInspPremium.Enabled);

            // No stored account disables both types.
            ApiSettings.Default.FC_AccountInfo = null;
            addin = Load();
            Assert.False(addin.adxRbnBtnStandard.Enabled);
            Assert.False(addin.adxRbnBtnPremium.Enabled);
        }

        [Fact]
        public void EverySettingsControlOpensTheDialogWhereSigningInEnablesTheButtons()
        {
            var addin = Load("12.0.0.0");
            // No inDialog is given, so each dialog just closes: 3 opened, no sign-in. Command
            // checks Enabled first, so Premium prints "is disabled".
            foreach (var control in new[] { "adxRibbonDialogBoxLauncher2", "adxCmdBarPopSettings", "adxCommandBarPopInspSettings" })
                Run(addin, control);
            Assert.Equal(3, dialogsOpened);
            Assert.Equal("adxRbnBtnPremium is disabled" + Environment.NewLine, Run(addin, "adxRbnBtnPremium"));

            // Signing in inside the dialog saves the account, and the buttons are enabled once the
            // dialog closes.
            Run(addin, "adxRibbonDialogBoxLauncher1", form => SignIn(form));

            Assert.Equal(4, dialogsOpened);
            Assert.Equal("ann@example.com", ApiSettings.Default.FC_AccountInfo.EmailAddress);
            Assert.True(addin.adxRbnBtnPremium.Enabled);
            Assert.True(addin.adxRbnBtnStandard.Enabled);

            // The account was saved, so a restarted host reads it back.
            ApiSettings.Default.Reload();
            Assert.True(Load().adxRbnBtnPremium.Enabled);
        }

        [Fact]
        public void SignInFailuresShowTheServiceOrTheLibraryMessageAndTheEventLogGetsTheError()
        {
            // Points Mono's event log at files under a new folder, so the Single below finds only
            // this test's entry.
            var eventLog = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + eventLog);
            var addin = Load();
            Run(addin, "adxRibbonDialogBoxLauncher2", form =>
            {
                SignIn(form, "wrong");
                Assert.Equal("Invalid user name or password.", Find<Label>(form, "lblStatus").Text);

                // The URI changes while the dialog is open, so the next sign-in fails with the
                // library's error instead of the service's.
                ApiSettings.Default["FC_SecureService"] = StandIn.Unreachable("SecureService").ToString();
                SignIn(form);
                Assert.Equal("Remote Application Exception while while processing Authenticate()", Find<Label>(form, "lblStatus").Text);
            });
            // Cleared so that later tests do not log into this folder.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            Assert.Null(ApiSettings.Default.FC_AccountInfo);
            Assert.False(addin.adxRbnBtnPremium.Enabled);
            var entry = File.ReadAllText(Directory.GetFiles(eventLog, "*.log", SearchOption.AllDirectories).Single());
            Assert.Contains("Source: Outlook", entry);
            Assert.Contains("Exception Encountered.", entry);
        }

        [Fact]
        public void TheDialogKeepsTheChosenDefaultAndSignsOut()
        {
            var addin = Load();
            Run(addin, "adxRibbonDialogBoxLauncher1", form =>
            {
                SignIn(form);
                // Ticking the toll-free box makes that number the saved default.
                Find<CheckBox>(form, "ckTollFreeDefault").Checked = true;
            });
            Assert.Equal(tollFree.DINKey, ApiSettings.Default.FC_DefaultDIN.DINKey);

            Run(addin, "adxRibbonDialogBoxLauncher1", form =>
            {
                Assert.True(Find<CheckBox>(form, "ckTollFreeDefault").Checked);
                Assert.Equal(toll.FormattedNumber, Find<TextBox>(form, "txtTollNumber").Text);

                // Ticking toll unticks toll-free and saves the toll number at once, before the
                // dialog closes.
                Find<CheckBox>(form, "ckTollDefault").Checked = true;
                Assert.False(Find<CheckBox>(form, "ckTollFreeDefault").Checked);
                Assert.Equal(toll.DINKey, ApiSettings.Default.FC_DefaultDIN.DINKey);

                Find<Button>(form, "btnSignOut").PerformClick();
                // Signing out hides the toll group and clears both the account and the default
                // number.
                Assert.False(Find<GroupBox>(form, "grpToll").Visible);
            });
            Assert.Null(ApiSettings.Default.FC_AccountInfo);
            Assert.Null(ApiSettings.Default.FC_DefaultDIN);
            Assert.False(addin.adxRbnBtnPremium.Enabled);
            Assert.False(addin.adxRbnBtnStandard.Enabled);
        }

        [Fact]
        public void SchedulingAConferenceFillsANewAppointmentFromTheDefaultNumber()
        {
            var addin = Load("12.0.0.0");
            var outlook = (Outlook._Application)addin.HostApplication;
            // With no account, scheduling opens settings and creates no appointment.
            Run(addin, "adxRbnSchedule");
            Assert.Equal(1, dialogsOpened);
            Assert.Empty(outlook.Items);

            ApiSettings.Default.FC_AccountInfo = account;
            ApiSettings.Default.FC_DefaultDIN = toll;
            // Each of the four controls creates and displays one appointment, so there are 4
            // items. The last one displayed is the active inspector's item.
            foreach (var control in new[] { "adxNewConference", "adxRbnSchedule", "adxRbnCtxMnuSchedule", "adxCmdBarPopSchedule" })
                Run(addin, control);

            Assert.Equal(4, outlook.Items.Count);
            Assert.All(outlook.Items, item =>
            {
                Assert.Equal("Conference Call " + toll.FormattedNumber, item.Subject);
                Assert.Equal(Location(toll), item.Location);
                Assert.Equal(string.Format("Please join the conference call.\r\nDial-in number: {0}\r\nAccess code: {1}", toll.FormattedNumber, toll.FormattedAccessCode), item.Body);
            });
            Assert.Same(outlook.Items.Last(), outlook.ActiveInspector().CurrentItem);
        }

        [Fact]
        public void AddingConferenceDetailsFillsTheOpenAppointmentFromThatTypesNumber()
        {
            ApiSettings.Default.FC_AccountInfo = account;
            var addin = Load("12.0.0.0");
            // Displays a new item, which becomes the ActiveInspector's CurrentItem; each button
            // below overwrites only its Location.
            Run(addin, "new appointment");
            var item = (Outlook._AppointmentItem)((Outlook._Application)addin.HostApplication).ActiveInspector().CurrentItem;

            // Premium writes the toll-free number and Standard the toll number, from ribbon and
            // inspector menu alike.
            Run(addin, "adxRbnBtnPremium");
            Assert.Equal(Location(tollFree), item.Location);
            Run(addin, "adxCommandBarPopInspStandard");
            Assert.Equal(Location(toll), item.Location);
            Run(addin, "adxCommandBarPopInspPremium");
            Assert.Equal(Location(tollFree), item.Location);
            Run(addin, "adxRbnBtnStandard");
            Assert.Equal(Location(toll), item.Location);
        }

        [Fact]
        public void PopupsShowJustUnderTheirButtonAndTheInspectorMenuWithoutAccountOpensSettings()
        {
            ApiSettings.Default.FC_AccountInfo = account;
            var addin = Load("12.0.0.0");
            var main = addin.adxCmdBtnStdMain;
            // The popup opens at the button's left edge and bottom. Start set Left = 4 + 100 ×
            // index in its bar, Top = 30 + 26 × bar index and Height = 22. The first button of the
            // first bar gives (4, 52).
            Assert.Contains(string.Format("Popup BrameTor at ({0}, {1}):", main.Left, main.Top + main.Height), Run(addin, "adxCmdBtnStdMain"));
            var inspector = addin.adxCommandBardBtnInspMenu;
            Assert.Contains(string.Format("Popup BrameTorSchedulingMenu at ({0}, {1}):", inspector.Left, inspector.Top + inspector.Height), Run(addin, "adxCommandBardBtnInspMenu"));
            Assert.Equal(0, dialogsOpened);

            ApiSettings.Default.FC_AccountInfo = null;
            // Without an account the inspector menu opens the settings dialog instead of its
            // popup.
            Assert.DoesNotContain("Popup", Run(addin, "adxCommandBardBtnInspMenu"));
            Assert.Equal(1, dialogsOpened);
        }

        [Fact]
        public void HelpOnOutlook2007GoesIntoTheWebToolbarAddress()
        {
            // On 12, Help writes FC_HelpUri into the Web toolbar's Address combo box, whose Text
            // setter prints "Address: " and the value.
            Assert.Contains("Address: " + ApiSettings.Default.FC_HelpUri, Run(Load("12.0.0.0"), "adxCmdBarPopHelp"));
        }

        [Fact]
        public void CheckBoxGroupKeepsOneTickedBox()
        {
            var a = new CheckBox { Name = "a", Checked = true };
            var b = new CheckBox { Name = "b", Checked = true };
            // Two ticked boxes at construction are refused.
            Assert.Throws<ArgumentException>(() => new CheckBoxGroup(a, b));

            b.Checked = false;
            var group = new CheckBoxGroup(a, b);
            var changes = 0;
            group.SelectedCheckboxChanged += delegate { changes++; };
            Assert.Same(a, group.SelectedCheckBox);

            // Ticking b unticks a and raises SelectedCheckboxChanged once.
            b.Checked = true;
            Assert.False(a.Checked);
            Assert.Same(b, group.SelectedCheckBox);
            Assert.Equal(1, changes);

            // Unticking the selected box keeps it selected and raises no change.
            b.Checked = false;
            Assert.Same(b, group.SelectedCheckBox);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void RendererRefusesANumberOfTheOtherType()
        {
            var number = new TextBox();
            // A Toll renderer given a toll-free number throws, and leaves Rendered false and the
            // number box empty.
            var renderer = new DialInNumberRenderer(DINType.Toll, new GroupBox(), number, new TextBox(), new CheckBox());

            Assert.Throws<ArgumentException>(() => renderer.RenderDialInNumber(tollFree));
            Assert.False(renderer.Rendered);
            Assert.Equal("", number.Text);
        }
    }
}
