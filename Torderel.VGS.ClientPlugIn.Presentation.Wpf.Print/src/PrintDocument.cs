using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using Torderel.VGS.ClientPlugIn.Presentation.Data;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Data;
using DataBinding = System.Windows.Data.Binding;
using StackPanel = System.Windows.Controls.StackPanel;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print
{
    /// <summary>
    /// Builds one FlowDocument per checklist for printing, laying out each checkpoint as a row of
    /// status icon, numbering and title plus the selected print fields.
    /// </summary>
    public class PrintDocument
    {
        // ReSharper disable once InconsistentNaming
        private FrameworkElement frameworkElement;

        /// <summary>
        /// Lazily created host element used only to look up images, strings and styles through
        /// FindResource, so this class can resolve resources without being placed in a visual tree.
        /// </summary>
        private FrameworkElement FrameworkElement
        {
            get
            {
                if (frameworkElement == null)
                {
                    frameworkElement = new FrameworkElement();
                    frameworkElement.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("/Torderel.VGS.GuiParts;component/Dictionaries/ImageDictionary.xaml", UriKind.Relative)) as ResourceDictionary);
                    frameworkElement.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("/Torderel.VGS.GuiParts;component/Dictionaries/StringDictionary.xaml", UriKind.Relative)) as ResourceDictionary);
                    frameworkElement.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("/Torderel.VGS.GuiParts;component/Dictionaries/ControlStyles.xaml", UriKind.Relative)) as ResourceDictionary);
                }

                return frameworkElement;
            }
        }

        /// <summary>
        /// Returns null if printing is cancelled while rows are built; callers must treat null as
        /// cancelled, not as empty. An empty checklist list yields an empty PrintItems.
        /// </summary>
        public PrintItems CreateFlowDocuments(PrintEngine printEngine, IList<Checkliste> checklisten, HashSet<PrintField> printFields, PrintableArea printableArea, bool singleChecklistPrint)
        {
            List<PrintItem> printItems = new List<PrintItem>();
            Einstellungen settings = Einstellungen.GetSingleton();
            foreach (Checkliste checkliste in checklisten)
            {
                PrintItem printItem = new PrintItem
                {
                    Checkliste = checkliste,
                    FlowDocument = new FlowDocument
                    {
                        FontFamily = new FontFamily("Segoe UI"),
                        FontSize = 14,
                        TextAlignment = TextAlignment.Left,
                        PagePadding = printableArea.Margin,

                        // IsColumnWidthFlexible=false: PagePadding wird bei ColumnWidth berücksichtigt
                        // ColumnWidth=∞ entspricht IsColumnWidthFlexible=true: PagePadding wird nicht berücksichtigt
                        ColumnWidth = double.PositiveInfinity
                    }
                };
                printItems.Add(printItem);

                // Each checklist starts on a new page, even when several are printed in one run.
                Section flowDocSection = new Section { BreakPageBefore = true, Padding = new Thickness(0.0) };
                printItem.FlowDocument.Blocks.Add(flowDocSection);

                AppendKopf(flowDocSection.Blocks, checkliste, singleChecklistPrint);

                Table tableChecklistRows = new Table { FontSize = 11, Margin = new Thickness(0.0) };
                flowDocSection.Blocks.Add(tableChecklistRows);

                tableChecklistRows.Columns.Add(new TableColumn { Width = new GridLength(30.0) });
                tableChecklistRows.Columns.Add(new TableColumn { Width = new GridLength(40.0) });
                // The third column takes the rest of the page width. Example: a media width of 800
                // with 50 padding per side gives 800 - 100 - 30 - 40 - 6 = 574.
                tableChecklistRows.Columns.Add(new TableColumn { Width = new GridLength(printableArea.MediaSizeWidth - printItem.FlowDocument.PagePadding.Left - printItem.FlowDocument.PagePadding.Right - tableChecklistRows.Columns[0].Width.Value - tableChecklistRows.Columns[1].Width.Value - 6) });

                foreach (Checkpunkt checkpunkt in checkliste)
                {
                    // Lets the UI thread process pending work between rows so a cancel request can
                    // be seen during long checklists.
                    Resources.ProcessUiTasks();
                    if (printEngine.StopProcessing)
                    {
                        // Settings are cleaned up on both the cancel path and the normal path;
                        // keep the two in step when adding exits.
                        settings.CleanUp();
                        return null;
                    }

                    TableRowGroup tableRowGroup = new TableRowGroup();
                    tableChecklistRows.RowGroups.Add(tableRowGroup);
                    TableRow tableRow = new TableRow();
                    tableRowGroup.Rows.Add(tableRow);

                    // Header points get no status or numbering cell; their title cell spans all
                    // three columns instead.
                    if (!checkpunkt.IsKopfpunkt)
                    {
                        AppendCellStatus(tableRow, checkpunkt);
                        AppendCellNummerierung(tableRow, checkpunkt);
                    }

                    // Header points span all columns, so their embedded content may use the full
                    // table width (sum of all three columns).
                    double tableCellContentWidth = !checkpunkt.IsKopfpunkt ? tableChecklistRows.Columns[2].Width.Value : tableChecklistRows.Columns.Sum((tableColumn => tableColumn.Width.Value));

                    // Client specific points print only when that field is selected, and then show
                    // only their own text, without notes, details, goals, links or history.
                    if (checkpunkt is CheckpunktMandantenbesonderheit == false)
                    {
                        TableCell tableCellCheckpunkt = AppendCellBezeichnung(tableRow, checkpunkt, printFields);
                        AppendBlockRtf(tableCellCheckpunkt.Blocks, tableCellContentWidth, "String_Anmerkungen", printFields, PrintField.Notiz, checkpunkt.Anmerkungen);
                        AppendBlockRtf(tableCellCheckpunkt.Blocks, tableCellContentWidth, "String_Detailinfo", printFields, PrintField.Detail, checkpunkt.Detailinfo);
                        AppendBlockRtf(tableCellCheckpunkt.Blocks, tableCellContentWidth, "String_Zielnutzen", printFields, PrintField.ZielNutzen, checkpunkt.ZielNutzen);
                        AppendBlockVerknuepfungen(tableCellCheckpunkt.Blocks, printFields, PrintField.Verknuepfung, checkpunkt.Arbeitshilfen);
                        AppendBlockHistorie(tableCellCheckpunkt.Blocks, printFields, PrintField.Historie, checkpunkt);
                    }
                    else if (printFields.Contains(PrintField.Mandantenbesonderheit))
                    {
                        TableCell tableCellCheckpunkt = AppendCellBezeichnung(tableRow, checkpunkt, printFields);
                        AppendBlockRtf(tableCellCheckpunkt.Blocks, tableCellContentWidth, null, printFields, PrintField.Mandantenbesonderheit, ((CheckpunktMandantenbesonderheit)checkpunkt).Mandantenbesonderheit);
                    }

                    // Top level points get extra space above them so each main section stands
                    // apart.
                    if (checkpunkt.Ebene == 0 && !checkpunkt.IsKopfpunkt)
                    {
                        foreach (TableCell tableCell in tableRow.Cells)
                            tableCell.Padding = new Thickness(0.0, 15.0, 0.0, 0.0);
                    }
                }
            }

            settings.CleanUp();
            return new PrintItems(printItems);
        }

        private void AppendCellStatus(TableRow tableRow, Checkpunkt checkpunkt)
        {
            TableCell tableCell = new TableCell();

            // Instances show the current status icon; templates always show the plain checkable
            // icon, since they have no status.
            if (checkpunkt.IsCheckable)
                tableCell.Blocks.Add(new BlockUIContainer(GetImage(checkpunkt.Checkliste.IsInstanz ? Resources.GetStatusResourceName(checkpunkt.Status) : "Abhakbar", new Thickness(0.0, 7.0, 0.0, 0.0), 14.0, 14.0, HorizontalAlignment.Left)));

            tableRow.Cells.Add(tableCell);
        }

        private void AppendCellNummerierung(TableRow tableRow, Checkpunkt checkpunkt)
        {
            TableCell tableCell = new TableCell();
            Paragraph paragraph = new Paragraph { FontSize = 14, Margin = new Thickness(0.0, 5.0, 0.0, 0.0), FontWeight = checkpunkt.Ebene == 0 ? FontWeights.Bold : FontWeights.Normal };
            paragraph.Inlines.Add(checkpunkt.Nummer);
            tableCell.Blocks.Add(paragraph);
            tableRow.Cells.Add(tableCell);
        }

        private TableCell AppendCellBezeichnung(TableRow tableRow, Checkpunkt checkpunkt, HashSet<PrintField> printFields)
        {
            TableCell tableCell = new TableCell();

            string text = checkpunkt.Bezeichnung;
            // The qualification short code is appended only when it is non-empty and the
            // qualification field is selected.
            if (!string.IsNullOrEmpty(checkpunkt.Qualifikation.Kuerzel) && printFields.Contains(PrintField.Qualifikation))
                text += " [" + checkpunkt.Qualifikation.Kuerzel + "]";

            DockPanel dockPanel = new DockPanel { Margin = new Thickness(0.0, 5.0, 0.0, 0.0) };

            if (checkpunkt.IsIndividuell)
            {
                Image image = GetImage("Individuell", new Thickness(0.0, 0.0, 5.0, 0.0), 16.0, 16.0, HorizontalAlignment.Center);
                DockPanel.SetDock(image, Dock.Left);
                dockPanel.Children.Add(image);
            }

            TextBlock textBlockBezeichnung = new TextBlock { Text = text, FontSize = 14, FontWeight = checkpunkt.Ebene == 0 ? FontWeights.Bold : FontWeights.Normal };

            // Header points replace their own title with a fixed caption, so any qualification
            // suffix added above is dropped for them.
            if (checkpunkt.IsKopfpunkt)
            {
                tableCell.ColumnSpan = 3;

                if (checkpunkt is CheckpunktMandantenbesonderheit)
                    textBlockBezeichnung.Text = GetString("String_Mandantenbesonderheit");
                else
                    textBlockBezeichnung.Text = checkpunkt.IsChecklisteInstanz ? "Checklisteninformationen" : "Prozessinformationen";
            }

            dockPanel.Children.Add(textBlockBezeichnung);

            // For top level points the title docks left, so the last child, a thin line, fills the
            // rest of the row as a separator.
            if (checkpunkt.Ebene == 0)
            {
                DockPanel.SetDock(textBlockBezeichnung, Dock.Left);
                dockPanel.Children.Add(new Border { BorderThickness = new Thickness(1), VerticalAlignment = VerticalAlignment.Top, Margin = new Thickness(10.0, 10.0, 0.0, 0.0), Height = 1.0, BorderBrush = Brushes.Black });
            }

            tableCell.Blocks.Add(new BlockUIContainer(dockPanel));
            tableRow.Cells.Add(tableCell);

            return tableCell;
        }

        /// <summary>
        /// Instances are headed by their reference term. A template's name is shown only when
        /// several checklists print together; a single template print gets no heading.
        /// </summary>
        private void AppendKopf(BlockCollection blockCollection, Checkliste checkliste, bool singleChecklistPrint)
        {
            Paragraph paragraph = new Paragraph { FontSize = 14, Margin = new Thickness(0.0, 0.0, 0.0, 20.0), FontWeight = FontWeights.Bold };
            if (checkliste.IsInstanz)
            {
                paragraph.Inlines.Add(checkliste.Ordnungsbegriff);
                blockCollection.Add(paragraph);
            }
            else if (!singleChecklistPrint)
            {
                paragraph.Inlines.Add(checkliste.Name);
                blockCollection.Add(paragraph);
            }
        }

        private void AppendBlockVerknuepfungen(BlockCollection blockCollection, HashSet<PrintField> printFields, PrintField printfield, Arbeitshilfen arbeitshilfen)
        {
            if (printFields.Contains(printfield) && arbeitshilfen.Collection.Count > 0)
            {
                // A fixed item width lays the work aids out in even columns; long titles and
                // descriptions are cut with an ellipsis.
                WrapPanel wrapPanel = new WrapPanel { ItemWidth = 240 };
                foreach (Arbeitshilfe arbeitshilfe in arbeitshilfen.Collection)
                {
                    DockPanel dockPanel = new DockPanel();

                    Image image = new Image { Source = arbeitshilfe.ImageSource, Width = 10.0, Height = 10.0, VerticalAlignment = VerticalAlignment.Top, Margin = new Thickness(0.0, 3.0, 5.0, 0.0) };
                    dockPanel.Children.Add(image);
                    DockPanel.SetDock(image, Dock.Left);

                    TextBlock textBlockBezeichnung = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis, Text = arbeitshilfe.Bezeichnung };
                    dockPanel.Children.Add(textBlockBezeichnung);
                    DockPanel.SetDock(textBlockBezeichnung, Dock.Top);

                    if (!string.IsNullOrEmpty(arbeitshilfe.Beschreibung))
                    {
                        TextBlock textBlockBeschreibung = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis, Text = arbeitshilfe.Beschreibung };
                        dockPanel.Children.Add(textBlockBeschreibung);
                    }

                    wrapPanel.Children.Add(dockPanel);
                }
                AppendBlockUiContainer(blockCollection, "String_Arbeitshilfen", wrapPanel);
            }
        }

        private void AppendBlockHistorie(BlockCollection blockCollection, HashSet<PrintField> printFields, PrintField printfield, Checkpunkt checkpunkt)
        {
            // The last history entry is shown as plain text first; earlier entries follow, each
            // showing its status text and entry.
            if (printFields.Contains(printfield) && checkpunkt.HistorieLast != null)
            {
                StackPanel stackPanel = new StackPanel();

                TextBlock textBlockEintrag = new TextBlock();
                textBlockEintrag.Text = checkpunkt.HistorieLast.Eintrag;
                stackPanel.Children.Add(textBlockEintrag);

                ItemsControl itemsControlCheckpunktHistorie = new ItemsControl { BorderThickness = new Thickness(0.0), ItemsSource = checkpunkt.HistorieWithoutLast };
                // The template is built in code with factories because this class has no XAML; the
                // status binding goes through StatusToTextConverter.
                DataTemplate dataTemplateCheckpunktHistorie = new DataTemplate { DataType = typeof(Historieneintrag) };
                DataBinding datastatus = new DataBinding { Path = new PropertyPath("Status"), Mode = BindingMode.OneWay, Converter = new StatusToTextConverter() };
                FrameworkElementFactory dockPanelFkElemFactory = new FrameworkElementFactory(typeof(DockPanel));

                FrameworkElementFactory fkElemFactory = new FrameworkElementFactory(typeof(TextBlock));
                fkElemFactory.SetBinding(TextBlock.TextProperty, datastatus);
                fkElemFactory.SetValue(DockPanel.DockProperty, Dock.Left);
                dockPanelFkElemFactory.AppendChild(fkElemFactory);

                FrameworkElementFactory eintragFkElemFactory = new FrameworkElementFactory(typeof(TextBlock));
                DataBinding dataEintrag = new DataBinding { Path = new PropertyPath("Eintrag"), Mode = BindingMode.OneWay };
                eintragFkElemFactory.SetBinding(TextBlock.TextProperty, dataEintrag);
                eintragFkElemFactory.SetValue(FrameworkElement.MarginProperty, new Thickness(10.0, 0.0, 0.0, 0.0));
                dockPanelFkElemFactory.AppendChild(eintragFkElemFactory);

                dataTemplateCheckpunktHistorie.VisualTree = dockPanelFkElemFactory;
                itemsControlCheckpunktHistorie.ItemTemplate = dataTemplateCheckpunktHistorie;
                stackPanel.Children.Add(itemsControlCheckpunktHistorie);

                AppendBlockUiContainer(blockCollection, "String_Historie", stackPanel);
            }
        }

        private void AppendBlockRtf(BlockCollection blockCollection, double width, string stringResource, HashSet<PrintField> printFields, PrintField printfield, string rtf)
        {
            if (printFields.Contains(printfield))
            {
                RtfToFlowDocumentConverter rtfToFlowDocumentConverter = new RtfToFlowDocumentConverter
                {
                    FontSize = 11
                };
                // Null, empty or unparsable text yields no block, so nothing, not even the
                // caption, is added for it.
                FlowDocument flowDocument = rtfToFlowDocumentConverter.Convert(rtf, typeof(FlowDocument), null, CultureInfo.CurrentCulture) as FlowDocument;
                if (flowDocument != null && flowDocument.Blocks.Count > 0)
                {
                    Section flowDocSection = new Section();
                    // Blocks are moved one at a time, because adding a block to the new section
                    // removes it from the source document; the foreach only reads the current
                    // first block and breaks, so the collection is not changed while enumerated.
                    while (flowDocument.Blocks.Count > 0)
                    {
                        foreach (Block block in flowDocument.Blocks)
                        {
                            // Margins and padding from the source text are cleared so the content
                            // lines up with the rest of the cell.
                            block.Margin = new Thickness(0.0);
                            block.Padding = new Thickness(0.0);
                            flowDocSection.Blocks.Add(block);
                            break;
                        }
                    }

                    if (!string.IsNullOrEmpty(stringResource))
                    {
                        TextBlock textBlockStringResource = new TextBlock { Text = GetString(stringResource) + ": " };
                        // The caption is measured first so its column can be exactly as wide as
                        // the text, with the content taking the rest. Example: width 574 and a
                        // caption of 90 leave 484 for the content.
                        textBlockStringResource.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

                        Table tableTitleAndContent = new Table { FontSize = 11, Margin = new Thickness(0.0), CellSpacing = 0.0 };
                        tableTitleAndContent.Columns.Add(new TableColumn { Width = new GridLength(textBlockStringResource.DesiredSize.Width) });
                        tableTitleAndContent.Columns.Add(new TableColumn { Width = new GridLength(width - textBlockStringResource.DesiredSize.Width) });

                        TableRowGroup tableRowGroup = new TableRowGroup();
                        tableTitleAndContent.RowGroups.Add(tableRowGroup);
                        TableRow tableRow = new TableRow();
                        tableRowGroup.Rows.Add(tableRow);

                        tableRow.Cells.Add(new TableCell(new BlockUIContainer(textBlockStringResource)));
                        tableRow.Cells.Add(new TableCell(flowDocSection));
                        blockCollection.Add(tableTitleAndContent);
                    }
                    else
                        blockCollection.Add(flowDocSection);
                }
            }
        }

        private void AppendBlockUiContainer(BlockCollection blockCollection, string stringResource, UIElement uiElement)
        {
            // With a caption the label docks left and the content fills the remaining width;
            // without one the content is added alone.
            if (!string.IsNullOrEmpty(stringResource))
            {
                TextBlock textBlockStringResource = new TextBlock { FontSize = 11, Text = GetString(stringResource) + ": " };
                DockPanel.SetDock(textBlockStringResource, Dock.Left);

                DockPanel dockPanel = new DockPanel();
                dockPanel.Children.Add(textBlockStringResource);
                dockPanel.Children.Add(uiElement);
                blockCollection.Add(new BlockUIContainer(dockPanel));
            }
            else
                blockCollection.Add(new BlockUIContainer(uiElement));
        }

        private string GetString(string resourceName)
        {
            // A resource that is missing or is not a string yields an empty string, so the caption
            // shows only ": ".
            return FrameworkElement.FindResource(resourceName) as string ?? string.Empty;
        }

        private Image GetImage(string resourceName, Thickness margin, double width, double height, HorizontalAlignment horizontalAlignment = HorizontalAlignment.Center, VerticalAlignment verticalAlignment = VerticalAlignment.Center)
        {
            Image image = new Image();
            ImageSource imageSource = FrameworkElement.FindResource(resourceName) as ImageSource;
            // If the image resource is not an ImageSource, the image is still returned, sized but
            // without a source, so the layout keeps its space.
            if (imageSource != null)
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
