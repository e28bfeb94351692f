/*
 * Detaches or hides the RadContextMenu on wallboard elements. DisableMenu takes the menu off an
 * element and parks it in m_hiddenMenus, so that a later call can put the same instance back;
 * HideMenu leaves the menu attached and only toggles its Visibility.
 */
using System.Collections.Generic;
using System.Windows;

using Telerik.Windows.Controls;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public static class ContextMenuController
    {
        /// <summary>
        /// Keyed by element. An entry exists only while that element's menu is detached, and the
        /// dictionary holds both the element and the menu until they are restored.
        /// </summary>
        private static readonly Dictionary<UIElement, RadContextMenu> m_hiddenMenus = new Dictionary<UIElement, RadContextMenu>();

        public static void DisableMenu(bool hide, FrameworkElement element)
        {
            if (hide)
            {
                RadContextMenu menu = RadContextMenu.GetContextMenu(element);
                if (null != menu)
                {
                    // If the element is already parked, a newly attached menu is left in place and
                    // the stored one is kept.
                    if (!m_hiddenMenus.ContainsKey(element))
                    {
                        m_hiddenMenus.Add(element, menu);
                        RadContextMenu.SetContextMenu(element, null);
                    }
                }
            } 
            else
            {
                if (m_hiddenMenus.ContainsKey(element))
                {
                    RadContextMenu.SetContextMenu(element, m_hiddenMenus[element]);
                    m_hiddenMenus.Remove(element);
                }
            }
        }

        public static void HideMenu(bool hide, FrameworkElement element)
        {
            var menu = RadContextMenu.GetContextMenu(element);

            if (null != menu)
            {
                if (hide)
                {
                    menu.Visibility = Visibility.Collapsed;
                }
                else
                {
                    menu.Visibility = Visibility.Visible;
                }
            }
            else
            {
                // Unlike DisableMenu, HideMenu treats an element with no menu as an error.
                throw new WallboardException("No context menu on element to hide");
            }
        }
    }
}
