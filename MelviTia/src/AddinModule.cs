/*
 * Routes every Outlook UI event of the add-in to a single OutlookViewController and brands the UI.
 * The constructor first installs a process-wide exception handler that writes to the Windows event
 * log, then builds the controls and subscribes the handlers. When Add-in Express raises
 * AddinInitialize, the module creates its controller and copies the configured brand name into
 * captions and tooltips. Each click or ribbon handler is a one-line pass-through, so behaviour
 * lives in the controller. Any handler that runs before AddinInitialize finds ViewController still
 * null.
 */
namespace MelviTia
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using AddinExpress.MSO;
  using System.Text;
  using System.Diagnostics;

  public partial class AddinModule : ADXAddinModule
  {
    public AddinModule()
    {
      // Each exception passed here becomes one Error entry under the "Outlook" source, holding the
      // message and stack trace. Nothing is rethrown.
      AppsApiWrapper.Api.ExceptionHandling.SetExceptionHandler(delegate(Exception e)
      {
        var exceptionMessage = new StringBuilder();
        exceptionMessage.AppendLine("Exception Encountered.");
        exceptionMessage.AppendFormat("Exception Message: {0}", e.Message).AppendLine();
        exceptionMessage.AppendFormat("Exception Stack: {0}", e.StackTrace).AppendLine();
        EventLog.WriteEntry("Outlook", exceptionMessage.ToString(), EventLogEntryType.Error);
      });
      // Runs after the handler is installed. It also subscribes AddinInitialize,
      // AddinStartupComplete and OnSendMessage, so it must run in the constructor for the module
      // to get any events.
      this.InitializeComponent();
    }

    /// <summary>
    /// Assigned only in AddinModule_AddinInitialize. Every forwarding handler below dereferences it
    /// without a null check.
    /// </summary>
    public OutlookViewController ViewController { get; private set; }

    /// <summary>
    /// Command-bar handlers pass only the sender. The ribbon handlers further down also pass the
    /// IRibbonControl and pressed flag through unchanged.
    /// </summary>
    private void adxNewConference_Click(object sender)
    {
      this.ViewController.adxNewConference_Click(sender);
    }

    private void btnFCSettings_Click(object sender)
    {
      this.ViewController.btnFCSettings_Click(sender);
    }

    private void adxRibbonDialogBoxLauncher1_OnAction(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
    {
      this.ViewController.adxRibbonDialogBoxLauncher1_OnAction(sender, control, pressed);
    }

    private void adxRbnBtnPremium_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
    {
      this.ViewController.adxRbnBtnPremium_OnClick(sender, control, pressed);
    }

    private void adxRbnBtnStandard_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
    {
      this.ViewController.adxRbnBtnStandard_OnClick(sender, control, pressed);
    }

    private void adxBtnScheduleConference_Click(object sender)
    {
      this.ViewController.adxBtnScheduleConference_Click(sender);
    }

    private void adxBtnSettings_Click(object sender)
    {
      this.ViewController.adxBtnSettings_Click(sender);
    }

    private void adxCmdBtnMenu_Click(object sender)
    {
      this.ViewController.adxCmdBtnMenu_Click(sender);
    }

    private void adxCmdBtnStdMain_Click(object sender)
    {
      this.ViewController.adxCmdBtnStdMain_Click(sender);
    }

    /// <summary>
    /// Messages sent to the module are handed to the controller with their event args untouched, so
    /// any reply or handling flag the args carry is set there.
    /// </summary>
    private void AddinModule_OnSendMessage(object sender, ADXSendMessageEventArgs e)
    {
      this.ViewController.AddinModule_OnSendMessage(sender, e);
    }

    private void adxCmdBarPopSchedule_Click(object sender)
    {
      this.ViewController.adxCmdBarPopSchedule_Click(sender);
    }

    private void adxCmdBarPopSettings_Click(object sender)
    {
      this.ViewController.adxCmdBarPopSettings_Click(sender);
    }

    private void adxCmdBarPopHelp_Click(object sender)
    {
      this.ViewController.adxCmdBarPopHelp_Click(sender);
    }

    private void adxCmdBtnHelp_Click(object sender)
    {
      this.ViewController.adxCmdBtnHelp_Click(sender);
    }

    /// <summary>
    /// Depends on AddinModule_AddinInitialize having already stored the controller.
    /// </summary>
    private void AddinModule_AddinStartupComplete(object sender, EventArgs e)
    {
      this.ViewController.AddinModule_AddinStartupComplete(sender, e);
    }

    private void AddinModule_AddinInitialize(object sender, EventArgs e)
    {
      // The controller receives this module, which is how it can reach the internal controls and
      // OutlookApp.
      this.ViewController = OutlookViewController.GetViewController(this);
      // Overrides designer values with the configured brand. adxCmdBarPop, for example, is renamed
      // from "BrameTorMenu" to the brand name.
      this.adxRibbonGroup1.Caption = OutlookPlugin.ApiSettings.Default.FC_Brand;
      this.adxCmdBtnStdMain.Caption = OutlookPlugin.ApiSettings.Default.FC_Brand;
      this.adxCmdBarPop.CommandBarName = OutlookPlugin.ApiSettings.Default.FC_Brand;
      this.adxRibbonGroup2.Caption = OutlookPlugin.ApiSettings.Default.FC_Brand;
      // With a brand of "Acme", the tip reads "Acme Help".
      this.adxRbnExpHelp.SuperTip = String.Format("{0} Help", OutlookPlugin.ApiSettings.Default.FC_Brand);
      // Replaces the designer tooltip "Add Conference Information" with "{brand} Settings", while
      // the button caption stays unchanged.
      this.adxCommandBardBtnInspMenu.TooltipText = String.Format("{0} Settings", OutlookPlugin.ApiSettings.Default.FC_Brand);
    }

    private void adxRibbonDialogBoxLauncher2_OnAction(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
    {
      this.ViewController.adxRibbonDialogBoxLauncher2_OnAction(sender, control, pressed);
    }

    private void adxRbnSchedule_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
    {
      this.ViewController.adxRbnSchedule_OnClick(sender, control, pressed);
    }

    private void adxRbnExpHelp_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
    {
      this.ViewController.adxRbnExpHelp_OnClick(sender, control, pressed);
    }

    private void adxRbnCtxMnuSchedule_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
    {
      this.ViewController.adxRbnCtxMnuSchedule_OnClick(sender, control, pressed);
    }

    private void adxCmdBarScheduleStandard_Click(object sender)
    {
      this.ViewController.adxCmdBarScheduleStandard_Click(sender);
    }

    private void adxCmdBarSchedulePremium_Click(object sender)
    {
      this.ViewController.adxCmdBarSchedulePremium_Click(sender);
    }

    /// <summary>
    /// Icon-only button on the appointment inspector's Standard bar.
    /// </summary>
    private void adxCommandBardBtnInspMenu_Click(object sender)
    {
      this.ViewController.adxCommandBardBtnInspMenu_Click(sender);
    }

    /// <summary>
    /// The three inspector popup handlers below match the Premium, Standard and Settings items of
    /// adxCommandBarPopInsp.
    /// </summary>
    private void adxCommandBarPopInspPremium_Click(object sender)
    {
      this.ViewController.adxCommandBarPopInspPremium_Click(sender);
    }

    private void adxCommandBarPopInspStandard_Click(object sender)
    {
      this.ViewController.adxCommandBarPopInspStandard_Click(sender);
    }

    private void adxCommandBarPopInspSettings_Click(object sender)
    {
      this.ViewController.adxCommandBarPopInspSettings_Click(sender);
    }
  }
}
