// Stand-in for CrystalDecisions.Web.CrystalReportViewer (Crystal Reports' web viewer control): shows its
// ReportSource, a loaded ReportDocument of this stand-in, as the HTML page the document exports (title,
// parameters and table rows) inside the control's element.
using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Web
{
    public class CrystalReportViewer : WebControl
    {
        public CrystalReportViewer() : base(HtmlTextWriterTag.Div)
        {
        }

        public object ReportSource { get; set; }

        public bool BestFitPage { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            ReportDocument document = ReportSource as ReportDocument;
            if (document == null || !document.IsLoaded)
                return;
            using (StreamReader reader = new StreamReader(document.ExportToStream(ExportFormatType.HTML40)))
            {
                writer.Write(Regex.Replace(reader.ReadToEnd(), "</?(html|body)>", string.Empty));
            }
        }
    }
}
