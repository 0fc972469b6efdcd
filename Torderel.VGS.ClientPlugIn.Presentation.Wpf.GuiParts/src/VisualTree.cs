using System;
using System.Windows;
using System.Windows.Media;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts
{
    /// <summary>
    /// Walks the visual (or, for content elements, the logical) tree.
    /// </summary>
    public static class VisualTree
    {
        /// <summary>
        /// The nearest ancestor of the element that is of the given type (or derives from it); null if none.
        /// </summary>
        public static DependencyObject FindParentElement(DependencyObject element, Type type)
        {
            DependencyObject parent = GetParent(element);
            while (parent != null && !type.IsInstanceOfType(parent))
                parent = GetParent(parent);
            return parent;
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            if (element == null)
                return null;
            if (element is Visual || element is System.Windows.Media.Media3D.Visual3D)
                return VisualTreeHelper.GetParent(element) ?? LogicalTreeHelper.GetParent(element);
            return LogicalTreeHelper.GetParent(element);
        }
    }
}
