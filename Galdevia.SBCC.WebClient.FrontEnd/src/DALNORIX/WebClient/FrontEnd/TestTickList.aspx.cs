/*
 * Test page for two TickListControl instances. TL1 gets its settings only on the first request but
 * has its items rebuilt on every request, with a third item added on postbacks. TL2 gets its
 * settings and items only on the first request, with both items selected and MultipleSelect set to
 * false. Both change handlers are empty.
 */
using System;
using System.Web.UI;
using Galdevia.SBCC.WebClient.Controls;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class TestTickList : Page 
    {
        protected void Page_Load(Object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TL1.TickImageUri = new Uri("~/Images/09_checkbox.png",
                    UriKind.Relative);

                TL1.AutoPostBack = true;
                TL1.MultipleSelect = false;

                TL1.SelectedIndex = 0;
            }

            // Items are cleared and added again on every request, so TL1 holds two items on the
            // first request and three on each postback.
            TL1.Items.Clear();
            TL1.Items.Add(
                new TickListControl.TickListItem("TEXT1", "VALUE1"));

            TL1.Items.Add(
                new TickListControl.TickListItem("TEXT2", "VALUE2"));

            if (IsPostBack)
            {
                TL1.Items.Add(
                    new TickListControl.TickListItem("TEXT3", "VALUE3"));
            }

            // Event subscriptions belong to this request's control instance, so the handler is
            // attached on every request and not only the first.
            TL1.SelectedIndexChanged
                += new EventHandler(TL1_SelectedIndexChanged);
            

            if (!IsPostBack)
            {
                TL2.TickImageUri = new Uri("~/Images/09_checkbox.png",
                    UriKind.Relative);

                TL2.AutoPostBack = true;
                TL2.MultipleSelect = false;
            
                TL2.Items.Clear();
                TL2.Items.Add(
                    new TickListControl.TickListItem("TEXT1", "VALUE1"));
                TL2.Items.Add(
                    new TickListControl.TickListItem("TEXT2", "VALUE2"));

                TL2.Items[0].Selected = true;
                TL2.Items[1].Selected = true;
            }

            TL2.SelectedIndexChanged
                += new EventHandler(TL2_SelectedIndexChanged);
        }

        protected void TL1_SelectedIndexChanged(Object sender, EventArgs e)
        {
        }

        protected void TL2_SelectedIndexChanged(Object sender, EventArgs e)
        {
        }
    }
}
