// Stand-in for the Outlook object model (Microsoft.Office.Interop.Outlook), which no registry
// serves and whose host program is not rebuilt: plain classes with the members that the add-in
// calls. The stand-in Outlook keeps the items that it creates and prints what Outlook would show.
using System;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olAppointmentItem
    }

    public class _Application
    {
        private readonly Explorer explorer = new Explorer();
        private Inspector activeInspector;

        public _Application(string version)
        {
            Version = version;
            Items = new List<_AppointmentItem>();
        }

        public string Version { get; private set; }

        /// <summary>
        /// Every item created, oldest first.
        /// </summary>
        public List<_AppointmentItem> Items { get; private set; }

        public object CreateItem(OlItemType itemType)
        {
            var item = new _AppointmentItem(this);
            Items.Add(item);
            return item;
        }

        public Inspector ActiveInspector() { return activeInspector; }

        public Explorer ActiveExplorer() { return explorer; }

        internal void Open(_AppointmentItem item)
        {
            activeInspector = new Inspector(item);
        }
    }

    public class Inspector
    {
        internal Inspector(object item)
        {
            CurrentItem = item;
        }

        public object CurrentItem { get; private set; }
    }

    public class _AppointmentItem
    {
        private readonly _Application application;

        internal _AppointmentItem(_Application application)
        {
            this.application = application;
        }

        public string Subject { get; set; }
        public string Location { get; set; }
        public string Body { get; set; }

        /// <summary>
        /// Opens an inspector on the item, which becomes the active inspector.
        /// </summary>
        public void Display()
        {
            application.Open(this);
            Console.WriteLine("Inspector opened on appointment {0}", application.Items.IndexOf(this) + 1);
            Print();
        }

        internal void Print()
        {
            Console.WriteLine("  Subject: {0}", Subject);
            Console.WriteLine("  Location: {0}", Location);
            Console.WriteLine("  Body: {0}", Body);
        }
    }

    public class Explorer
    {
        internal Explorer()
        {
            CommandBars = new CommandBars(new CommandBar("Web",
                new CommandBarComboBox(MsoControlType.msoControlAutoCompleteCombo, 1740, "Address")));
        }

        public CommandBars CommandBars { get; private set; }
    }
}
