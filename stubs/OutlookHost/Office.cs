// Stand-in for Office's command bars (Microsoft.Office.Core), which no registry serves: plain
// classes with the members that the add-in calls, printing what Office would show.
using System;
using System.Linq;

namespace Microsoft.Office.Core
{
    public enum MsoControlType
    {
        msoControlButton,
        msoControlAutoCompleteCombo
    }

    public class CommandBarControl
    {
        internal CommandBarControl(MsoControlType type, int id, string caption, bool enabled)
        {
            Type = type;
            Id = id;
            Caption = caption;
            Enabled = enabled;
        }

        internal MsoControlType Type { get; private set; }
        internal int Id { get; private set; }
        internal string Caption { get; private set; }
        internal bool Enabled { get; private set; }
    }

    public class CommandBarComboBox : CommandBarControl
    {
        private string text;

        internal CommandBarComboBox(MsoControlType type, int id, string caption) : base(type, id, caption, true) { }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                Console.WriteLine("{0}: {1}", Caption, value);
            }
        }
    }

    public class CommandBar
    {
        internal CommandBar(string name, params CommandBarControl[] controls)
        {
            Name = name;
            Controls = controls;
        }

        internal string Name { get; private set; }
        internal CommandBarControl[] Controls { get; private set; }

        public void ShowPopup(object x, object y)
        {
            var captions = Controls.Where(c => c.Enabled).Select(c => c.Caption);
            Console.WriteLine("Popup {0} at ({1}, {2}): {3}", Name, x, y, string.Join(" | ", captions));
        }

        public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible, object Recursive)
        {
            // Tag, Visible and Recursive are ignored in this stub, while Office's FindControl also
            // matches on Tag and honours Visible and Recursive.
            return Controls.FirstOrDefault(c => (Type == null || c.Type.Equals(Type)) && (Id == null || c.Id.Equals(Id)));
        }
    }

    public class CommandBars
    {
        private readonly CommandBar[] bars;

        internal CommandBars(params CommandBar[] bars)
        {
            this.bars = bars;
        }

        public CommandBar this[object index]
        {
            get { return bars.First(b => b.Name.Equals(index)); }
        }
    }
}
