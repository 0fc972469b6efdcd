#region Using directives

using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using Torderel.VGS.Core;

#endregion

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter
{
  /// <summary>
  /// Turns stored RTF or plain text into a FlowDocument in one font, size and colour, stripping
  /// embedded UI, tables and indents.
  /// </summary>
  public sealed class RtfToFlowDocumentConverter : IValueConverter
  {
    public double FontSize { get; set; }

    private readonly FontFamily fontFamily = new FontFamily("Segoe UI");
    private SolidColorBrush foreground = Brushes.Black;
    private readonly Color oldRtfColor;

    public RtfToFlowDocumentConverter()
    {
      // This colour counts as a legacy text colour; inlines in it are recoloured to the current
      // foreground.
      var c = (SolidColorBrush) new BrushConverter().ConvertFrom("#FF316AC5");
      oldRtfColor = c?.Color ?? new Color();

      FontSize = 12.0;
    }

    #region IValueConverter Members

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (targetType != typeof(FlowDocument) && targetType != typeof(IDocumentPaginatorSource))
      {
        throw new InvalidOperationException("Der Zieltyp muss FlowDocument oder IDocumentPaginatorSource sein.");
      }

      if (parameter != null)
      {
        // The parameter replaces the foreground for this and all later conversions by this
        // instance, since the field is not reset afterwards.
        foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(parameter.ToString());
      }

      var fd = new FlowDocument
      {
        FontSize = FontSize,
        FontFamily = fontFamily,
        Foreground = foreground,
        PagePadding = new Thickness(0.0),
        ColumnWidth = 100000.0,
        TextAlignment = TextAlignment.Left
      };

      var rtfString = value as string;
      if (!string.IsNullOrEmpty(rtfString))
      {
        LoadRtfInFlowDocument(fd, rtfString);
      }

      return fd;
    }

    /// <summary>
    /// Loads rtf in flow document.
    /// </summary>
    /// <param name="fd">The fd.</param>
    /// <param name="rtf">The rtf.</param>
    private void LoadRtfInFlowDocument(FlowDocument fd, string rtf)
    {
      try
      {
        var tr = new TextRange(fd.ContentStart, fd.ContentEnd);

        // Input that does not start with the RTF header is shown as plain text unchanged.
        if(rtf.Length < 5 || rtf.Substring(0,5) != @"{\rtf")
        {
          tr.Text = rtf;
          return;
        }

        // The string is encoded with the system's default ANSI code page, so ConvertBack must
        // decode with the same encoding.
        using (Stream stream = new MemoryStream(System.Text.Encoding.Default.GetBytes(rtf)))
        {
          tr.Load(stream, DataFormats.Rtf);

          var filter = true;
          // Each filter pass removes at most one element and then stops, because the collection
          // cannot change during enumeration; passes repeat until one removes nothing.
          while (filter)
          {
            filter = FilterBlocks(fd.Blocks);
          }
        }
      }
      catch (ArgumentException ex)
      {
        ExceptionHandler.HandleCommonException(ex);
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      try
      {
        var fd = (FlowDocument) value;

        var tr = new TextRange(fd.ContentStart, fd.ContentEnd);

        // A document that holds only line breaks converts back to null, not to an empty RTF
        // string.
        if (tr.CanSave(DataFormats.Rtf) && !string.IsNullOrEmpty(tr.Text.Trim("\r\n".ToCharArray())))
        {
          using (var stream = new MemoryStream())
          {
            tr.Save(stream, DataFormats.Rtf);
            return System.Text.Encoding.Default.GetString(stream.ToArray());
          }
        }
      }
      catch (ArgumentException ex)
      {
        ExceptionHandler.HandleCommonException(ex);
      }

      return null;
    }
    #endregion

    /// <summary>
    /// Filter paragraph 
    /// </summary>
    /// <param name="paragraph"></param>
    /// <returns></returns>
    private bool FilterParagraph(Paragraph paragraph)
    {
      if (paragraph != null)
      {
        paragraph.TextIndent = 0.0;

        foreach (var inline in paragraph.Inlines)
        {
          inline.FontSize = FontSize;
          inline.FontFamily = fontFamily;

          // Inlines in the legacy colour always take the chosen foreground; black inlines take it
          // only when that foreground is not black. A non-solid brush here throws
          // InvalidCastException.
          if (((SolidColorBrush)inline.Foreground).Color == oldRtfColor ||
              ((SolidColorBrush)inline.Foreground).Color == Brushes.Black.Color && foreground.Color != Brushes.Black.Color)
          {
            inline.Foreground = foreground;
          }

          // Removing an inline ends enumeration at once and returns true, so the caller runs
          // another pass over the changed collection.
          if (inline.GetType() == typeof (InlineUIContainer))
          {
            // Container Entfernen

            paragraph.Inlines.Remove(inline);
            return true;
          }
        }

        // This loop finds no container, since the loop above already returned on the first one.
        foreach (var inline in paragraph.Inlines.Where(inline => inline.GetType() == typeof(InlineUIContainer)))
        {
          if (paragraph.Inlines.Remove(inline))
          {
            // Container Entfernen
            return true;
          }

        }
      }

      return false;
    }

    /// <summary>
    /// Filter all blocks and sub blocks
    /// </summary>
    /// <param name="blocks"></param>
    /// <returns></returns>
    private bool FilterBlocks(BlockCollection blocks)
    {
      if (blocks != null)
      {
        foreach (var block in blocks)
        {
          // Left and right margins are cleared so imported indents do not shift the text; top and
          // bottom spacing is kept.
          block.Margin = new Thickness(0.0, block.Margin.Top, 0.0, block.Margin.Bottom);

          var type = block.GetType();

          if (type == typeof(Paragraph))
          {
            var paragraph = block as Paragraph;
            // A paragraph is removed only when the filter removed something and it is now empty;
            // any removal ends this pass and reports a change.
            if (paragraph != null && FilterParagraph(paragraph))
            {
              if (paragraph.Inlines.Count == 0)
              {
                blocks.Remove(block);
              }
              return true;
            }
          }


          if (type == typeof(List))
          {
            if (block is List list)
            {

              foreach (ListItem item in list.ListItems)
              {
                  // List items get a fixed left indent of 30 in place of the imported one.
                  item.Margin = new Thickness(30, item.Margin.Top, 0.0, item.Margin.Bottom);

                  // Only a child change that leaves the item empty removes it; any child change
                  // ends this pass and reports a change.
                  if (FilterBlocks(item.Blocks))
                  {
                    if (item.Blocks.Count == 0)
                    {
                      // Ein leeren Paragraph aus den ListItems Entfernen
                      list.ListItems.Remove(item);
                    }
                    return true;
                  }
                }
              }
            }


          // Tables and block UI containers are always dropped, so their content never shows.
          if (type == typeof(BlockUIContainer) || type == typeof(Table) )
          {
            // Entferne BlockUIContainer weil dieser Objekte enthalten kann, die nicht angezeigt werden sollen.
            // Ohne die MS-Helper Bilder wird ohne diese Entnahme ein NullpointerException ausgelöst.

            blocks.Remove(block);
            return true;
          }
        }

      }

      return false;
    }
  }
}
