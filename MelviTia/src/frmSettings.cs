/*
 * Windows Forms dialog that signs in to the account service, shows the account's dial-in numbers,
 * and saves the number chosen as default. The constructor rebuilds the view from the saved account
 * and ticks the saved default. Only afterwards does it create the check box group, whose selection
 * changes save at once. Signing in builds an Api from the saved settings, authenticates, fetches
 * the account, saves it and renders it. Signing out clears both saved values and the view. Both
 * raise AuthenticatedStateChanged. shownNumbers ties each check box to its displayed number;
 * Render fills it and sign-out empties it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppsApiWrapper;
using OutlookPlugin;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace MelviTia
{
    /// <summary>
    /// Signs in to the account service, shows the account's dial-in numbers, one group per type,
    /// and keeps the number chosen as default.
    /// </summary>
    public partial class frmSettings : Form
    {
        private readonly OutlookViewController viewController;
        /// <summary>
        /// One renderer per number type, each bound to its own group box, text boxes and check box.
        /// Render visits them in this order.
        /// </summary>
        private readonly DialInNumberRenderer[] renderers;
        private readonly CheckBoxGroup defaultGroup;
        // The number shown in each group, by that group's check box.
        private readonly Dictionary<CheckBox, DialInNumber> shownNumbers = new Dictionary<CheckBox, DialInNumber>();

        /// <summary>
        /// Raised after a successful sign-in and after every sign-out, never after a failed
        /// attempt.
        /// </summary>
        public event EventHandler AuthenticatedStateChanged;

        public frmSettings(Outlook._Application outlookApp, OutlookViewController viewController)
        {
            InitializeComponent();
            this.viewController = viewController;
            // Puts the brand setting before "Settings" in the title bar.
            Text = string.Format("{0} Settings", ApiSettings.Default.FC_Brand);
            renderers = new[]
            {
                new DialInNumberRenderer(DINType.Toll, grpToll, txtTollNumber, txtTollAccessCode, ckTollDefault),
                new DialInNumberRenderer(DINType.TollFree, grpTollFree, txtTollFreeNumber, txtTollFreeAccessCode, ckTollFreeDefault)
            };

            var account = ApiSettings.Default.FC_AccountInfo;
            if (account != null)
            {
                txtUserName.Text = account.EmailAddress;
                Render(account);
                var defaultDin = ApiSettings.Default.FC_DefaultDIN;
                // A box is ticked only when a default is saved and its shown number has the same
                // DINKey. Every other box with a shown number is cleared.
                foreach (var shown in shownNumbers)
                    shown.Key.Checked = defaultDin != null && shown.Value.DINKey == defaultDin.DINKey;
            }

            // Made after the default is ticked, so that opening the dialog saves nothing.
            defaultGroup = new CheckBoxGroup(ckTollDefault, ckTollFreeDefault);
            defaultGroup.SelectedCheckboxChanged += defaultGroup_SelectedCheckboxChanged;
        }

        /// <summary>
        /// Shows the first dial-in number of each type that the account has.
        /// </summary>
        private void Render(GetAccountResponse account)
        {
            foreach (var renderer in renderers)
            {
                // Only the first number of each type is shown. A type the account lacks is
                // skipped, so its group stays as it was (hidden at first) and its check box gets
                // no entry.
                var din = account.DialInInformation.FirstOrDefault(d => d.DINType == renderer.Type);
                if (din == null) continue;
                renderer.RenderDialInNumber(din);
                // Keyed by check box so that the selection handler can find the number from
                // whichever box is selected. A later Render replaces the entry.
                shownNumbers[renderer.UseAsDefault] = din;
            }
            lblStatus.Text = string.Format("Signed in as {0}.", account.EmailAddress);
        }

        private void defaultGroup_SelectedCheckboxChanged(object sender, EventArgs e)
        {
            // The new default is saved as soon as the selection changes. The number is looked up
            // through the box that is now selected.
            ApiSettings.Default.FC_DefaultDIN = shownNumbers[defaultGroup.SelectedCheckBox];
            ApiSettings.Default.Save();
        }

        private void btnSignIn_Click(object sender, EventArgs e)
        {
            // Checks connectivity first, so that being offline shows the controller's alert
            // instead of a failed request.
            if (!Api.TestInternetAvailability())
            {
                viewController.AlertNoInternet();
                return;
            }

            var settings = ApiSettings.Default;
            // A new Api is built on each click from the saved service URIs and keys.
            var api = new Api(new Uri(settings.FC_SecureService), new Uri(settings.FC_StandardService), settings.FC_LicenseKey, settings.FC_ProtectedKey);
            string message;
            if (!api.Authenticate(txtUserName.Text, txtPassword.Text, txtCompanyId.Text, out message))
            {
                // On failure the service's message goes to the status label, and nothing is saved
                // or rendered.
                lblStatus.Text = message;
                return;
            }
            var account = api.GetAccount();
            if (!account.Success)
            {
                lblStatus.Text = account.Message;
                return;
            }

            // Saved before rendering, so the constructor can show this account the next time the
            // dialog opens.
            settings.FC_AccountInfo = account;
            settings.Save();
            Render(account);
            if (AuthenticatedStateChanged != null) AuthenticatedStateChanged(this, EventArgs.Empty);
        }

        private void btnSignOut_Click(object sender, EventArgs e)
        {
            // Both saved values are cleared and written out before the view is reset.
            ApiSettings.Default.FC_AccountInfo = null;
            ApiSettings.Default.FC_DefaultDIN = null;
            ApiSettings.Default.Save();
            foreach (var renderer in renderers)
            {
                renderer.Group.Visible = false;
                renderer.UseAsDefault.Checked = false;
            }
            // Emptied so that no check box still points at a number from the signed-out account.
            shownNumbers.Clear();
            lblStatus.Text = "Not signed in.";
            if (AuthenticatedStateChanged != null) AuthenticatedStateChanged(this, EventArgs.Empty);
        }
    }
}
