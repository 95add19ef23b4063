// Stand-in for Add-in Express (AddinExpress.MSO), which no registry serves: the add-in module,
// its command-bar and ribbon controls with the members that the add-in sets and reads, and the
// registration that puts the add-in under Outlook's Addins key. Program.cs raises the events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Win32;

namespace AddinExpress.MSO
{
    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);
    public delegate void ADXSendMessage_EventHandler(object sender, ADXSendMessageEventArgs e);
    public delegate void ADXClick_EventHandler(object sender);
    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

    public enum ADXOfficeHostApp { ohaOutlook }
    public enum ADXMsoButtonStyle { adxMsoButtonIcon, adxMsoButtonIconAndCaption }
    public enum ADXMsoBarPosition { adxMsoBarPopup }
    public enum ADXMsoBarProtection { adxMsoBarNoChangeVisible }
    public enum ADXOlExplorerItemTypes { ADX_olMailItem }
    public enum ADXOlInspectorItemTypes { ADX_olInspectorUnknown, ADX_olInspectorAppointment }
    public enum ADXRibbons { adxRibbonOutlookExplorer, adxRibbonOutlookInspector, adxRibbonOutlookContextMenus }
    public enum ADXRibbonXControlSize { adxRibbonControlSizeLarge }

    public class ADXSendMessageEventArgs : EventArgs
    {
        internal ADXSendMessageEventArgs(int message)
        {
            Message = message;
        }

        public int Message { get; private set; }
    }

    public interface IRibbonControl { }

    public class ADXAddinModule : Component
    {
        internal const string AddinsKey = @"Software\Microsoft\Office\Outlook\Addins";

        public ADXAddinModule()
        {
            CurrentInstance = this;
        }

        public static ADXAddinModule CurrentInstance { get; private set; }

        public string AddinName { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }
        public object HostApplication { get; internal set; }
        public string HostVersion { get; internal set; }

        public event ADXEvents_EventHandler AddinInitialize;
        public event ADXEvents_EventHandler AddinStartupComplete;
        public event ADXSendMessage_EventHandler OnSendMessage;

        /// <summary>
        /// Comes back at once as OnSendMessage with the same message.
        /// </summary>
        public void SendMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            // Add-in Express posts the message to a window and raises OnSendMessage later, when
            // the message is processed; this stub raises it during the call.
            if (OnSendMessage != null) OnSendMessage(this, new ADXSendMessageEventArgs(message));
        }

        public virtual IContainer GetContainer() { return null; }

        public virtual void UninstallControls() { }

        internal void Initialize() { if (AddinInitialize != null) AddinInitialize(this, EventArgs.Empty); }

        internal void StartupComplete() { if (AddinStartupComplete != null) AddinStartupComplete(this, EventArgs.Empty); }

        internal static string ProgId(Type t)
        {
            var attribute = (ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute));
            return attribute != null ? attribute.Value : t.FullName;
        }

        public static void ADXRegister(Type t)
        {
            var addin = (ADXAddinModule)Activator.CreateInstance(t);
            // Office creates a COM add-in through its ProgId's COM registration. The Path value
            // written here is only what the stub host reads to find the assembly.
            using (var key = Registry.CurrentUser.CreateSubKey(AddinsKey + @"\" + ProgId(t)))
            {
                key.SetValue("FriendlyName", addin.AddinName);
                key.SetValue("LoadBehavior", 3);
                key.SetValue("Path", t.Assembly.Location);
            }
        }

        public static void ADXUnregister(Type t)
        {
            Registry.CurrentUser.DeleteSubKeyTree(AddinsKey + @"\" + ProgId(t), false);
        }
    }

    /// <summary>
    /// What every control of the stand-in has: the host lists and clicks controls through it.
    /// </summary>
    public abstract class ADXControl : Component
    {
        protected ADXControl(IContainer container)
        {
            container.Add(this);
            Enabled = true;
            Visible = true;
            Controls = new List<ADXControl>();
        }

        public string Caption { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public List<ADXControl> Controls { get; private set; }

        /// <summary>
        /// Raises the control's click event; false for a control that has none.
        /// </summary>
        internal virtual bool Press() { return false; }
    }

    public abstract class ADXCommandBarControl : ADXControl
    {
        protected ADXCommandBarControl(IContainer container) : base(container) { }

        public string ControlTag { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }
        public int Id { get; set; }
        public int AfterID { get; set; }
        public int BeforeID { get; set; }
        public bool BeginGroup { get; set; }
        public string TooltipText { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Height { get; set; }
    }

    public class ADXCommandBarPopup : ADXCommandBarControl
    {
        public ADXCommandBarPopup(IContainer container) : base(container) { }
    }

    public class ADXCommandBarButton : ADXCommandBarControl
    {
        public ADXCommandBarButton(IContainer container) : base(container) { }

        public int Image { get; set; }
        public ImageList ImageList { get; set; }
        public Color ImageTransparentColor { get; set; }
        public ADXMsoButtonStyle Style { get; set; }
        public ADXOlInspectorItemTypes OlInspectorItemTypes { get; set; }
        public event ADXClick_EventHandler Click;

        internal override bool Press()
        {
            if (Click != null) Click(this);
            return true;
        }
    }

    public abstract class ADXCommandBarBase : ADXControl
    {
        protected ADXCommandBarBase(IContainer container) : base(container) { }

        public string CommandBarName { get; set; }
        public string CommandBarTag { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }
        public bool UseForRibbon { get; set; }
        public ADXMsoBarPosition Position { get; set; }
        public ADXMsoBarProtection Protection { get; set; }

        /// <summary>
        /// The Office command bar of this bar, as it stands now.
        /// </summary>
        public object CommandBarObj
        {
            get
            {
                // Add-in Express returns the live Office CommandBar. This stub builds a new one on
                // every read, holding only the visible controls, each as a button with Id 0.
                return new CommandBar(CommandBarName, Controls.Where(c => c.Visible)
                    .Select(c => new CommandBarControl(MsoControlType.msoControlButton, 0, c.Caption, c.Enabled)).ToArray());
            }
        }
    }

    public class ADXCommandBar : ADXCommandBarBase
    {
        public ADXCommandBar(IContainer container) : base(container) { }

        public ADXOfficeHostApp SupportedApps { get; set; }
    }

    public class ADXOlExplorerMainMenu : ADXCommandBarBase
    {
        public ADXOlExplorerMainMenu(IContainer container) : base(container) { }
    }

    public class ADXOlExplorerCommandBar : ADXCommandBarBase
    {
        public ADXOlExplorerCommandBar(IContainer container) : base(container) { }

        public ADXOlExplorerItemTypes ItemTypes { get; set; }
    }

    public class ADXOlInspectorCommandBar : ADXCommandBarBase
    {
        public ADXOlInspectorCommandBar(IContainer container) : base(container) { }

        public ADXOlInspectorItemTypes ItemTypes { get; set; }
        public int RowIndex { get; set; }
    }

    public abstract class ADXRibbonControl : ADXControl, IRibbonControl
    {
        protected ADXRibbonControl(IContainer container) : base(container) { }

        public string Id { get; set; }
        public ADXRibbons Ribbons { get; set; }
        public string InsertAfterIdMso { get; set; }
        public Color ImageTransparentColor { get; set; }
    }

    public class ADXRibbonTab : ADXRibbonControl
    {
        public ADXRibbonTab(IContainer container) : base(container) { }

        public string IdMso { get; set; }
    }

    public class ADXRibbonGroup : ADXRibbonControl
    {
        public ADXRibbonGroup(IContainer container) : base(container) { }
    }

    public class ADXRibbonBox : ADXRibbonControl
    {
        public ADXRibbonBox(IContainer container) : base(container) { }
    }

    public class ADXRibbonContextMenu : ADXRibbonControl
    {
        public ADXRibbonContextMenu(IContainer container) : base(container)
        {
            ContextMenuNames = new List<string>();
        }

        public List<string> ContextMenuNames { get; private set; }
    }

    public class ADXRibbonButton : ADXRibbonControl
    {
        public ADXRibbonButton(IContainer container) : base(container) { }

        public int Image { get; set; }
        public ImageList ImageList { get; set; }
        public string ScreenTip { get; set; }
        public string SuperTip { get; set; }
        public ADXRibbonXControlSize Size { get; set; }
        public event ADXRibbonOnAction_EventHandler OnClick;

        internal override bool Press()
        {
            if (OnClick != null) OnClick(this, this, false);
            return true;
        }
    }

    public class ADXRibbonDialogBoxLauncher : ADXRibbonControl
    {
        public ADXRibbonDialogBoxLauncher(IContainer container) : base(container) { }

        public event ADXRibbonOnAction_EventHandler OnAction;

        internal override bool Press()
        {
            if (OnAction != null) OnAction(this, this, false);
            return true;
        }
    }
}
