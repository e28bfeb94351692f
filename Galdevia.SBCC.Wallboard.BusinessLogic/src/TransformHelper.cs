/*
 * Edits an element's RenderTransform as a TransformGroup so that scale and rotation can be set or
 * cleared independently of each other. Each setter builds a new group from the old one, drops
 * transforms of the kind being replaced and appends the new one last. Other transforms, such as
 * translations, keep their previous relative order.
 */
using System.Windows.Media;
using System.Windows;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public static class TransformHelper
    {

        public static void SetScaleTransform(UIElement element, System.Windows.Media.Transform scale)
        {
            if ((element.RenderTransform != null) && (element.RenderTransform is TransformGroup))
            {
                // A fresh group is built instead of editing Children in place, and the kept
                // transforms are added to it in their old order. The appended scale therefore
                // applies after all of them.
                TransformGroup group = new TransformGroup();

                TransformGroup groupPrevious = element.RenderTransform as TransformGroup;
                foreach (System.Windows.Media.Transform transform in groupPrevious.Children)
                {
                    if (!(transform is ScaleTransform))
                    {
                        group.Children.Add(transform);
                    }
                }
                group.Children.Add(scale);

                element.RenderTransform = group;
            }
            else
            {
                // A non-group transform, such as a lone TranslateTransform, is discarded here
                // rather than kept alongside the new scale.
                TransformGroup group = new TransformGroup();
                group.Children.Add(scale);
                element.RenderTransform = group;
            }
        }

        public static void SetRotateTransform(UIElement element, System.Windows.Media.Transform rotate)
        {
            if ((element.RenderTransform != null) && (element.RenderTransform is TransformGroup))
            {
                TransformGroup group = new TransformGroup();

                TransformGroup groupPrevious = element.RenderTransform as TransformGroup;
                foreach (System.Windows.Media.Transform transform in groupPrevious.Children)
                {
                    if (!(transform is RotateTransform))
                    {
                        group.Children.Add(transform);
                    }
                }
                group.Children.Add(rotate);

                element.RenderTransform = group;
            }
            else
            {
                TransformGroup group = new TransformGroup();
                group.Children.Add(rotate);
                element.RenderTransform = group;
            }
        }

        /// <summary>
        /// Removes RotateTransforms from a group and keeps the rest. When RenderTransform is not a
        /// group, any single transform is dropped entirely by setting it to null.
        /// </summary>
        public static void ClearRotateTransform(UIElement element)
        {
            if ((element.RenderTransform != null) && (element.RenderTransform is TransformGroup))
            {
                TransformGroup group = new TransformGroup();

                TransformGroup groupPrevious = element.RenderTransform as TransformGroup;
                foreach (System.Windows.Media.Transform transform in groupPrevious.Children)
                {
                    if (!(transform is RotateTransform))
                    {
                        group.Children.Add(transform);
                    }
                }

                element.RenderTransform = group;
            }
            else
            {
                element.RenderTransform = null;
            }
        }


        /// <summary>
        /// Puts an empty TransformGroup in place of a group and null in place of any single
        /// transform. A null RenderTransform is left unchanged.
        /// </summary>
        public static void ClearAllTransforms(UIElement element)
        {
            if (element.RenderTransform != null)
            {
                if (element.RenderTransform is TransformGroup)
                {
                    element.RenderTransform = new TransformGroup();
                }
                else
                {
                    element.RenderTransform = null;
                }
            }
        }
        
    }
}
