// Stand-in for the Liquid controls for Silverlight: Liquid.FieldSet (a titled group box around a form's fields).
// Plain: a ContentControl that keeps its title.
using System.Windows.Controls;

namespace Liquid
{
    public class FieldSet : ContentControl
    {
        public string Text { get; set; }
    }
}
