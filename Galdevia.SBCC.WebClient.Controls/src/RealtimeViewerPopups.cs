using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Galdevia.SBCC.WebClient.Controls
{
    /// <summary>
    /// Builds the popup panels of the real-time viewer's grids: the chevron menu of a column header (sort up,
    /// sort down, remove, configure, help, close) and of a row (remove, close), the modal edit panels of a
    /// column or row (a title bar used as drag handle above the configuration control) and the marker popup of a
    /// grid cell. The IDs are built from the caller's prefix and these constants, which the callers parse back.
    /// </summary>
    public static class RealtimeViewerPopups
    {
        public const string PanelPopupPrefix = "PanelPopup";
        public const string PanelEditColumnPrefix = "PanelEditColumn";
        public const string PanelEditRowPrefix = "PanelEditRow";
        public const string PanelChevronColumnPrefix = "PanelChevronColumn";
        public const string PanelChevronRowPrefix = "PanelChevronRow";
        public const string LinkChevronSortUpPrefix = "LinkChevronSortUp";
        public const string LinkChevronSortDownPrefix = "LinkChevronSortDown";
        public const string LinkChevronColumnRemovePrefix = "LinkChevronColumnRemove";
        public const string LinkChevronRowRemovePrefix = "LinkChevronRowRemove";
        public const string LinkChevronHelpPrefix = "LinkChevronHelp";
        public const string LinkChevronClosePrefix = "LinkChevronClose";
        private const string PopupSuffix = "Popup";

        /// <summary>The column a grid is sorted by and its direction (kept in the viewer's state).</summary>
        [Serializable]
        public class SortColumnInfo
        {
            public int Column { get; set; }
            public bool Ascending { get; set; }
        }

        private static Panel MenuPanel(string id, int width)
        {
            Panel panel = new Panel();
            panel.ID = id;
            panel.CssClass = "popupMenu";
            panel.Width = Unit.Pixel(width);
            panel.Style[HtmlTextWriterStyle.Display] = "none";
            return panel;
        }

        private static void AddLink(Panel panel, string id, string text, EventHandler click, string clientClick)
        {
            LinkButton link = new LinkButton();
            link.ID = id;
            link.Text = text;
            link.CausesValidation = false;
            if (click != null)
            {
                link.Click += click;
            }
            if (!string.IsNullOrEmpty(clientClick))
            {
                link.OnClientClick = clientClick;
            }
            panel.Controls.Add(link);
            panel.Controls.Add(new LiteralControl("<br/>"));
        }

        /// <summary>
        /// The chevron menu of a column header: sort links (when sorting is on), remove (when permitted),
        /// configure (ID = idPrefix + linkConfigurePrefix + column, when permitted), help and close.
        /// </summary>
        public static Panel CreateChevronColumnPanel(string idPrefix, int column, int width, bool sortingEnabled, EventHandler sortClick,
            bool removeEnabled, EventHandler removeClick, bool configureEnabled, string linkConfigurePrefix, string configureClientClick,
            string helpClientClick, string sortClientClick, string closeClientClick)
        {
            Panel panel = MenuPanel(idPrefix + PanelChevronColumnPrefix + column, width);
            if (sortingEnabled)
            {
                AddLink(panel, idPrefix + LinkChevronSortUpPrefix + column, "Sort ascending", sortClick, sortClientClick);
                AddLink(panel, idPrefix + LinkChevronSortDownPrefix + column, "Sort descending", sortClick, sortClientClick);
            }
            if (removeEnabled)
            {
                AddLink(panel, idPrefix + LinkChevronColumnRemovePrefix + column, "Remove", removeClick, sortClientClick);
            }
            if (configureEnabled)
            {
                AddLink(panel, idPrefix + linkConfigurePrefix + column, "Configure", null, configureClientClick);
            }
            AddLink(panel, idPrefix + LinkChevronHelpPrefix + column, "Help", null, helpClientClick);
            AddLink(panel, idPrefix + LinkChevronClosePrefix + column, "Close", null, closeClientClick + "return false;");
            return panel;
        }

        /// <summary>The chevron menu of a row: remove (when permitted) and close.</summary>
        public static Panel CreateChevronRowPanel(string idPrefix, int rowIndex, int width, bool removeEnabled, EventHandler removeClick, string closeClientClick)
        {
            Panel panel = MenuPanel(idPrefix + PanelChevronRowPrefix + rowIndex, width);
            if (removeEnabled)
            {
                AddLink(panel, idPrefix + LinkChevronRowRemovePrefix + rowIndex, "Remove", removeClick, null);
            }
            AddLink(panel, idPrefix + LinkChevronClosePrefix + "Row" + rowIndex, "Close", null, closeClientClick + "return false;");
            return panel;
        }

        private static Panel EditPanel(string handleId, string title, Control content)
        {
            Panel panel = new Panel();
            panel.ID = handleId + PopupSuffix;
            panel.CssClass = "modalPopup";
            panel.Style[HtmlTextWriterStyle.Display] = "none";
            Panel handle = new Panel();
            handle.ID = handleId;
            handle.CssClass = "modalPopupTitle";
            handle.Controls.Add(new LiteralControl(System.Web.HttpUtility.HtmlEncode(title ?? string.Empty)));
            panel.Controls.Add(handle);
            if (content != null)
            {
                panel.Controls.Add(content);
            }
            return panel;
        }

        /// <summary>The modal edit panel of a column; its title bar (idPrefix + PanelEditColumnPrefix + column) is the drag handle.</summary>
        public static Panel CreateEditColumnPanel(string idPrefix, int column, string title, Control configurationControl)
        {
            return EditPanel(idPrefix + PanelEditColumnPrefix + column, title, configurationControl);
        }

        /// <summary>The modal edit panel of a row; its title bar (idPrefix + PanelEditRowPrefix) is the drag handle.</summary>
        public static Panel CreateEditRowPanel(string idPrefix, Control editControl)
        {
            return EditPanel(idPrefix + PanelEditRowPrefix, string.Empty, editControl);
        }

        /// <summary>
        /// The marker popup of a grid cell (ID idPrefix + PanelPopupPrefix + statId + separator + rowIndex) with an inner
        /// panel, returned through innerPanel, that receives the popup's content.
        /// </summary>
        public static Panel CreatePopupPanel(string idPrefix, int statId, int rowIndex, string separator, int width, int height, int innerMargin, out Panel innerPanel)
        {
            Panel panel = new Panel();
            panel.ID = idPrefix + PanelPopupPrefix + statId + separator + rowIndex;
            panel.CssClass = "popupMarker";
            panel.Width = Unit.Pixel(width);
            panel.Height = Unit.Pixel(height);
            panel.Style[HtmlTextWriterStyle.Display] = "none";
            innerPanel = new Panel();
            innerPanel.ID = panel.ID + "Inner";
            innerPanel.Style[HtmlTextWriterStyle.Margin] = innerMargin + "px";
            panel.Controls.Add(innerPanel);
            return panel;
        }
    }
}
