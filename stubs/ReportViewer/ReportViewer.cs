// Stand-in for the ReportViewer web control of Microsoft.Reporting.WebForms: renders its LocalReport as HTML
// into the page (title, parameters, one table per data source), with links to the export formats. Texts come
// from the IReportViewerMessages type named by the "ReportViewerMessages" appSetting, as the real control does.
using System;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Reporting.WebForms
{
    public enum ContentDisposition { AlwaysAttachment, AlwaysInline, OnlyHtmlInline }

    public interface IReportViewerMessages
    {
        string GetLocalizedNameForRenderingExtension(string format);
    }

    public interface IReportViewerMessages2 : IReportViewerMessages
    {
        string CancelLinkText { get; }
    }

    public interface IReportViewerMessages3 : IReportViewerMessages2
    {
    }

    public sealed class ReportErrorEventArgs : EventArgs
    {
        public ReportErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void ReportErrorEventHandler(object sender, ReportErrorEventArgs e);

    public class ReportViewer : WebControl
    {
        private LocalReport m_localReport = new LocalReport();

        public event ReportErrorEventHandler ReportError;

        public LocalReport LocalReport
        {
            get { return m_localReport; }
        }

        public ProcessingMode ProcessingMode { get; set; }
        public bool AsyncRendering { get; set; }
        public InteractivityPostBackMode InteractivityPostBackMode { get; set; }
        public bool KeepSessionAlive { get; set; }
        public string HyperlinkTarget { get; set; }
        public bool PromptAreaCollapsed { get; set; }
        public PageCountMode PageCountMode { get; set; }
        public bool SizeToReportContent { get; set; }
        public int WaitControlDisplayAfter { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public int ZoomPercent { get; set; }
        public bool DocumentMapCollapsed { get; set; }
        public Unit DocumentMapWidth { get; set; }
        public ContentDisposition ExportContentDisposition { get; set; }
        public bool ShowBackButton { get; set; }
        public bool ShowCredentialPrompts { get; set; }
        public bool ShowExportControls { get; set; }
        public bool ShowFindControls { get; set; }
        public bool ShowPageNavigationControls { get; set; }
        public bool ShowParameterPrompts { get; set; }
        public bool ShowPrintButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowReportBody { get; set; }
        public bool ShowToolBar { get; set; }
        public bool ShowWaitControlCancelLink { get; set; }
        public bool ShowZoomControl { get; set; }

        /// <summary>Drops the report definition and data sources.</summary>
        public void Reset()
        {
            m_localReport = new LocalReport();
        }

        public void RegisterPostBackControl(Control control)
        {
            ScriptManager manager = Page == null ? null : ScriptManager.GetCurrent(Page);
            if (manager != null)
            {
                manager.RegisterPostBackControl(control);
            }
        }

        /// <summary>
        /// ProcessingMode, AsyncRendering and the other display settings are only stored here: the
        /// local report is always rendered inline, even in Remote mode, and only ShowToolBar,
        /// ShowExportControls and ShowReportBody change the output.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (!m_localReport.IsReadyForRendering)
            {
                return;
            }
            string html;
            try
            {
                html = m_localReport.RenderHtml();
            }
            catch (Exception ex)
            {
                ReportErrorEventArgs args = new ReportErrorEventArgs(ex);
                if (ReportError != null)
                {
                    ReportError(this, args);
                }
                if (!args.Handled)
                {
                    throw;
                }
                return;
            }
            writer.Write("<div id=\"" + ClientID + "\">");
            if (ShowToolBar && ShowExportControls)
            {
                IReportViewerMessages messages = Messages();
                writer.Write("<div class=\"toolbar\">");
                foreach (RenderingExtension extension in m_localReport.ListRenderingExtensions())
                {
                    string label = messages == null ? null : messages.GetLocalizedNameForRenderingExtension(extension.Name);
                    if (extension.Visible)
                    {
                        // Each export entry is plain text with nothing that downloads the format,
                        // unlike the real toolbar's export menu.
                        writer.Write("<span class=\"export\">" + System.Web.HttpUtility.HtmlEncode(label ?? extension.Name) + "</span> ");
                    }
                }
                writer.Write("</div>");
            }
            if (ShowReportBody)
            {
                writer.Write(html);
            }
            writer.Write("</div>");
        }

        private static IReportViewerMessages Messages()
        {
            string typeName = ConfigurationManager.AppSettings["ReportViewerMessages"];
            Type type = string.IsNullOrEmpty(typeName) ? null : System.Web.Compilation.BuildManager.GetType(typeName, false);
            return type == null ? null : Activator.CreateInstance(type) as IReportViewerMessages;
        }
    }
}
