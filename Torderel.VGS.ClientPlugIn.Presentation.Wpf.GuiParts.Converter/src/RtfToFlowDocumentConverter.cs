namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Text;
	using System.Windows;
	using System.Windows.Documents;
	using System.Windows.Media;
	using System.Windows.Markup;
	using System.Windows.Data;

	/// <summary>
	/// Konvertiert einen RTF-String in ein FlowDocument.
	/// </summary>
	public sealed class RtfToFlowDocumentConverter : IValueConverter
	{
		/// <summary>
		/// These defaults apply to every document this instance builds. The foreground field is
		/// replaced by any non-null parameter and then kept for later calls on the same instance.
		/// </summary>
		private readonly FontFamily fontFamily = new FontFamily("Segoe UI");
		
		private SolidColorBrush foreground = Brushes.Black;

		private readonly Color oldRtfColor;

		private readonly double fontSize = 12;

		#region Konstruktoren (1)

		/// <summary>
		/// Initializes a new instance of the <see cref="RtfToFlowDocumentConverter"/> class.
		/// </summary>
		public RtfToFlowDocumentConverter()
		{
			// The brushes are frozen so that documents built here can share them without change
			// notifications or thread-affinity problems.
			this.foreground.Freeze();

			var convertFrom = new BrushConverter().ConvertFrom("#FF316AC5");
			var brush = (SolidColorBrush)convertFrom;
			brush?.Freeze();

			// Runs in this colour are recoloured to the current foreground in FilterParagraph. If
			// parsing yields no brush, the default colour is used instead.
			this.oldRtfColor = brush?.Color ?? default(Color);
			this.FontSize = this.fontSize;
		}

		#endregion Konstruktoren

		#region Öffentliche Eigenschaften (1)

		/// <summary>
		/// Gets or sets die Schriftgröße
		/// </summary>
		public double FontSize { get; set; }

		#endregion Öffentliche Eigenschaften

		#region Öffentliche Methoden (2)

		/// <summary>
		/// Konvertiert einen RTF-String oder einfachen Text in ein FlowDocument.
		/// </summary>
		/// <param name="value">Der RTF-String oder einfache Text.</param>
		/// <param name="targetType">Der Zieltyp muss FlowDocument oder IDocumentPaginatorSource sein.</param>
		/// <param name="parameter">Vordergrundfarbe des Flowdokuments als String.</param>
		/// <param name="culture">not used</param>
		/// <returns>Ein FlowDocument.</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (targetType != typeof(FlowDocument) && targetType != typeof(IDocumentPaginatorSource))
			{
				throw new InvalidOperationException("Der Zieltyp muss FlowDocument oder IDocumentPaginatorSource sein.");
			}

			if (parameter != null)
			{
				// A parameter that is not a valid colour string makes BrushConverter throw. A
				// non-solid brush result would throw on the cast.
				var convertFrom = new BrushConverter().ConvertFrom(parameter.ToString());
				this.foreground = (SolidColorBrush)convertFrom;
				this.foreground?.Freeze();
			}

			var flowDoc = new FlowDocument
						  {
							  FontSize = this.FontSize,
							  FontFamily = this.fontFamily,
							  Foreground = this.foreground,
							  PagePadding = new Thickness(0),
							  ColumnWidth = 100000,
							  TextAlignment = TextAlignment.Left
						  };

			var rtf = value as string;
            if (!string.IsNullOrEmpty(rtf))
			{
              // Only text starting with the RTF header is parsed. Anything else is inserted as
              // plain text without formatting.
              if (rtf.StartsWith(@"{\rtf"))
              {
                foreach (var block in ConvertRtfToBlocks(rtf))
                {
                  flowDoc.Blocks.Add(block);
                }
              }
              else
              {
                var doc = new TextRange(flowDoc.ContentStart, flowDoc.ContentEnd);
                doc.Text = rtf;
              }
            }

			return flowDoc;
		}

		/// <summary>
		/// Konvertiert ein FlowDocument in einen RTF-String.
		/// </summary>
		/// <param name="value">Das FlowDocument.</param>
		/// <param name="targetType">not used</param>
		/// <param name="parameter">not used</param>
		/// <param name="culture">not used</param>
		/// <returns>Der RTF-String, ein leerer String ohne Dokument oder null ohne Inhalt.</returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			try
			{
				FlowDocument flowDoc = (FlowDocument)value;
				if (flowDoc == null)
				{
					return string.Empty;
				}

				var doc = new TextRange(flowDoc.ContentStart, flowDoc.ContentEnd);
				// Content that is empty after trimming line breaks gives null, while a null
				// document gives an empty string.
				if (doc.CanSave(DataFormats.Rtf) && !string.IsNullOrEmpty(doc.Text.Trim(Environment.NewLine.ToCharArray())))
				{
					using (var stream = new MemoryStream())
					{
						doc.Save(stream, DataFormats.Rtf);
						// Encoding.Default is the system ANSI code page, so the result depends on
						// machine settings.
						return Encoding.Default.GetString(stream.ToArray());
					}
				}
            }
			catch (ArgumentException)
			{
			}

			return null;
		}

		private static Type xamlRtfConverterType;

		private static Type XamlRtfConverterType
		{
			get
			{
				// The converter is found by reflection in the assembly that contains
				// FrameworkElement. If the type or method cannot be found, RTF input yields an
				// empty document instead of an exception.
				return xamlRtfConverterType ??
					  (xamlRtfConverterType = Assembly.GetAssembly(typeof(FrameworkElement))?.GetType("System.Windows.Documents.XamlRtfConverter"));
            }
		}

		private static object xamlRtfConverter;

		private static object XamlRtfConverter
		{
			get
			{
				if (xamlRtfConverter == null &&
					(XamlRtfConverterType != null))
				{
					// The instance is created once and reused by all converters through these
					// static fields, without locking.
					xamlRtfConverter = Activator.CreateInstance(XamlRtfConverterType, true);
				}

				return xamlRtfConverter;
			}
		}

		private static MethodInfo convertRtfToXaml;

		private static MethodInfo ConvertRtfToXaml => convertRtfToXaml ?? (convertRtfToXaml = XamlRtfConverterType?.GetMethod("ConvertRtfToXaml", BindingFlags.NonPublic | BindingFlags.Instance));

      private IList<Block> ConvertRtfToBlocks(string rtf)
    {
      IList<Block> blocks = new List<Block>();
      if (XamlRtfConverterType == null)
        return blocks;

      string xml = (string)ConvertRtfToXaml?.Invoke(XamlRtfConverter, new object[] { rtf });

			if (xml == null)
				return blocks;

      using (var ms = new MemoryStream(UTF8Encoding.UTF8.GetBytes(xml)))
      {
        // The RTF-to-XAML result may be a Section or a lone Span. A Span is wrapped in a Paragraph
        // so that both end up as blocks.
        var obj = XamlReader.Load(ms);

        if (obj is Section doc)
        {
          // ToList copies the blocks first, because adding them to the FlowDocument removes them
          // from the Section during enumeration.
          foreach (var block in doc.Blocks.ToList().Where(FilterBlock))
          {
            blocks.Add(block);
          }
        }

        if (obj is Span span)
        {
          var block = new Paragraph(span);

          if (FilterBlock(block))
          {
            blocks.Add(block);
          }
        }
      }

      return blocks;
    }

    private bool FilterBlock(Block block)
    {
      if (block == null)
        return false;

      // Embedded UI elements and tables are dropped. Lists are kept only if at least one item
      // still has content after filtering.
      if (block is BlockUIContainer)
        return false;

      if (block is Table)
        return false;

      if (block is List list && !FilterList(list))
        return false;

      // Left and right margins are zeroed so text lines up with the zero page padding, while
      // vertical spacing is kept.
      block.Margin = new Thickness(0, block.Margin.Top, 0, block.Margin.Bottom);

      if (block is Paragraph paragraph)
      {
        FilterParagraph(paragraph);
      }

      return true;
    }

    private void FilterParagraph(Paragraph paragraph)
    {
      if (paragraph == null)
        return;

			paragraph.TextIndent = 0;

      foreach (var ui in paragraph.Inlines.Where(inline => (inline).GetType() == typeof(InlineUIContainer)).ToList())
      {
        paragraph.Inlines.Remove(ui);
      }

      foreach (var inline in paragraph.Inlines)
      {
        inline.FontSize = this.FontSize;
        inline.FontFamily = this.fontFamily;

        // The cast assumes every inline has a SolidColorBrush foreground. Black is replaced only
        // when the chosen foreground is not black, so dark text stays readable on a coloured
        // theme.
        if (((SolidColorBrush)inline.Foreground).Color == this.oldRtfColor ||
          (((SolidColorBrush)inline.Foreground).Color == Brushes.Black.Color && this.foreground.Color != Brushes.Black.Color))
        {
          inline.Foreground = this.foreground;
        }
      }
    }

    private bool FilterList(List list)
    {
      // The items and blocks are copied with ToList because they are removed from the live
      // collections inside the loops.
      foreach (var listItem in list.ListItems.ToList())
			{
				// Every list item gets a fixed 30-unit left indent regardless of the RTF source.
				// Nested lists are filtered recursively through FilterBlock.
				listItem.Margin = new Thickness(30, listItem.Margin.Top, 0, listItem.Margin.Bottom);
				foreach (var block in listItem.Blocks.ToList().Where(x => !FilterBlock(x)))
        {
          listItem.Blocks.Remove(block);
        }

        if (listItem.Blocks.Count == 0)
        {
          list.ListItems.Remove(listItem);
        }
      }

      if (list.ListItems.Count == 0)
      {
        return false;
      }

      return true;
    }

    #endregion Öffentliche Methoden
  }
}
