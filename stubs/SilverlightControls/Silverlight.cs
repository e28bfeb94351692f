// Stand-in for the ASP.NET Silverlight server control (System.Web.UI.SilverlightControls.Silverlight): renders
// the <object type="application/x-silverlight-2"> element of a .xap (Source) with its parameters. The
// Silverlight runtime itself is not part of this machine.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace System.Web.UI.SilverlightControls
{
    public class Silverlight : WebControl
    {
        public Silverlight() : base(HtmlTextWriterTag.Object)
        {
        }

        public string Source { get; set; }
        public string InitParameters { get; set; }
        public bool Windowless { get; set; }
        public bool EnableGPUAcceleration { get; set; }
        public string MinimumVersion { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("data", "data:application/x-silverlight-2,");
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "application/x-silverlight-2");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderParam(writer, "source", ResolveClientUrl(Source ?? string.Empty));
            RenderParam(writer, "initParams", InitParameters);
            RenderParam(writer, "windowless", Windowless ? "true" : "false");
            RenderParam(writer, "enableGPUAcceleration", EnableGPUAcceleration ? "true" : "false");
            RenderParam(writer, "minRuntimeVersion", MinimumVersion);
        }

        private static void RenderParam(HtmlTextWriter writer, string name, string value)
        {
            if (value == null) return;
            writer.AddAttribute(HtmlTextWriterAttribute.Name, name);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, value);
            writer.RenderBeginTag("param");
            writer.RenderEndTag();
        }
    }
}
