/*
 * Static helpers over the Silverlight visual tree: hit-testing a point for an element of a given
 * type, mapping an element's corners to root visual coordinates, collecting descendants or the
 * nearest ancestor of a type, and making unique element names. Each method that takes an element
 * throws ArgumentNullException when it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

using Telerik.Windows.Controls;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public class VisualControlTreeUtility 
    {
        /// <summary>
        /// Returns the first hit element that is a T, in the order FindElementsInHostCoordinates
        /// yields them, or null when none matches.
        /// </summary>
        public static T FindElementAt<T>(Point coordinates, UIElement controlElement) where T : UIElement
        {
            if (controlElement == null)
            {
                throw new ArgumentNullException("controlElement", "User interface element was null");
            }

            return (T)VisualTreeHelper.FindElementsInHostCoordinates(coordinates, controlElement).FirstOrDefault(element => element is T);
        }
        
        public static void GetElementBounds(UIElement element, out Point topLeft, out Point topRight, out Point bottomLeft, out Point bottomRight)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element", "User interface element was null");
            }

            // Maps the four corners of RenderSize through the transform to the application's
            // RootVisual, so scale and rotation on ancestors show in the returned points.
            GeneralTransform generalTransform = element.TransformToVisual(Application.Current.RootVisual);
            if (generalTransform != null)
            {
                topLeft = generalTransform.Transform(new Point(0, 0));
                topRight = generalTransform.Transform(new Point(element.RenderSize.Width, 0));
                bottomLeft = generalTransform.Transform(new Point(0, element.RenderSize.Height));
                bottomRight = generalTransform.Transform(new Point(element.RenderSize.Width, element.RenderSize.Height));
                return;
            }
            throw new WallboardException("Unable to transform element");
        }
        

        /// <summary>
        /// Walks depth first: each child that is a T is added before its own matching descendants,
        /// giving pre-order results. The element itself is never included.
        /// </summary>
        public static List<T> GetChildObjects<T>(DependencyObject element) where T : UIElement
        {
            if (element == null)
            {
                throw new ArgumentNullException("element", "User interface element was null");
            }

            List<T> childControls = new List<T>();
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                if (child != null)
                {
                    if (child is T)
                    {
                        childControls.Add((T)child);
                    }
                    childControls.AddRange(GetChildObjects<T>(child));
                }
            }
            return childControls;
        }

        
        public static T GetParentObject<T>(DependencyObject element) where T : UIElement
        {
            if (element == null)
            {
                throw new ArgumentNullException("element", "User interface element was null");
            }

            // Starts from the parent, so the element itself is never returned even when it is a T.
            // Returns null when no ancestor up to the root matches.
            DependencyObject parent = VisualTreeHelper.GetParent(element);

            while (parent != default(DependencyObject))
            {
                if (parent is T)
                {
                    return (T)parent;
                }
                parent = VisualTreeHelper.GetParent(parent);
            }
            return default(T);
        }

        /// <summary>
        /// Returns the type name, "_" and a new GUID, e.g. "Button_" followed by 36 characters, so
        /// repeated calls give distinct names.
        /// </summary>
        public static string GetRandomName<T>() where T : UIElement
        {
            return typeof(T).Name + "_" + Guid.NewGuid().ToString();
        }
        
    }
}
