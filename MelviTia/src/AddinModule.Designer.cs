namespace MelviTia
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using Outlook = Microsoft.Office.Interop.Outlook;
  [System.Runtime.InteropServices.ProgIdAttribute("MelviTia.AddinModule")]
  [System.Runtime.InteropServices.GuidAttribute("ABEA42FA-6965-4D05-B0FA-21917C7C1543")]
  public partial class AddinModule : AddinExpress.MSO.ADXAddinModule
  {
    #region Add-in Express automatic code
    // Required by Add-in Express - do not modify
    // the methods within this region
    internal AddinExpress.MSO.ADXOlExplorerMainMenu adxOlExplorerMainMenu1;
    internal AddinExpress.MSO.ADXCommandBarButton adxNewConference;
    internal AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup1;
    internal AddinExpress.MSO.ADXRibbonTab adxRbnInspectorAppointment;
    internal ImageList imageList1;
    internal AddinExpress.MSO.ADXRibbonBox adxRibbonBox1;
    internal AddinExpress.MSO.ADXRibbonDialogBoxLauncher adxRibbonDialogBoxLauncher1;
    internal AddinExpress.MSO.ADXRibbonButton adxRbnBtnPremium;
    internal AddinExpress.MSO.ADXRibbonButton adxRbnBtnStandard;
    internal AddinExpress.MSO.ADXOlExplorerCommandBar adxCmdBarStandard;
    internal AddinExpress.MSO.ADXCommandBarButton adxCmdBtnStdMain;
    internal AddinExpress.MSO.ADXCommandBar adxCmdBarPop;
    internal AddinExpress.MSO.ADXCommandBarButton adxCmdBarPopSchedule;
    internal AddinExpress.MSO.ADXCommandBarButton adxCmdBarPopSettings;
    internal AddinExpress.MSO.ADXCommandBarButton adxCmdBarPopHelp;
    internal AddinExpress.MSO.ADXCommandBarPopup adxFile;
    internal AddinExpress.MSO.ADXCommandBarPopup adxNew;
    internal AddinExpress.MSO.ADXRibbonTab adxRbnExplorer;
    internal AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup2;
    internal AddinExpress.MSO.ADXRibbonButton adxRbnSchedule;
    internal AddinExpress.MSO.ADXRibbonButton adxRbnExpHelp;
    internal AddinExpress.MSO.ADXRibbonDialogBoxLauncher adxRibbonDialogBoxLauncher2;
    internal AddinExpress.MSO.ADXRibbonContextMenu adxRibbonContextMenu1;
    internal AddinExpress.MSO.ADXRibbonButton adxRbnCtxMnuSchedule;
    internal AddinExpress.MSO.ADXOlInspectorCommandBar adxOlInspectorCommandBar1;
    internal AddinExpress.MSO.ADXCommandBarButton adxCommandBardBtnInspMenu;
    internal ImageList il32x32_32b;
    internal ImageList il16x16_32b;
    internal AddinExpress.MSO.ADXOlInspectorCommandBar adxCommandBarPopInsp;
    internal AddinExpress.MSO.ADXCommandBarButton adxCommandBarPopInspPremium;
    internal AddinExpress.MSO.ADXCommandBarButton adxCommandBarPopInspStandard;
    private AddinExpress.MSO.ADXCommandBarButton adxCommandBarPopInspSettings;
    private IContainer components;

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
      this.adxFile = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
      this.adxNew = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
      this.adxNewConference = new AddinExpress.MSO.ADXCommandBarButton(this.components);
      this.imageList1 = new ImageList(this.components);
      this.adxOlExplorerMainMenu1 = new AddinExpress.MSO.ADXOlExplorerMainMenu(this.components);
      this.adxRbnInspectorAppointment = new AddinExpress.MSO.ADXRibbonTab(this.components);
      this.adxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
      this.adxRbnBtnPremium = new AddinExpress.MSO.ADXRibbonButton(this.components);
      this.il32x32_32b = new ImageList(this.components);
      this.adxRbnBtnStandard = new AddinExpress.MSO.ADXRibbonButton(this.components);
      this.adxRibbonDialogBoxLauncher1 = new AddinExpress.MSO.ADXRibbonDialogBoxLauncher(this.components);
      this.adxRibbonBox1 = new AddinExpress.MSO.ADXRibbonBox(this.components);
      this.adxCmdBarStandard = new AddinExpress.MSO.ADXOlExplorerCommandBar(this.components);
      this.adxCmdBtnStdMain = new AddinExpress.MSO.ADXCommandBarButton(this.components);
      this.adxCmdBarPop = new AddinExpress.MSO.ADXCommandBar(this.components);
      this.adxCmdBarPopSchedule = new AddinExpress.MSO.ADXCommandBarButton(this.components);
      this.il16x16_32b = new ImageList(this.components);
      this.adxCmdBarPopSettings = new AddinExpress.MSO.ADXCommandBarButton(this.components);
      this.adxCmdBarPopHelp = new AddinExpress.MSO.ADXCommandBarButton(this.components);
      this.adxRbnExplorer = new AddinExpress.MSO.ADXRibbonTab(this.components);
      this.adxRibbonGroup2 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
      this.adxRbnSchedule = new AddinExpress.MSO.ADXRibbonButton(this.components);
      this.adxRbnExpHelp = new AddinExpress.MSO.ADXRibbonButton(this.components);
      this.adxRibbonDialogBoxLauncher2 = new AddinExpress.MSO.ADXRibbonDialogBoxLauncher(this.components);
      this.adxRibbonContextMenu1 = new AddinExpress.MSO.ADXRibbonContextMenu(this.components);
      this.adxRbnCtxMnuSchedule = new AddinExpress.MSO.ADXRibbonButton(this.components);
      this.adxOlInspectorCommandBar1 = new AddinExpress.MSO.ADXOlInspectorCommandBar(this.components);
      this.adxCommandBardBtnInspMenu = new AddinExpress.MSO.ADXCommandBarButton(this.components);
      this.adxCommandBarPopInsp = new AddinExpress.MSO.ADXOlInspectorCommandBar(this.components);
      this.adxCommandBarPopInspPremium = new AddinExpress.MSO.ADXCommandBarButton(this.components);
      this.adxCommandBarPopInspStandard = new AddinExpress.MSO.ADXCommandBarButton(this.components);
      this.adxCommandBarPopInspSettings = new AddinExpress.MSO.ADXCommandBarButton(this.components);
      // 
      // adxFile
      // 
      this.adxFile.Caption = "File";
      this.adxFile.Controls.Add(this.adxNew);
      this.adxFile.ControlTag = "9ab7db9b-37a8-4c39-b650-fe649b7d7594";
      this.adxFile.Id = 30002;
      this.adxFile.Temporary = true;
      this.adxFile.UpdateCounter = 6;
      // 
      // adxNew
      // 
      this.adxNew.Caption = "New";
      this.adxNew.Controls.Add(this.adxNewConference);
      this.adxNew.ControlTag = "6b666f89-1149-4672-b287-8b2aee0265b4";
      this.adxNew.Id = 30037;
      this.adxNew.Temporary = true;
      this.adxNew.UpdateCounter = 6;
      // 
      // adxNewConference
      // 
      this.adxNewConference.AfterID = 1754;
      this.adxNewConference.Caption = "Con&ference";
      this.adxNewConference.ControlTag = "7e798089-2a35-408f-b024-42b568a7c0cd";
      this.adxNewConference.Image = 0;
      this.adxNewConference.ImageList = this.imageList1;
      this.adxNewConference.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.adxNewConference.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
      this.adxNewConference.Temporary = true;
      this.adxNewConference.UpdateCounter = 18;
      this.adxNewConference.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxNewConference_Click);
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "button_icon.bmp");
      // 
      // adxOlExplorerMainMenu1
      // 
      this.adxOlExplorerMainMenu1.CommandBarName = "Menu Bar";
      this.adxOlExplorerMainMenu1.CommandBarTag = "9809bfa2-1c81-4228-af86-956250eeff85";
      this.adxOlExplorerMainMenu1.Controls.Add(this.adxFile);
      this.adxOlExplorerMainMenu1.Temporary = true;
      this.adxOlExplorerMainMenu1.UpdateCounter = 13;
      this.adxOlExplorerMainMenu1.UseForRibbon = true;
      // 
      // adxRbnInspectorAppointment
      // 
      this.adxRbnInspectorAppointment.Caption = "adxRibbonTab1";
      this.adxRbnInspectorAppointment.Controls.Add(this.adxRibbonGroup1);
      this.adxRbnInspectorAppointment.Id = "adxRibbonTab_4162f5c5984a4c1e88163d5631fa2088";
      this.adxRbnInspectorAppointment.IdMso = "TabAppointment";
      this.adxRbnInspectorAppointment.Ribbons = AddinExpress.MSO.ADXRibbons.adxRibbonOutlookInspector;
      // 
      // adxRibbonGroup1
      // 
      this.adxRibbonGroup1.Controls.Add(this.adxRbnBtnPremium);
      this.adxRibbonGroup1.Controls.Add(this.adxRbnBtnStandard);
      this.adxRibbonGroup1.Controls.Add(this.adxRibbonDialogBoxLauncher1);
      this.adxRibbonGroup1.Id = "adxRibbonGroup_cfa01dbcf84b454892312e92acb56e0f";
      this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonGroup1.InsertAfterIdMso = "GroupActions";
      this.adxRibbonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.adxRibbonOutlookInspector;
      // 
      // adxRbnBtnPremium
      // 
      this.adxRbnBtnPremium.Caption = "Premium";
      this.adxRbnBtnPremium.Id = "adxRibbonButton_23cd32fe71554c4bb496562e2d9bbcf2";
      this.adxRbnBtnPremium.Image = 2;
      this.adxRbnBtnPremium.ImageList = this.il32x32_32b;
      this.adxRbnBtnPremium.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRbnBtnPremium.Ribbons = AddinExpress.MSO.ADXRibbons.adxRibbonOutlookInspector;
      this.adxRbnBtnPremium.ScreenTip = "New Premium Conference";
      this.adxRbnBtnPremium.Size = AddinExpress.MSO.ADXRibbonXControlSize.adxRibbonControlSizeLarge;
      this.adxRbnBtnPremium.SuperTip = "New Premium Conference";
      this.adxRbnBtnPremium.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRbnBtnPremium_OnClick);
      // 
      // il32x32_32b
      // 
      this.il32x32_32b.ImageStream = ((ImageListStreamer)(resources.GetObject("il32x32_32b.ImageStream")));
      this.il32x32_32b.TransparentColor = System.Drawing.Color.Transparent;
      this.il32x32_32b.Images.SetKeyName(0, "2010_explorer_icon_Help.png");
      this.il32x32_32b.Images.SetKeyName(1, "2010_explorer_icon_Schedule.png");
      this.il32x32_32b.Images.SetKeyName(2, "2010_inspector_icon_Premium.png");
      this.il32x32_32b.Images.SetKeyName(3, "2010_inspector_icon_Standard.png");
      // 
      // adxRbnBtnStandard
      // 
      this.adxRbnBtnStandard.Caption = "Standard";
      this.adxRbnBtnStandard.Id = "adxRibbonButton_f596d21af68c468681db23291b033a8f";
      this.adxRbnBtnStandard.Image = 3;
      this.adxRbnBtnStandard.ImageList = this.il32x32_32b;
      this.adxRbnBtnStandard.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRbnBtnStandard.Ribbons = AddinExpress.MSO.ADXRibbons.adxRibbonOutlookInspector;
      this.adxRbnBtnStandard.ScreenTip = "New Standard Conference";
      this.adxRbnBtnStandard.Size = AddinExpress.MSO.ADXRibbonXControlSize.adxRibbonControlSizeLarge;
      this.adxRbnBtnStandard.SuperTip = "New Standard Conference";
      this.adxRbnBtnStandard.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRbnBtnStandard_OnClick);
      // 
      // adxRibbonDialogBoxLauncher1
      // 
      this.adxRibbonDialogBoxLauncher1.Id = "adxRibbonDialogBoxLauncher_c3966aa324d643d088fae0869522db56";
      this.adxRibbonDialogBoxLauncher1.Ribbons = AddinExpress.MSO.ADXRibbons.adxRibbonOutlookInspector;
      this.adxRibbonDialogBoxLauncher1.OnAction += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonDialogBoxLauncher1_OnAction);
      // 
      // adxRibbonBox1
      // 
      this.adxRibbonBox1.Id = "adxRibbonBox_2a805f6d30704530bc3812b94fa00e21";
      this.adxRibbonBox1.Ribbons = AddinExpress.MSO.ADXRibbons.adxRibbonOutlookInspector;
      // 
      // adxCmdBarStandard
      // 
      this.adxCmdBarStandard.CommandBarName = "Standard";
      this.adxCmdBarStandard.CommandBarTag = "a3b6e52b-df6b-44b8-bb1d-e714fb6f771a";
      this.adxCmdBarStandard.Controls.Add(this.adxCmdBtnStdMain);
      this.adxCmdBarStandard.ItemTypes = AddinExpress.MSO.ADXOlExplorerItemTypes.ADX_olMailItem;
      this.adxCmdBarStandard.Temporary = true;
      this.adxCmdBarStandard.UpdateCounter = 7;
      // 
      // adxCmdBtnStdMain
      // 
      this.adxCmdBtnStdMain.AfterID = 14382;
      this.adxCmdBtnStdMain.ControlTag = "8e0dd3cc-5e07-4978-a307-b0f0d0d4b702";
      this.adxCmdBtnStdMain.Image = 0;
      this.adxCmdBtnStdMain.ImageList = this.imageList1;
      this.adxCmdBtnStdMain.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.adxCmdBtnStdMain.OlInspectorItemTypes = AddinExpress.MSO.ADXOlInspectorItemTypes.ADX_olInspectorUnknown;
      this.adxCmdBtnStdMain.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
      this.adxCmdBtnStdMain.Temporary = true;
      this.adxCmdBtnStdMain.UpdateCounter = 11;
      this.adxCmdBtnStdMain.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCmdBtnStdMain_Click);
      // 
      // adxCmdBarPop
      // 
      this.adxCmdBarPop.CommandBarName = "BrameTorMenu";
      this.adxCmdBarPop.CommandBarTag = "04826ffd-0129-457d-a959-85946f92ba6f";
      this.adxCmdBarPop.Controls.Add(this.adxCmdBarPopSchedule);
      this.adxCmdBarPop.Controls.Add(this.adxCmdBarPopSettings);
      this.adxCmdBarPop.Controls.Add(this.adxCmdBarPopHelp);
      this.adxCmdBarPop.Position = AddinExpress.MSO.ADXMsoBarPosition.adxMsoBarPopup;
      this.adxCmdBarPop.Protection = AddinExpress.MSO.ADXMsoBarProtection.adxMsoBarNoChangeVisible;
      this.adxCmdBarPop.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
      this.adxCmdBarPop.Temporary = true;
      this.adxCmdBarPop.UpdateCounter = 18;
      this.adxCmdBarPop.UseForRibbon = true;
      this.adxCmdBarPop.Visible = false;
      // 
      // adxCmdBarPopSchedule
      // 
      this.adxCmdBarPopSchedule.Caption = "Schedule Conference";
      this.adxCmdBarPopSchedule.ControlTag = "6a1ab76f-845c-46c0-92c4-a243d3d902ba";
      this.adxCmdBarPopSchedule.Image = 1;
      this.adxCmdBarPopSchedule.ImageList = this.il16x16_32b;
      this.adxCmdBarPopSchedule.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.adxCmdBarPopSchedule.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
      this.adxCmdBarPopSchedule.Temporary = true;
      this.adxCmdBarPopSchedule.UpdateCounter = 16;
      this.adxCmdBarPopSchedule.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCmdBarPopSchedule_Click);
      // 
      // il16x16_32b
      // 
      this.il16x16_32b.ImageStream = ((ImageListStreamer)(resources.GetObject("il16x16_32b.ImageStream")));
      this.il16x16_32b.TransparentColor = System.Drawing.Color.Transparent;
      this.il16x16_32b.Images.SetKeyName(0, "2003_explorer_menu_Help.png");
      this.il16x16_32b.Images.SetKeyName(1, "2003_explorer_menu_Schedule.png");
      this.il16x16_32b.Images.SetKeyName(2, "2003_explorer_menu_Settings.png");
      this.il16x16_32b.Images.SetKeyName(3, "2003_inspector_icon_Premium.png");
      this.il16x16_32b.Images.SetKeyName(4, "2003_inspector_icon_Standard.png");
      // 
      // adxCmdBarPopSettings
      // 
      this.adxCmdBarPopSettings.Caption = "Settings";
      this.adxCmdBarPopSettings.ControlTag = "ca9eaf2c-fcc3-4c45-a969-6679ae856f92";
      this.adxCmdBarPopSettings.Image = 2;
      this.adxCmdBarPopSettings.ImageList = this.il16x16_32b;
      this.adxCmdBarPopSettings.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.adxCmdBarPopSettings.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
      this.adxCmdBarPopSettings.Temporary = true;
      this.adxCmdBarPopSettings.UpdateCounter = 16;
      this.adxCmdBarPopSettings.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCmdBarPopSettings_Click);
      // 
      // adxCmdBarPopHelp
      // 
      this.adxCmdBarPopHelp.BeginGroup = true;
      this.adxCmdBarPopHelp.Caption = "Help";
      this.adxCmdBarPopHelp.ControlTag = "05fc31f2-07ec-401b-9e65-5921073fd1bd";
      this.adxCmdBarPopHelp.Image = 0;
      this.adxCmdBarPopHelp.ImageList = this.il16x16_32b;
      this.adxCmdBarPopHelp.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.adxCmdBarPopHelp.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
      this.adxCmdBarPopHelp.Temporary = true;
      this.adxCmdBarPopHelp.UpdateCounter = 13;
      this.adxCmdBarPopHelp.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCmdBarPopHelp_Click);
      // 
      // adxRbnExplorer
      // 
      this.adxRbnExplorer.Caption = "adxRibbonTab2";
      this.adxRbnExplorer.Controls.Add(this.adxRibbonGroup2);
      this.adxRbnExplorer.Id = "adxRibbonTab_d7795511d2844363b448936360c9b40a";
      this.adxRbnExplorer.IdMso = "TabMail";
      this.adxRbnExplorer.Ribbons = AddinExpress.MSO.ADXRibbons.adxRibbonOutlookExplorer;
      // 
      // adxRibbonGroup2
      // 
      this.adxRibbonGroup2.Controls.Add(this.adxRbnSchedule);
      this.adxRibbonGroup2.Controls.Add(this.adxRbnExpHelp);
      this.adxRibbonGroup2.Controls.Add(this.adxRibbonDialogBoxLauncher2);
      this.adxRibbonGroup2.Id = "adxRibbonGroup_b0e1cf48dd4346d1835839a13e3512fc";
      this.adxRibbonGroup2.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonGroup2.InsertAfterIdMso = "GroupMoveActions";
      this.adxRibbonGroup2.Ribbons = AddinExpress.MSO.ADXRibbons.adxRibbonOutlookExplorer;
      // 
      // adxRbnSchedule
      // 
      this.adxRbnSchedule.Caption = "New";
      this.adxRbnSchedule.Id = "adxRibbonButton_c14a485072704cd1b6cbbefff1710ea4";
      this.adxRbnSchedule.Image = 1;
      this.adxRbnSchedule.ImageList = this.il32x32_32b;
      this.adxRbnSchedule.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRbnSchedule.Ribbons = AddinExpress.MSO.ADXRibbons.adxRibbonOutlookExplorer;
      this.adxRbnSchedule.Size = AddinExpress.MSO.ADXRibbonXControlSize.adxRibbonControlSizeLarge;
      this.adxRbnSchedule.SuperTip = "Schedule Conference";
      this.adxRbnSchedule.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRbnSchedule_OnClick);
      // 
      // adxRbnExpHelp
      // 
      this.adxRbnExpHelp.Caption = "Help";
      this.adxRbnExpHelp.Id = "adxRibbonButton_0fd00ce42205445aac8de351ae29fdba";
      this.adxRbnExpHelp.Image = 0;
      this.adxRbnExpHelp.ImageList = this.il32x32_32b;
      this.adxRbnExpHelp.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRbnExpHelp.Ribbons = AddinExpress.MSO.ADXRibbons.adxRibbonOutlookExplorer;
      this.adxRbnExpHelp.Size = AddinExpress.MSO.ADXRibbonXControlSize.adxRibbonControlSizeLarge;
      this.adxRbnExpHelp.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRbnExpHelp_OnClick);
      // 
      // adxRibbonDialogBoxLauncher2
      // 
      this.adxRibbonDialogBoxLauncher2.Id = "adxRibbonDialogBoxLauncher_63cbfa43bb4a4d7bbef8b457c20515e0";
      this.adxRibbonDialogBoxLauncher2.Ribbons = AddinExpress.MSO.ADXRibbons.adxRibbonOutlookExplorer;
      this.adxRibbonDialogBoxLauncher2.OnAction += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonDialogBoxLauncher2_OnAction);
      // 
      // adxRibbonContextMenu1
      // 
      this.adxRibbonContextMenu1.ContextMenuNames.AddRange(new string[] {
            "Outlook.Explorer.MenuMailNewItem"});
      this.adxRibbonContextMenu1.Controls.Add(this.adxRbnCtxMnuSchedule);
      this.adxRibbonContextMenu1.Ribbons = AddinExpress.MSO.ADXRibbons.adxRibbonOutlookContextMenus;
      // 
      // adxRbnCtxMnuSchedule
      // 
      this.adxRbnCtxMnuSchedule.Caption = "Conference";
      this.adxRbnCtxMnuSchedule.Id = "adxRibbonButton_4a204857893d4a7881f042994867f426";
      this.adxRbnCtxMnuSchedule.Image = 0;
      this.adxRbnCtxMnuSchedule.ImageList = this.imageList1;
      this.adxRbnCtxMnuSchedule.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.adxRbnCtxMnuSchedule.InsertAfterIdMso = "NewMeetingRequestCompact";
      this.adxRbnCtxMnuSchedule.Ribbons = AddinExpress.MSO.ADXRibbons.adxRibbonOutlookContextMenus;
      this.adxRbnCtxMnuSchedule.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRbnCtxMnuSchedule_OnClick);
      // 
      // adxOlInspectorCommandBar1
      // 
      this.adxOlInspectorCommandBar1.CommandBarName = "Standard";
      this.adxOlInspectorCommandBar1.CommandBarTag = "c4e133b8-e5d6-41ab-9fcb-3c008eca2b09";
      this.adxOlInspectorCommandBar1.Controls.Add(this.adxCommandBardBtnInspMenu);
      this.adxOlInspectorCommandBar1.ItemTypes = AddinExpress.MSO.ADXOlInspectorItemTypes.ADX_olInspectorAppointment;
      this.adxOlInspectorCommandBar1.RowIndex = 0;
      this.adxOlInspectorCommandBar1.Temporary = true;
      this.adxOlInspectorCommandBar1.UpdateCounter = 12;
      // 
      // adxCommandBardBtnInspMenu
      // 
      this.adxCommandBardBtnInspMenu.BeforeID = 1074;
      this.adxCommandBardBtnInspMenu.Caption = "Add Conference Information";
      this.adxCommandBardBtnInspMenu.ControlTag = "00b20299-ccbc-4095-a6af-2c7d647aa2f6";
      this.adxCommandBardBtnInspMenu.Image = 0;
      this.adxCommandBardBtnInspMenu.ImageList = this.imageList1;
      this.adxCommandBardBtnInspMenu.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.adxCommandBardBtnInspMenu.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIcon;
      this.adxCommandBardBtnInspMenu.Temporary = true;
      this.adxCommandBardBtnInspMenu.TooltipText = "Add Conference Information";
      this.adxCommandBardBtnInspMenu.UpdateCounter = 22;
      this.adxCommandBardBtnInspMenu.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBardBtnInspMenu_Click);
      // 
      // adxCommandBarPopInsp
      // 
      this.adxCommandBarPopInsp.CommandBarName = "BrameTorSchedulingMenu";
      this.adxCommandBarPopInsp.CommandBarTag = "2595f7db-67a9-4585-87f6-b2248d1a7b92";
      this.adxCommandBarPopInsp.Controls.Add(this.adxCommandBarPopInspPremium);
      this.adxCommandBarPopInsp.Controls.Add(this.adxCommandBarPopInspStandard);
      this.adxCommandBarPopInsp.Controls.Add(this.adxCommandBarPopInspSettings);
      this.adxCommandBarPopInsp.ItemTypes = AddinExpress.MSO.ADXOlInspectorItemTypes.ADX_olInspectorAppointment;
      this.adxCommandBarPopInsp.Position = AddinExpress.MSO.ADXMsoBarPosition.adxMsoBarPopup;
      this.adxCommandBarPopInsp.Protection = AddinExpress.MSO.ADXMsoBarProtection.adxMsoBarNoChangeVisible;
      this.adxCommandBarPopInsp.Temporary = true;
      this.adxCommandBarPopInsp.UpdateCounter = 19;
      this.adxCommandBarPopInsp.UseForRibbon = true;
      // 
      // adxCommandBarPopInspPremium
      // 
      this.adxCommandBarPopInspPremium.Caption = "&Premium";
      this.adxCommandBarPopInspPremium.ControlTag = "01c75f03-bf67-4d0a-822e-508ed4105573";
      this.adxCommandBarPopInspPremium.Image = 3;
      this.adxCommandBarPopInspPremium.ImageList = this.il16x16_32b;
      this.adxCommandBarPopInspPremium.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxCommandBarPopInspPremium.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
      this.adxCommandBarPopInspPremium.Temporary = true;
      this.adxCommandBarPopInspPremium.UpdateCounter = 10;
      this.adxCommandBarPopInspPremium.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarPopInspPremium_Click);
      // 
      // adxCommandBarPopInspStandard
      // 
      this.adxCommandBarPopInspStandard.Caption = "S&tandard";
      this.adxCommandBarPopInspStandard.ControlTag = "cb9ec8cd-f54c-417a-80d8-ff99ffcdded6";
      this.adxCommandBarPopInspStandard.Image = 4;
      this.adxCommandBarPopInspStandard.ImageList = this.il16x16_32b;
      this.adxCommandBarPopInspStandard.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxCommandBarPopInspStandard.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
      this.adxCommandBarPopInspStandard.Temporary = true;
      this.adxCommandBarPopInspStandard.UpdateCounter = 9;
      this.adxCommandBarPopInspStandard.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarPopInspStandard_Click);
      // 
      // adxCommandBarPopInspSettings
      // 
      this.adxCommandBarPopInspSettings.BeginGroup = true;
      this.adxCommandBarPopInspSettings.Caption = "&Settings";
      this.adxCommandBarPopInspSettings.ControlTag = "c2420009-dc50-4da0-b8db-ece579a68907";
      this.adxCommandBarPopInspSettings.Image = 2;
      this.adxCommandBarPopInspSettings.ImageList = this.il16x16_32b;
      this.adxCommandBarPopInspSettings.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxCommandBarPopInspSettings.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
      this.adxCommandBarPopInspSettings.Temporary = true;
      this.adxCommandBarPopInspSettings.UpdateCounter = 8;
      this.adxCommandBarPopInspSettings.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarPopInspSettings_Click);
      // 
      // AddinModule
      // 
      this.AddinName = "BrameTor Outlook Conference Manager";
      this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
      this.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinInitialize);
      this.AddinStartupComplete += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinStartupComplete);
      this.OnSendMessage += new AddinExpress.MSO.ADXSendMessage_EventHandler(this.AddinModule_OnSendMessage);

    }

    public override System.ComponentModel.IContainer GetContainer()
    {
      if ((this.components == null)) 
      {
        this.components = new System.ComponentModel.Container();
      }
      return this.components;
    }

    [System.Runtime.InteropServices.ComRegisterFunctionAttribute()]
    public static void AddinRegister(System.Type t)
    {
      AddinExpress.MSO.ADXAddinModule.ADXRegister(t);
    }

    [System.Runtime.InteropServices.ComUnregisterFunctionAttribute()]
    public static void AddinUnregister(System.Type t)
    {
      AddinExpress.MSO.ADXAddinModule.ADXUnregister(t);
    }

    public override void UninstallControls()
    {
      base.UninstallControls();
    }

    public new static AddinModule CurrentInstance
    {
      get
      {
        return AddinExpress.MSO.ADXAddinModule.CurrentInstance as AddinModule;
      }
    }

    public Outlook._Application OutlookApp
    {
      get
      {
        return this.HostApplication as Outlook._Application;
      }
    }


    #endregion
}
}
