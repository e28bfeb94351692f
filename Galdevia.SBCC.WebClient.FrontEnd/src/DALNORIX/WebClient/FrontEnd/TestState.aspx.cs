/*
 * Test page that writes view state entries at several points of the page lifecycle. On the first
 * request the Init, Load and PreRender handlers each store one entry, and every click of B1 stores
 * another; the handlers are attached in OnPreInit.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class TestState : Page 
    {
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            this.Init += new EventHandler(Page_Init);
            this.Load += new EventHandler(Page_Load);
            this.PreRender += new EventHandler(Page_PreRender);
        }

        /// <summary>
        /// Init runs before the page starts tracking view state changes, unlike Load and PreRender.
        /// </summary>
        protected void Page_Init(Object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ViewState["a"] = "b";
            }
        }

        protected void Page_Load(Object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ViewState["c"] = "d";
            }
        }

        protected void Page_PreRender(Object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ViewState["e"] = "f";
            }
        }

        protected void B1_Click(Object sender, EventArgs e)
        {
            ViewState["g"] = "h";
        }
    }
}
