/*
 * Makes a grid bound field that shortens displayed values and caps edit-box input, both by a
 * CharacterLimit kept in view state, where 0 turns both off.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Galdevia.SBCC.WebClient.Controls
{
    /// <summary>
    /// A BoundField whose shown text is cut to CharacterLimit characters (with "...") and whose edit box
    /// takes at most CharacterLimit characters; 0 means no limit.
    /// </summary>
    public class LimitedBoundField : BoundField
    {
        public int CharacterLimit
        {
            get { object o = ViewState["CharacterLimit"]; return o == null ? 0 : (int)o; }
            set { ViewState["CharacterLimit"] = value; }
        }

        protected override string FormatDataValue(object dataValue, bool encode)
        {
            string text = dataValue == null ? string.Empty : Convert.ToString(dataValue);
            // For example, with a limit of 5 the value "Hello world" becomes "Hello..." (8
            // characters). A value of 5 characters or fewer is left unchanged.
            if (CharacterLimit > 0 && text.Length > CharacterLimit)
            {
                text = text.Substring(0, CharacterLimit) + "...";
            }
            // The shortened text, not the original value, goes to the base formatting, so any
            // format string and HTML encoding apply to the cut string.
            return base.FormatDataValue(text, encode);
        }

        protected override void InitializeDataCell(DataControlFieldCell cell, DataControlRowState rowState)
        {
            base.InitializeDataCell(cell, rowState);
            if (CharacterLimit > 0 && cell.Controls.Count > 0)
            {
                // MaxLength is set only when the cell's first control is a TextBox, as in edit
                // rows. Cells with no controls or with another control keep no limit.
                TextBox box = cell.Controls[0] as TextBox;
                if (box != null)
                {
                    box.MaxLength = CharacterLimit;
                }
            }
        }

        protected override DataControlField CreateField()
        {
            // CreateField returns this type so that a copy made through it is still a
            // LimitedBoundField.
            return new LimitedBoundField();
        }
    }
}
