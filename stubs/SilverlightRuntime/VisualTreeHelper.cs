// Stand-in for Silverlight's System.Windows.Media.VisualTreeHelper where it differs from WPF's:
// FindElementsInHostCoordinates (the elements of a subtree under a point of the application's root visual, topmost
// first). Declared in the global namespace, so that the code's `VisualTreeHelper` names it (its files import
// System.Windows.Media); the members WPF shares hand on to WPF's VisualTreeHelper.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

public static class VisualTreeHelper
{
    public static IEnumerable<UIElement> FindElementsInHostCoordinates(Point intersectingPoint, UIElement subtree)
    {
        // The host is the top of the subtree's visual tree.
        DependencyObject root = subtree;
        while (System.Windows.Media.VisualTreeHelper.GetParent(root) != null)
        {
            root = System.Windows.Media.VisualTreeHelper.GetParent(root);
        }
        Point point = ((Visual)root).TransformToDescendant(subtree).Transform(intersectingPoint);

        List<UIElement> elements = new List<UIElement>();
        System.Windows.Media.VisualTreeHelper.HitTest(subtree, null, delegate(HitTestResult result)
        {
            // The element hit and the elements holding it, up to the subtree.
            for (DependencyObject hit = result.VisualHit; hit != null; hit = hit == subtree ? null : System.Windows.Media.VisualTreeHelper.GetParent(hit))
            {
                UIElement element = hit as UIElement;
                if (element != null && !elements.Contains(element))
                {
                    elements.Add(element);
                }
            }
            return HitTestResultBehavior.Continue;
        }, new PointHitTestParameters(point));
        return elements;
    }

    public static int GetChildrenCount(DependencyObject reference)
    {
        return System.Windows.Media.VisualTreeHelper.GetChildrenCount(reference);
    }

    public static DependencyObject GetChild(DependencyObject reference, int childIndex)
    {
        return System.Windows.Media.VisualTreeHelper.GetChild(reference, childIndex);
    }

    public static DependencyObject GetParent(DependencyObject reference)
    {
        return System.Windows.Media.VisualTreeHelper.GetParent(reference);
    }
}
