/*
 * Picks and runs the per-Outlook-version UI logic of a conferencing add-in. GetViewController
 * reads the host's major version and returns a matching subclass, and the add-in module's ribbon,
 * command bar and message handlers forward into that controller. Nearly every handler ends in one
 * of a few actions: open the settings dialog, open help, create a new appointment, or fill the
 * open item from templates whose tokens come from a dial-in number. State is shared through
 * ApiSettings.Default (account info, default number, templates) and the controls held by
 * AddinModule. Command bar popups take two steps: a click posts a custom message, and
 * AddinModule_OnSendMessage then shows the popup under the clicked button.
 */
using AddinExpress.MSO;
using AppsApiWrapper;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;
using OutlookPlugin;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

namespace MelviTia
{
    public abstract class OutlookViewController
    {
        /// <summary>
        /// These are compared with the host's major version number. Only 11, 12, 14 and 15 have a
        /// case in GetViewController, so 9 and 10 fall to its exception.
        /// </summary>
        public const int OUTLOOK_VERSION_2000 = 9;
        public const int OUTLOOK_VERSION_2002 = 10;
        public const int OUTLOOK_VERSION_2003 = 11;
        public const int OUTLOOK_VERSION_2007 = 12;
        public const int OUTLOOK_VERSION_2010 = 14;
        public const int OUTLOOK_VERSION_2013 = 15;

        const int WM_USER = 0x400; // msdn: To respond to messages of this type, the window procedure should test the uMsg value against WM_APP or WM_USER, then perform the action that's appropriate for the application.
        /// <summary>
        /// Custom message IDs sit above WM_USER: EXP_POP is 0x400 + 1000 + 1 = 2025, and INSP_POP
        /// is 2026. Both are handled in AddinModule_OnSendMessage.
        /// </summary>
        const int WM_MYMESSAGES = WM_USER + 1000; // += 1000 to move away from wm_user
        const int WM_MYMESSAGES_EXP_POP = WM_MYMESSAGES + 1;
        const int WM_MYMESSAGES_INSP_POP = WM_MYMESSAGES + 2;

        /// <summary>
        /// Set once by the constructor. Every handler reaches the Office controls through it.
        /// </summary>
        protected AddinModule Addin { get; private set; }
        /// <summary>
        /// Read from Addin on each access rather than cached.
        /// </summary>
        protected Outlook._Application OutlookApp { get { return Addin.OutlookApp; } }

        public OutlookViewController(AddinModule addin)
        {
            this.Addin = addin;
        }

        public static OutlookViewController GetViewController(AddinModule addin)
        {
            // Only the text before the first dot counts: a HostVersion of "14.0.0.7015" gives 14,
            // which selects Outlook2010ViewController. Text that is not numeric makes int.Parse
            // throw FormatException.
            var hostVersionMajor = int.Parse(addin.HostVersion.Split('.')[0]);

            switch (hostVersionMajor)
            {
                case OUTLOOK_VERSION_2003:
                    return new Outlook2003ViewController(addin);

                case OUTLOOK_VERSION_2007:
                    return new Outlook2007ViewController(addin);

                case OUTLOOK_VERSION_2010:
                    return new Outlook2010ViewController(addin);

                case OUTLOOK_VERSION_2013:
                    return new Outlook2013ViewController(addin);

                default:
                    throw new InvalidProgramException("Outlook version not supported.");
            }
        }

        #region protected Methods
        /// <summary>
        /// This method doesn't really control the view in OutlookViewController, but wanted to keep the code organized.
        /// </summary>
        /// <param name="url"></param>
        public virtual void ShowWebPage(string url)
        {
            // The URL is passed as the argument to explorer.exe, which opens it in a new process.
            // Outlook2007ViewController replaces this.
            System.Diagnostics.Process.Start("explorer.exe", url);
        }
        #endregion protected Methods

        #region public Methods
        /// <summary>
        /// This method doesn't really control the view in OutlookViewController, but wanted to keep the code organized.
        /// </summary>
        public void ShowHelp() { ShowWebPage(ApiSettings.Default.FC_HelpUri); }

        public void ShowSettings()
        {
            // The using block disposes the form after the modal ShowDialog returns.
            using (var settings = new frmSettings(OutlookApp, this))
            {
                settings.StartPosition = FormStartPosition.CenterParent;
                // This handler runs while the dialog is still open, so ribbon and command bar
                // buttons follow sign-in changes at once.
                settings.AuthenticatedStateChanged += delegate { ManageButtons(); };
                settings.ShowDialog();
            }
        }

        /// <summary>
        /// Fills the item in the active Inspector with the conference details.
        /// </summary>
        public void PopulateAppointment(DialInNumber din)
        {
            // ActiveInspector returns null when no item window is open, so this method needs an
            // inspector to be showing.
            var inspector = OutlookApp.ActiveInspector();
            var item = inspector.CurrentItem;

            // CurrentItem is typed as object, so Subject, Location and Body are set by late-bound
            // reflection. Any item exposing those properties works. An item that lacks one makes
            // InvokeMember throw, and the properties set before it keep their new values.
            item.GetType().InvokeMember("Subject", BindingFlags.SetProperty, null, item, new object[] { ProcessTokens(din, ApiSettings.Default.FC_SubjectTemplate) });
            item.GetType().InvokeMember("Location", BindingFlags.SetProperty, null, item, new object[] { ProcessTokens(din, ApiSettings.Default.FC_LocationTemplate) });
            item.GetType().InvokeMember("Body", BindingFlags.SetProperty, null, item, new object[] { ProcessTokens(din, ApiSettings.Default.FC_BodyTemplate) });
            // The item's wrapper is released before the inspector's, so these Outlook references
            // are not held until garbage collection.
            if (System.Runtime.InteropServices.Marshal.IsComObject(item)) System.Runtime.InteropServices.Marshal.ReleaseComObject(item);
            if (System.Runtime.InteropServices.Marshal.IsComObject(inspector)) System.Runtime.InteropServices.Marshal.ReleaseComObject(inspector);
        }

        /// <summary>
        /// Open the Conference creator using the default DIN
        /// </summary>
        public void ShowConference() { ShowConference(ApiSettings.Default.FC_DefaultDIN); }

        /// <summary>
        /// Open the Conference creator using a specific DIN
        /// </summary>
        public void ShowConference(DialInNumber din)
        {
            // Without a dial-in number no tokens can be filled, so the user is sent to settings
            // instead.
            if (din != null)
            {
                Outlook._AppointmentItem oNewAppointment = OutlookApp.CreateItem(Outlook.OlItemType.olAppointmentItem) as Outlook._AppointmentItem;
                oNewAppointment.Subject = ProcessTokens(ApiSettings.Default.FC_SubjectTemplate);
                oNewAppointment.Location = ProcessTokens(ApiSettings.Default.FC_LocationTemplate);
                oNewAppointment.Body = ProcessTokens(ApiSettings.Default.FC_BodyTemplate);
                oNewAppointment.Display();
                // The appointment is released after Display; the open window keeps the item alive
                // in Outlook.
                if (System.Runtime.InteropServices.Marshal.IsComObject(oNewAppointment)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oNewAppointment);
            }
            else
            {
                ShowSettings();
            }
        }

        /// <summary>
        /// Fills tokens from FC_DefaultDIN, read again on each call.
        /// </summary>
        private string ProcessTokens(string template) { return ProcessTokens(ApiSettings.Default.FC_DefaultDIN, template); }

        private string ProcessTokens(DialInNumber din, string template)
        {
            // Replacement is literal, case-sensitive and covers every occurrence. With
            // FormattedNumber "N" and FormattedAccessCode "A", the template "Dial #PHONE#, code
            // #ACCODE#" becomes "Dial N, code A". A null din or null template throws.
            return template.Replace("#PHONE#", din.FormattedNumber).Replace("#ACCODE#", din.FormattedAccessCode);
        }
        #endregion public Methods

        #region Generic Add-In Actions
        internal void adxNewConference_Click(object sender) { ShowConference(); }

        internal void btnFCSettings_Click(object sender) { ShowSettings(); }

        private void SetPremiumEnabled(bool enabled)
        {
            Addin.adxRbnBtnPremium.Enabled = enabled;
            Addin.adxCommandBarPopInspPremium.Enabled = enabled;
        }

        private void SetStandardEnabled(bool enabled)
        {
            Addin.adxRbnBtnStandard.Enabled = enabled;
            Addin.adxCommandBarPopInspStandard.Enabled = enabled;
        }

        /// <summary>
        /// Both groups are first disabled and then re-enabled by type. Standard ends enabled only
        /// if some entry is Toll, and Premium only if some entry is TollFree; other types are
        /// ignored. For example, entries [Toll, Toll] enable Standard and leave Premium disabled.
        /// Without account info, only the two ribbon buttons are disabled.
        /// </summary>
        internal void ManageButtons()
        {
            if (ApiSettings.Default.FC_AccountInfo != null)
            {
                SetPremiumEnabled(false);
                SetStandardEnabled(false);
                foreach (var din in ApiSettings.Default.FC_AccountInfo.DialInInformation)
                {
                    switch (din.DINType)
                    {
                        case DINType.Toll:
                            {
                                SetStandardEnabled(true);
                                break;
                            }
                        case DINType.TollFree:
                            {
                                SetPremiumEnabled(true);
                                break;
                            }
                    }
                }
            }
            else
            {
                Addin.adxRbnBtnPremium.Enabled = false;
                Addin.adxRbnBtnStandard.Enabled = false;
            }
        }
        #endregion Generic Add-In Actions
        #region Ribbon Events
        internal void adxRibbonDialogBoxLauncher1_OnAction(object sender, IRibbonControl control, bool pressed) { ShowSettings(); }

        internal void adxRbnBtnPremium_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // First throws InvalidOperationException when no TollFree entry exists, and
            // FC_AccountInfo must be non-null. ManageButtons enables this button only when both
            // hold.
            PopulateAppointment(ApiSettings.Default.FC_AccountInfo.DialInInformation.First(delegate(DialInNumber d) { return d.DINType == DINType.TollFree; }));
        }

        internal void adxRbnBtnStandard_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            PopulateAppointment(ApiSettings.Default.FC_AccountInfo.DialInInformation.First(delegate(DialInNumber d) { return d.DINType == DINType.Toll; }));
        }

        internal void adxBtnScheduleConference_Click(object sender) { ShowConference(); }

        internal void adxBtnSettings_Click(object sender) { ShowSettings(); }
        #endregion Ribbon Events
        #region StandardEvents
        internal void adxCmdBtnMenu_Click(object sender) { ShowSettings(); }

        /// <summary>
        /// The popup is not shown here. It appears once AddinModule_OnSendMessage receives this
        /// message back.
        /// </summary>
        internal void adxCmdBtnStdMain_Click(object sender) { Addin.SendMessage(WM_MYMESSAGES_EXP_POP, IntPtr.Zero, IntPtr.Zero); }

        /// <summary>
        /// Messages with other IDs pass through unchanged.
        /// </summary>
        internal void AddinModule_OnSendMessage(object sender, ADXSendMessageEventArgs e)
        {
            switch (e.Message)
            {
                case WM_MYMESSAGES_EXP_POP:
                    {
                        var left = Addin.adxCmdBtnStdMain.Left;
                        // Placing the popup at the button's top plus its height puts it directly
                        // below the button: Top 100 and Height 22 give a popup top of 122.
                        var top = Addin.adxCmdBtnStdMain.Top + Addin.adxCmdBtnStdMain.Height;
                        // The as-cast yields null if CommandBarObj is not a CommandBar, and
                        // ShowPopup would then throw.
                        var commandBar = Addin.adxCmdBarPop.CommandBarObj as Microsoft.Office.Core.CommandBar;
                        commandBar.ShowPopup(left, top);
                        break;
                    }
                case WM_MYMESSAGES_INSP_POP:
                    {
                        var left = Addin.adxCommandBardBtnInspMenu.Left;
                        var top = Addin.adxCommandBardBtnInspMenu.Top + Addin.adxCommandBardBtnInspMenu.Height;
                        var commandBar = Addin.adxCommandBarPopInsp.CommandBarObj as Microsoft.Office.Core.CommandBar;
                        commandBar.ShowPopup(left, top);
                        break;
                    }
            }
        }
        #endregion StandardEvents
        #region StandardExplorerPopup
        internal void adxCmdBarPopSchedule_Click(object sender) { ShowConference(); }

        internal void adxCmdBarPopSettings_Click(object sender) { ShowSettings(); }

        internal void adxCmdBarPopHelp_Click(object sender) { ShowHelp(); }

        internal void adxCmdBtnHelp_Click(object sender) { ShowHelp(); }
        #endregion StandardExplorerPopup
        #region Add-In
        /// <summary>
        /// Subclasses override this, call base first, and then adjust control visibility. Buttons
        /// are enabled before the internet check is started.
        /// </summary>
        internal virtual void AddinModule_AddinStartupComplete(object sender, EventArgs e)
        {
            ManageButtons();
            Api.TestInternetAvailabilityAsync();
        }
        #endregion Add-In

        #region Ribbon 
        internal void adxRibbonDialogBoxLauncher2_OnAction(object sender, IRibbonControl control, bool pressed) { ShowSettings(); }

        internal void adxRbnSchedule_OnClick(object sender, IRibbonControl control, bool pressed) { ShowConference(); }

        internal void adxRbnExpHelp_OnClick(object sender, IRibbonControl control, bool pressed) { ShowHelp(); }

        internal void adxRbnCtxMnuSchedule_OnClick(object sender, IRibbonControl control, bool pressed) { ShowConference(); }
        #endregion Ribbon
        #region Common Events
        internal virtual void AlertNoInternet()
        {
            MessageBox.Show("No Internet Available.");
        }
        #endregion Common Events
        #region 2003 and 2007 Events
        /// <summary>
        /// This is the shared lookup for the 2003/2007 command bar handlers. It follows the same
        /// rule as the ribbon handlers: a missing entry of the requested type makes First throw.
        /// </summary>
        private void PopulateAppointment(DINType dinType)
        {
            PopulateAppointment(ApiSettings.Default.FC_AccountInfo.DialInInformation.First(delegate(DialInNumber d) { return d.DINType == dinType; }));
        }

        internal void adxCmdBarSchedulePremium_Click(object sender) { PopulateAppointment(DINType.TollFree); }

        internal void adxCmdBarScheduleStandard_Click(object sender) { PopulateAppointment(DINType.Toll); }

        internal void adxCommandBardBtnInspMenu_Click(object sender)
        { 
            // Without account info the inspector popup would have nothing to offer, so settings
            // open instead.
            if (ApiSettings.Default.FC_AccountInfo != null)
                Addin.SendMessage(WM_MYMESSAGES_INSP_POP, IntPtr.Zero, IntPtr.Zero); 
            else
                ShowSettings();
        }

        internal void adxCommandBarPopInspPremium_Click(object sender) { PopulateAppointment(DINType.TollFree); }

        internal void adxCommandBarPopInspStandard_Click(object sender) { PopulateAppointment(DINType.Toll); }

        internal void adxCommandBarPopInspSettings_Click(object sender) { ShowSettings(); }
        #endregion 2003 and 2007 Events
    }

    /// <summary>
    /// This controller keeps every base behavior unchanged.
    /// </summary>
    public class Outlook2003ViewController : OutlookViewController
    {
        public Outlook2003ViewController(AddinModule addin) : base(addin) { }
    }

    public class Outlook2007ViewController : OutlookViewController
    {
        public Outlook2007ViewController(AddinModule addin) : base(addin) { }

        /// <summary>
        /// This override only calls base, so startup matches the base class.
        /// </summary>
        internal override void AddinModule_AddinStartupComplete(object sender, EventArgs e)
        {
            base.AddinModule_AddinStartupComplete(sender, e);
        }

        /// <summary>
        /// Instead of launching a process, the URL is written into the address combo box of the
        /// active explorer's "Web" command bar. The box is located by control type and ID. The
        /// "Web" bar and a matching control must both exist, or the indexer, cast or Text
        /// assignment fails.
        /// </summary>
        public override void ShowWebPage(string url)
        {
            var oExplorer = OutlookApp.ActiveExplorer();
            var oBars = oExplorer.CommandBars;
            var oWebBar = oBars["Web"];
            var oAddressControl = oWebBar.FindControl(Office.MsoControlType.msoControlAutoCompleteCombo,
                                                        1740, null, false, false);

            var oAddress = (Office.CommandBarComboBox)oAddressControl;
            oAddress.Text = url;
        }
    }

    public class Outlook2010ViewController : OutlookViewController
    {
        public Outlook2010ViewController(AddinModule addin) : base(addin) { }

        /// <summary>
        /// After the base startup work, the main command bar button and adxNewConference are
        /// hidden, leaving the other controls to reach the same actions.
        /// </summary>
        internal override void AddinModule_AddinStartupComplete(object sender, EventArgs e)
        {
            base.AddinModule_AddinStartupComplete(sender, e);
            Addin.adxCmdBtnStdMain.Visible = false;
            Addin.adxNewConference.Visible = false;
        }
    }

    public class Outlook2013ViewController : OutlookViewController
    {
        public Outlook2013ViewController(AddinModule addin) : base(addin) { }

        /// <summary>
        /// This matches the 2010 controller: the base startup work runs first, then the same two
        /// controls are hidden.
        /// </summary>
        internal override void AddinModule_AddinStartupComplete(object sender, EventArgs e)
        {
            base.AddinModule_AddinStartupComplete(sender, e);
            Addin.adxCmdBtnStdMain.Visible = false;
            Addin.adxNewConference.Visible = false;
        }
    }
}
