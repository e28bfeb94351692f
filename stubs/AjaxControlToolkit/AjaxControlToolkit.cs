// Stand-in for AjaxControlToolkit: the toolkit's script manager (a plain ScriptManager) and a modal popup
// extender whose Show() displays the popup panel on the next render. Only what the pages call.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ToolkitScriptManager : ScriptManager
    {
        /// <summary>Whether the toolkit's scripts are combined into one download (no effect here: the stand-in has no scripts).</summary>
        public bool CombineScripts { get; set; }
    }

    public class ModalPopupExtender : ExtenderControlBase
    {
        private bool m_show;

        public string PopupControlID { get; set; }
        public string BackgroundCssClass { get; set; }
        public string PopupDragHandleControlID { get; set; }
        public int X { get; set; }
        public int Y { get; set; }

        /// <summary>Shows the popup panel when the page renders.</summary>
        public void Show()
        {
            m_show = true;
        }

        public void Hide()
        {
            m_show = false;
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            WebControl popup = NamingContainer == null ? null : NamingContainer.FindControl(PopupControlID ?? string.Empty) as WebControl;
            if (popup != null)
            {
                popup.Style["display"] = m_show ? "block" : "none";
            }
        }
    }
}
