using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using Torderel.Framework.Diagnostics;
using Torderel.VGS.BusinessCore.MainController.Links;
using Torderel.VGS.ClientPlugIn.Presentation.Data;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print
{
    public class FlowDocumentSupplier
    {
        private FrameworkElement frameworkElement;

        /// <summary>
        /// Created on first use and reused. It is a host for the image, string and style
        /// dictionaries, so that UiResources can resolve resource keys outside any visual tree.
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
        /// Returns true when the checkpoint is to be left out. The qualification filter applies to
        /// every checkpoint. The status filter applies only to checkpoints that are not Kopfpunkte,
        /// so a Kopfpunkt with a matching qualification is always kept whatever its status.
        /// </summary>
        private static bool IsCheckpunktFiltered(Checkpunkt checkpunkt, PrintingCoverage printingCoverage)
        {
            if (!printingCoverage.ContainsQualification(checkpunkt.Qualifikation.Qualification?.QualificationShortName))
            {
                return true;
            }

            if (!checkpunkt.IsKopfpunkt)
            {
                return !printingCoverage.ContainsActivityState(checkpunkt.Status);
            }

            return false;
        }

        /// <summary>
        /// Builds one PrintItem per checklist. If printing is stopped partway, an empty PrintItems
        /// is returned and everything built so far is discarded, so callers never receive a partial
        /// result. Einstellungen.CleanUp runs on both the cancel path and the normal path.
        /// </summary>
        public PrintItems CreateFlowDocuments(PrintEngine printEngine, IList<Checkliste> checklisten, PrintingCoverage printingCoverage, PrintableArea printableArea, bool singleChecklistPrint)
        {
            Guard.ArgumentNotNull(checklisten, "checklisten");
            List<PrintItem> printItems = new List<PrintItem>();
            Einstellungen singleton = Einstellungen.GetSingleton();
            foreach (Checkliste checkliste in checklisten)
            {
                // An infinite ColumnWidth keeps the document in a single column instead of letting
                // the viewer split it into columns.
                PrintItem printItem = new PrintItem
                {
                    Checkliste = checkliste,
                    FlowDocument = new FlowDocument
                    {
                        FontFamily = new FontFamily("Segoe UI"),
                        FontSize = 14.0,
                        TextAlignment = TextAlignment.Left,
                        PagePadding = printableArea?.Margin ?? new Thickness(0.0),
                        ColumnWidth = double.PositiveInfinity
                    }
                };
                printItems.Add(printItem);
                // BreakPageBefore starts each checklist on a new page.
                Section section = new Section
                {
                    BreakPageBefore = true,
                    Padding = new Thickness(0.0)
                };
                printItem.FlowDocument.Blocks.Add(section);
                AppendKopf(section.Blocks, checkliste, singleChecklistPrint);
                Table table = new Table
                {
                    FontSize = 11.0,
                    Margin = new Thickness(0.0)
                };
                section.Blocks.Add(table);
                table.Columns.Add(new TableColumn
                {
                    Width = new GridLength(30.0)
                });
                // The text column fills the printable width left after the page margins and the
                // 30-unit status column. For example, a media width of 816 with 48 on each side
                // gives 816 - 48 - 48 - 30 = 690. Without a printableArea the column falls back to
                // a fixed 40.
                table.Columns.Add(new TableColumn
                {
                    Width = ((printableArea != null) ? new GridLength(printableArea.MediaSizeWidth - printItem.FlowDocument.PagePadding.Left - printItem.FlowDocument.PagePadding.Right - table.Columns[0].Width.Value) : new GridLength(40.0))
                });
                foreach (Checkpunkt checkpunkt in checkliste.Where((Checkpunkt x) => !IsCheckpunktFiltered(x, printingCoverage)))
                {
                    // Runs pending UI work for each checkpoint, which gives a cancel request a
                    // chance to set StopProcessing before the next check.
                    UiResources.ProcessUiTasks();
                    // A null printEngine means the printout cannot be cancelled.
                    if (printEngine?.StopProcessing == true)
                    {
                        singleton.CleanUp(null);
                        return new PrintItems(new List<PrintItem>());
                    }

                    TableRowGroup tableRowGroup = new TableRowGroup();
                    table.RowGroups.Add(tableRowGroup);
                    TableRow tableRow = new TableRow();
                    tableRowGroup.Rows.Add(tableRow);
                    // A Kopfpunkt gets no status cell, so its row starts directly with the text
                    // cell.
                    if (!checkpunkt.IsKopfpunkt)
                    {
                        AppendCellStatus(tableRow, checkpunkt);
                    }

                    // Width passed to the RTF blocks. A Kopfpunkt has no status cell, so it gets
                    // the full row, which is the sum of both column widths. Every other checkpoint
                    // gets only the text column.
                    double width = (checkpunkt.IsKopfpunkt ? table.Columns.Sum((TableColumn tableColumn) => tableColumn.Width.Value) : table.Columns[1].Width.Value);
                    // A CheckpunktMandantenbesonderheit is printed only when the
                    // Mandantenbesonderheit flag is set. It then shows just its
                    // Mandantenbesonderheit text with no label, and none of the other fields.
                    if (!(checkpunkt is CheckpunktMandantenbesonderheit))
                    {
                        TableCell tableCell = AppendCellBezeichnung(tableRow, checkpunkt, printingCoverage.PrintFields);
                        AppendBlockRtf(tableCell.Blocks, width, "String_Anmerkungen", printingCoverage.PrintFields, PrintFields.Notiz, checkpunkt.Anmerkungen);
                        AppendBlockRtf(tableCell.Blocks, width, "String_Detailinfo", printingCoverage.PrintFields, PrintFields.Detail, checkpunkt.Detailinfo);
                        AppendBlockRtf(tableCell.Blocks, width, "String_Zielnutzen", printingCoverage.PrintFields, PrintFields.ZielNutzen, checkpunkt.ZielNutzen);
                        AppendBlockVerknuepfungen(tableCell.Blocks, printingCoverage.PrintFields, PrintFields.Verknuepfung, checkpunkt.Arbeitshilfen);
                        AppendBlockHistorie(tableCell.Blocks, printingCoverage.PrintFields, PrintFields.Historie, checkpunkt);
                    }
                    else if (printingCoverage.PrintFields.HasFlag(PrintFields.Mandantenbesonderheit))
                    {
                        TableCell tableCell = AppendCellBezeichnung(tableRow, checkpunkt, printingCoverage.PrintFields);
                        AppendBlockRtf(tableCell.Blocks, width, null, printingCoverage.PrintFields, PrintFields.Mandantenbesonderheit, ((CheckpunktMandantenbesonderheit)checkpunkt).Mandantenbesonderheit);
                    }

                    // Must come after the cells are added, because it only pads cells already in
                    // the row.
                    IncreaseTopMargin(checkpunkt, tableRow);
                }
            }

            singleton.CleanUp(null);
            return new PrintItems(printItems);
        }

        /// <summary>
        /// Adds 15 units of space above top-level checkpoints that are not Kopfpunkte, to separate
        /// groups. Nested rows and Kopfpunkte keep the default padding.
        /// </summary>
        private static void IncreaseTopMargin(Checkpunkt checkpunkt, TableRow tableRow)
        {
            if (checkpunkt.Ebene == 0 && !checkpunkt.IsKopfpunkt)
            {
                foreach (TableCell cell in tableRow.Cells)
                {
                    cell.Padding = new Thickness(0.0, 15.0, 0.0, 0.0);
                }
            }
        }

        /// <summary>
        /// Always adds a cell, even an empty one, so the text stays in the second column. Instances
        /// show the icon for the current status, while templates show the "Abhakbar" icon.
        /// </summary>
        private void AppendCellStatus(TableRow tableRow, Checkpunkt checkpunkt)
        {
            TableCell tableCell = new TableCell();
            if (checkpunkt.IsCheckable)
            {
                tableCell.Blocks.Add(new BlockUIContainer(UiResources.GetImage(FrameworkElement, checkpunkt.Checkliste.IsInstanz ? UiResources.GetStatusResourceName(checkpunkt.Status) : "Abhakbar", new Thickness(0.0, 7.0, 0.0, 0.0), 14.0, 14.0, HorizontalAlignment.Left, VerticalAlignment.Center)));
            }

            tableRow.Cells.Add(tableCell);
        }

        private TableCell AppendCellBezeichnung(TableRow tableRow, Checkpunkt checkpunkt, PrintFields printFields)
        {
            TableCell tableCell = new TableCell();
            // The Kuerzel is appended in brackets only when it is non-empty and the Qualifikation
            // field is selected.
            string text = checkpunkt.Nummer + " " + checkpunkt.Bezeichnung;
            if (!string.IsNullOrEmpty(checkpunkt.Qualifikation.Kuerzel) && printFields.HasFlag(PrintFields.Qualifikation))
            {
                text = text + " [" + checkpunkt.Qualifikation.Kuerzel + "]";
            }

            DockPanel dockPanel = new DockPanel
            {
                Margin = new Thickness(0.0, 5.0, 0.0, 0.0)
            };
            if (checkpunkt.IsIndividuell)
            {
                Image image = UiResources.GetImage(FrameworkElement, "Individuell", new Thickness(0.0, 0.0, 5.0, 0.0), 16.0, 16.0, HorizontalAlignment.Center, VerticalAlignment.Center);
                DockPanel.SetDock(image, Dock.Left);
                dockPanel.Children.Add(image);
            }

            TextBlock textBlock = new TextBlock
            {
                Text = text,
                FontSize = 14.0,
                FontWeight = ((checkpunkt.Ebene == 0) ? FontWeights.Bold : FontWeights.Normal),
                TextWrapping = TextWrapping.Wrap
            };
            // For a Kopfpunkt the composed number and name are replaced by a fixed heading. Which
            // heading depends on the checkpoint type and on whether the checklist is an instance.
            if (checkpunkt.IsKopfpunkt)
            {
                tableCell.ColumnSpan = 3;
                textBlock.Text = ((checkpunkt is CheckpunktMandantenbesonderheit) ? UiResources.GetString(FrameworkElement, "String_Mandantenbesonderheit") : (checkpunkt.IsChecklisteInstanz ? "Checklisteninformationen" : "Prozessinformationen"));
            }

            dockPanel.Children.Add(textBlock);
            // Top-level entries are bold and followed by a 1-unit horizontal line. The text is
            // docked left so that the last child, the line, fills the remaining width.
            if (checkpunkt.Ebene == 0)
            {
                DockPanel.SetDock(textBlock, Dock.Left);
                dockPanel.Children.Add(new Border
                {
                    BorderThickness = new Thickness(1.0),
                    VerticalAlignment = VerticalAlignment.Top,
                    Margin = new Thickness(10.0, 10.0, 0.0, 0.0),
                    Height = 1.0,
                    BorderBrush = Brushes.Black
                });
            }

            tableCell.Blocks.Add(new BlockUIContainer(dockPanel));
            tableRow.Cells.Add(tableCell);
            return tableCell;
        }

        /// <summary>
        /// Instances are headed by their Ordnungsbegriff. Templates are headed by their name,
        /// except in a single-checklist print, where no heading is added.
        /// </summary>
        private void AppendKopf(BlockCollection blockCollection, Checkliste checkliste, bool singleChecklistPrint)
        {
            Paragraph paragraph = new Paragraph
            {
                FontSize = 14.0,
                Margin = new Thickness(0.0, 0.0, 0.0, 20.0),
                FontWeight = FontWeights.Bold
            };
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

        /// <summary>
        /// Skipped when the field is not selected or there are no work aids. Only entries whose
        /// Verfuegbarkeit is not Verfuegbar are listed. The description line is added only when it
        /// is non-empty.
        /// </summary>
        private void AppendBlockVerknuepfungen(BlockCollection blockCollection, PrintFields printFields, PrintFields printfield, Arbeitshilfen arbeitshilfen)
        {
            if (!printFields.HasFlag(printfield) || arbeitshilfen.Collection.Count <= 0)
            {
                return;
            }

            arbeitshilfen.Asynchron = false;
            StackPanel stackPanel = new StackPanel
            {
                Margin = new Thickness(2.0, 0.0, 0.0, 0.0)
            };
            foreach (Arbeitshilfe item in arbeitshilfen.Collection.Where((Arbeitshilfe x) => x.Verfuegbarkeit != LinkAvailability.Verfuegbar))
            {
                DockPanel dockPanel = new DockPanel();
                Image image = new Image
                {
                    Source = item.ImageSource,
                    Width = 10.0,
                    Height = 10.0,
                    VerticalAlignment = VerticalAlignment.Top,
                    Margin = new Thickness(0.0, 3.0, 5.0, 0.0)
                };
                dockPanel.Children.Add(image);
                DockPanel.SetDock(image, Dock.Left);
                TextBlock textBlock = new TextBlock
                {
                    Text = item.Bezeichnung,
                    TextWrapping = TextWrapping.Wrap
                };
                dockPanel.Children.Add(textBlock);
                DockPanel.SetDock(textBlock, Dock.Top);
                if (!string.IsNullOrEmpty(item.Beschreibung))
                {
                    textBlock = new TextBlock
                    {
                        Text = item.Beschreibung,
                        TextWrapping = TextWrapping.Wrap
                    };
                    dockPanel.Children.Add(textBlock);
                }

                stackPanel.Children.Add(dockPanel);
            }

            AppendBlockUiContainer(blockCollection, "String_Arbeitshilfen", stackPanel);
        }

        /// <summary>
        /// Skipped when the field is not selected or there is no last entry. The last entry is
        /// printed on its own line first. The remaining entries follow through an ItemsControl,
        /// each showing its status text and then its Eintrag.
        /// </summary>
        private void AppendBlockHistorie(BlockCollection blockCollection, PrintFields printFields, PrintFields printfield, Checkpunkt checkpunkt)
        {
            if (!printFields.HasFlag(printfield) || checkpunkt.HistorieLast == null)
            {
                return;
            }

            StackPanel stackPanel = new StackPanel();
            TextBlock textBlock = new TextBlock
            {
                Text = checkpunkt.HistorieLast.Eintrag
            };
            stackPanel.Children.Add(textBlock);
            ItemsControl itemsControl = new ItemsControl
            {
                BorderThickness = new Thickness(0.0),
                ItemsSource = checkpunkt.HistorieWithoutLast
            };
            // The template is built in code with factories, because a DataTemplate needs a
            // VisualTree rather than ready-made elements.
            DataTemplate dataTemplate = new DataTemplate
            {
                DataType = typeof(Historieneintrag)
            };
            Binding statusBinding = new Binding
            {
                Path = new PropertyPath("Status"),
                Mode = BindingMode.OneWay,
                Converter = new StatusToTextConverter()
            };
            FrameworkElementFactory dockPanelFactory = new FrameworkElementFactory(typeof(DockPanel));
            FrameworkElementFactory statusFactory = new FrameworkElementFactory(typeof(TextBlock));
            statusFactory.SetBinding(TextBlock.TextProperty, statusBinding);
            statusFactory.SetValue(DockPanel.DockProperty, Dock.Left);
            dockPanelFactory.AppendChild(statusFactory);
            FrameworkElementFactory eintragFactory = new FrameworkElementFactory(typeof(TextBlock));
            Binding eintragBinding = new Binding
            {
                Path = new PropertyPath("Eintrag"),
                Mode = BindingMode.OneWay
            };
            eintragFactory.SetBinding(TextBlock.TextProperty, eintragBinding);
            eintragFactory.SetValue(FrameworkElement.MarginProperty, new Thickness(10.0, 0.0, 0.0, 0.0));
            dockPanelFactory.AppendChild(eintragFactory);
            dataTemplate.VisualTree = dockPanelFactory;
            itemsControl.ItemTemplate = dataTemplate;
            stackPanel.Children.Add(itemsControl);
            AppendBlockUiContainer(blockCollection, "String_Historie", stackPanel);
        }

        /// <summary>
        /// Adds nothing when the field is not selected or the RTF converts to no blocks. With a
        /// stringResource, the label and the content sit side by side in a two-column table.
        /// Without one, only the content section is added.
        /// </summary>
        private void AppendBlockRtf(BlockCollection blockCollection, double width, string stringResource, PrintFields printFields, PrintFields printfield, string rtf)
        {
            if (!printFields.HasFlag(printfield))
            {
                return;
            }

            FlowDocument flowDocument = new RtfToFlowDocumentConverter
            {
                FontSize = 11.0
            }.Convert(rtf, typeof(FlowDocument), null, CultureInfo.CurrentCulture) as FlowDocument;
            if (flowDocument == null || flowDocument.Blocks.Count <= 0)
            {
                return;
            }

            Section section = new Section();
            // Blocks is re-read on every pass. The loop ends only because adding a block to
            // section moves it out of flowDocument.Blocks. If the block were not moved, the same
            // first block would be returned forever.
            for (Block block = flowDocument.Blocks.FirstOrDefault(); block != null; block = flowDocument.Blocks.FirstOrDefault())
            {
                // Clears the converter's block spacing so the content lines up with the label and
                // the surrounding rows.
                block.Margin = new Thickness(0.0);
                block.Padding = new Thickness(0.0);
                section.Blocks.Add(block);
            }

            if (!string.IsNullOrEmpty(stringResource))
            {
                TextBlock textBlock = new TextBlock
                {
                    Text = UiResources.GetString(FrameworkElement, stringResource) + ": "
                };
                // DesiredSize stays zero until the element has been measured. Measuring with
                // unbounded space gives the label's natural single-line width.
                textBlock.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                Table table = new Table
                {
                    FontSize = 11.0,
                    Margin = new Thickness(0.0),
                    CellSpacing = 0.0
                };
                // The first column is exactly as wide as the label, and the second column takes
                // the rest of width. If the label is wider than width, the second column's width
                // goes negative.
                table.Columns.Add(new TableColumn
                {
                    Width = new GridLength(textBlock.DesiredSize.Width)
                });
                table.Columns.Add(new TableColumn
                {
                    Width = new GridLength(width - textBlock.DesiredSize.Width)
                });
                TableRowGroup tableRowGroup = new TableRowGroup();
                table.RowGroups.Add(tableRowGroup);
                TableRow tableRow = new TableRow();
                tableRowGroup.Rows.Add(tableRow);
                tableRow.Cells.Add(new TableCell(new BlockUIContainer(textBlock)));
                tableRow.Cells.Add(new TableCell(section));
                blockCollection.Add(table);
            }
            else
            {
                blockCollection.Add(section);
            }
        }

        /// <summary>
        /// With a stringResource, the label is docked left and uiElement fills the rest of the
        /// line. Otherwise uiElement is added on its own.
        /// </summary>
        private void AppendBlockUiContainer(BlockCollection blockCollection, string stringResource, UIElement uiElement)
        {
            if (!string.IsNullOrEmpty(stringResource))
            {
                TextBlock textBlock = new TextBlock
                {
                    FontSize = 11.0,
                    Text = UiResources.GetString(FrameworkElement, stringResource) + ": "
                };
                DockPanel.SetDock(textBlock, Dock.Left);
                DockPanel dockPanel = new DockPanel();
                dockPanel.Children.Add(textBlock);
                dockPanel.Children.Add(uiElement);
                blockCollection.Add(new BlockUIContainer(dockPanel));
            }
            else
            {
                blockCollection.Add(new BlockUIContainer(uiElement));
            }
        }
    }
}
