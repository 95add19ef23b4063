/*
 * Ties one dial-in number type to a group of form controls and fills them from a dial-in number of
 * that same type, showing the group and marking it rendered.
 */
using System;
using System.Windows.Forms;

using AppsApiWrapper;

namespace MelviTia
{
    public class DialInNumberRenderer
    {
        public DINType Type { get; private set; }
        public GroupBox Group { get; private set; }
        public TextBox DialInNumber { get; private set; }
        public TextBox AccessCode { get; private set; }
        public CheckBox UseAsDefault { get; private set; }
        /// <summary>
        /// False until a render succeeds; nothing here resets it.
        /// </summary>
        public bool Rendered { get; private set; }

        public DialInNumberRenderer(AppsApiWrapper.DINType type, GroupBox group, TextBox dialInNumber, TextBox accessCode, CheckBox ck)
        {
            Type = type;
            Group = group;
            DialInNumber = dialInNumber;
            AccessCode = accessCode;
            UseAsDefault = ck;
        }

        public void RenderDialInNumber(AppsApiWrapper.DialInNumber din)
        {
            // A number of another type throws before any control changes, so the form is left
            // untouched.
            if (din.DINType != Type)
            {
                throw new ArgumentException("Mismatched DialInNumber");
            }
            Group.Visible = true;
            DialInNumber.Text = din.FormattedNumber;
            AccessCode.Text = din.FormattedAccessCode;
            Rendered = true;
        }
    }
}
