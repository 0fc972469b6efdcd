using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts
{
    /// <summary>
    /// Resources under the name the print code (Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print) uses: forwards to <see cref="Resources"/> and looks
    /// up strings and images in the resources of a given element.
    /// </summary>
    public static class UiResources
    {
        public static string GetStatusResourceName(short status) => Resources.GetStatusResourceName(status);

        public static void ProcessUiTasks() => Resources.ProcessUiTasks();

        /// <summary>
        /// A resource that is missing or is not a string yields an empty string.
        /// </summary>
        public static string GetString(FrameworkElement frameworkElement, string resourceName)
        {
            return frameworkElement.TryFindResource(resourceName) as string ?? string.Empty;
        }

        /// <summary>
        /// An image sized and placed as given; without a source when the resource is no ImageSource.
        /// </summary>
        public static Image GetImage(FrameworkElement frameworkElement, string resourceName, Thickness margin, double width, double height, HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment)
        {
            Image image = new Image();
            if (frameworkElement.TryFindResource(resourceName) is ImageSource imageSource)
                image.Source = imageSource;
            image.Margin = margin;
            image.Width = width;
            image.Height = height;
            image.HorizontalAlignment = horizontalAlignment;
            image.VerticalAlignment = verticalAlignment;
            return image;
        }
    }
}
