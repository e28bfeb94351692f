// Stand-in for the Silverlight runtime's UIElementCollection, which is a generic collection of UIElement there (so LINQ's
// Count() applies to it); WPF's is not: Count() gives its Count.
namespace System.Windows.Controls
{
    public static class UIElementCollectionExtensions
    {
        public static int Count(this UIElementCollection collection)
        {
            return collection.Count;
        }
    }
}
