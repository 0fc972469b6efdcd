/*
 * Builds the header and footer visuals of a printed page from DockPanels with fixed Segoe UI 11
 * text. The text blocks are internal fields, so code in the same assembly sets their text for each
 * page. The order in which children are added decides the layout: the ruling line is docked first
 * so it spans the full width, the right-hand text is docked next, and the last child fills the
 * remaining space.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Paginator
{
    /// <summary>
    /// Header of a printed page: checklist name left, header text right, a line below.
    /// </summary>
    public class HeaderControl : UserControl
    {
        /// <summary>
        /// Gets the width left over after the header text, so it wraps and cuts with an ellipsis
        /// instead of pushing the header off the page.
        /// </summary>
        internal readonly TextBlock _name = new TextBlock { FontFamily = new FontFamily("Segoe UI"), FontSize = 11, TextWrapping = TextWrapping.Wrap, TextTrimming = TextTrimming.CharacterEllipsis };

        /// <summary>
        /// The left margin keeps a gap of 10 units between the name and the header text.
        /// </summary>
        internal readonly TextBlock _header = new TextBlock { FontFamily = new FontFamily("Segoe UI"), FontSize = 11, TextAlignment = TextAlignment.Right, Margin = new Thickness(10, 0, 0, 0) };

        public HeaderControl()
        {
            var dockPanel = new DockPanel { LastChildFill = true };
            var line = new Border { BorderBrush = Brushes.Black, BorderThickness = new Thickness(0, 0, 0, 1), Margin = new Thickness(0, 2, 0, 0) };
            // Adding the line first while it is docked at the bottom makes it run under both
            // texts; LastChildFill then gives the remaining width to _name, which is added last.
            DockPanel.SetDock(line, Dock.Bottom);
            DockPanel.SetDock(_header, Dock.Right);
            dockPanel.Children.Add(line);
            dockPanel.Children.Add(_header);
            dockPanel.Children.Add(_name);
            Content = dockPanel;
        }
    }

    /// <summary>
    /// Footer of a printed page: a line above, the date left, the page number right ("%1" stands for the number).
    /// </summary>
    public class FooterControl : UserControl
    {
        internal readonly TextBlock _date = new TextBlock { FontFamily = new FontFamily("Segoe UI"), FontSize = 11 };

        /// <summary>
        /// Starts with the page number placeholder, which has to be replaced before the footer is
        /// shown.
        /// </summary>
        internal readonly TextBlock _pageNr = new TextBlock { FontFamily = new FontFamily("Segoe UI"), FontSize = 11, TextAlignment = TextAlignment.Right, Text = "Seite %1" };

        public FooterControl()
        {
            var dockPanel = new DockPanel { LastChildFill = true };
            // A 1-unit top border with 2 units of space below forms the line above the footer
            // text.
            var line = new Border { BorderBrush = Brushes.Black, BorderThickness = new Thickness(0, 1, 0, 0), Margin = new Thickness(0, 0, 0, 2) };
            DockPanel.SetDock(line, Dock.Top);
            DockPanel.SetDock(_pageNr, Dock.Right);
            // Same order as in the header: the line spans the full width, _pageNr is docked right,
            // and _date fills the rest.
            dockPanel.Children.Add(line);
            dockPanel.Children.Add(_pageNr);
            dockPanel.Children.Add(_date);
            Content = dockPanel;
        }
    }
}
