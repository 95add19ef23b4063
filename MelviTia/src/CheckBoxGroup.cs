/*
 * Makes a set of WinForms check boxes act like radio buttons, so ticking one unticks the rest,
 * records it as selected and raises SelectedCheckboxChanged. The constructor takes the starting
 * selection from the box already ticked and attaches the shared handler to every box.
 */
using System;
using System.Windows.Forms;


namespace MelviTia
{
    public class CheckBoxGroup
    {
        public CheckBox[] Checkboxes { get; private set; }
        public CheckBox SelectedCheckBox { get; private set; }
        public event EventHandler SelectedCheckboxChanged;

        public CheckBoxGroup(params CheckBox[] checkboxes)
        {
            Checkboxes = checkboxes;
            foreach (var ck in checkboxes) {
                if (ck.Checked && SelectedCheckBox == null) {
                    SelectedCheckBox = ck;
                } else if (ck.Checked && SelectedCheckBox != null) {
                    // A second pre-ticked box aborts construction, and with none ticked
                    // SelectedCheckBox stays null.
                    throw new ArgumentException("Multiple checkboxes are already checked.");
                }
                ck.CheckedChanged += new EventHandler(ck_CheckedChanged);
            }
        }

        void ck_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox = sender as CheckBox;
            // Unticks do nothing here, so clearing the selected box by hand leaves
            // SelectedCheckBox unchanged.
            if (checkbox.Checked) {
                foreach (var ck in Checkboxes) {
                    // Unticking here re-enters this handler and takes the unticked path.
                    if (checkbox != ck)
                        ck.Checked = false;
                }
                // Set after the others are unticked, so event subscribers see only this box
                // checked.
                SelectedCheckBox = checkbox;
                if (SelectedCheckboxChanged != null)
                    SelectedCheckboxChanged(this, e);
            }
        }
    }
}
