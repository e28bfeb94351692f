/*
 * Holds a URL for a web browser element, along with its grid row and column span.
 */
namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class WebBrowserCell
    {
        public string URL { get; set; }

        public int RowSpan { get; set; }
        public int ColumnSpan { get; set; }        
    }
}
