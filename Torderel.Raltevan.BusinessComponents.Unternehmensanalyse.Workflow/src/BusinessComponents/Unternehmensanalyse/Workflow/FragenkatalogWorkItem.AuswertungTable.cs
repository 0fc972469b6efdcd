using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;
using Torderel.Raltevan.BusinessComponents.Office.FilesConverter;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using FilesConverter = Torderel.Raltevan.BusinessComponents.Office.FilesConverter.FilesConverter;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Point = System.Drawing.Point;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Torderel.Raltevan.OpenXml.Word;
using Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface;
using Torderel.Raltevan.Kernel;
using Torderel.Framework.MicroParts.Interface;
using Torderel.Raltevan.BusinessComponents.Basisdienste.PaketManager.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow {
    /// <summary>
    /// Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.FragenkatalogWorkItem
    /// </summary>
    public partial class FragenkatalogWorkItem : ZipHelperBaseWorkItem {

        #region Kopfergänzungen

        private Table CreateAuswertungTabe( System.Collections.Generic.SortedList<string, ProfilGrafikTableElements> sortedListResults ) {
            var thistable = new Table(
                new TableProperties(
                    new TableLook() {
                        Val = "04A0",
                        FirstRow = true,
                        LastRow = false,
                        FirstColumn = true,
                        LastColumn = false,
                        NoHorizontalBand = false,
                        NoVerticalBand = true
                    }
                ) {
                    // The table style is given by name only, so it takes effect only if the target
                    // document defines "ReportTable".
                    TableStyle = new TableStyle() {
                        Val = "ReportTable"
                    }
                }
                );

            // The grid holds four columns, so each body row must append exactly four cells to
            // match it.
            thistable.Append(
                new TableGrid(
                    new GridColumn {
                        Width = WidthColumnFragenId.ToString( CultureInfo.CurrentCulture )
                    },
                    new GridColumn() {
                        Width = 6000.ToString( CultureInfo.CurrentCulture )
                    },
                    new GridColumn() {
                        Width = WidthColumnEigenBeraterFremd.ToString( CultureInfo.CurrentCulture )
                    },
                    new GridColumn() {
                        Width = 6000.ToString( CultureInfo.CurrentCulture )
                    }
                ) );

            // The body rows below use the same rsid values.
            var tableRow = new TableRow() {
                RsidTableRowAddition = "00701C7B",
                RsidTableRowProperties = "00045C53"
            };

            var tableRowProperties = new TableRowProperties();
            // Marks the first row as a header row so Word repeats it at the top of each page the
            // table spans.
            tableRowProperties.Append( new TableHeader() );
            tableRow.Append( tableRowProperties );

            var cell =
                CreateTableCellHeader(
                    GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightFragennumberText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" ),
                    WidthColumnFragenId );
            tableRow.Append( cell );

            cell = CreateTableCellHeader( GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightFrageText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" ), WidthColumnDescription );
            tableRow.Append( cell );

            cell =
                CreateTableCellHeader(
                    GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightNoteText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" ),
                    WidthColumnEigenBeraterFremd );
            tableRow.Append( cell );

            cell =
                CreateTableCellHeader(
                    GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightAntwortText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" ),
                    6000 );
            tableRow.Append( cell );



            thistable.Append( tableRow );

            // Rows follow the key order of the SortedList, which compares string keys, not
            // numbers.
            foreach ( var thequestion in sortedListResults ) {
                // Null entries produce no row, so the row count can be smaller than the list
                // count.
                if ( thequestion.Value != null ) {
                    tableRow = new TableRow() {
                        RsidTableRowAddition = "00701C7B",
                        RsidTableRowProperties = "00045C53"
                    };

                    cell = CreateTableCellBody( thequestion.Value.FragenId, WidthColumnFragenId, 0 );
                    tableRow.Append( cell );

                    cell = CreateTableCellBody( thequestion.Value.TheQuestionText, 6000, 0 );
                    tableRow.Append( cell );

                    var noteForSichtweise = "";
                    // A view outside the three cases leaves the grade empty, so the answer cell
                    // shows the "not answered" text.
                    switch ( allDataFragenkatalog.SichtweiseStart ) {
                        case Sichtweisen.Eigen:
                            noteForSichtweise = thequestion.Value.NoteEigen;
                            break;
                        case Sichtweisen.Berater:
                            noteForSichtweise = thequestion.Value.NoteBerater;
                            break;
                        case Sichtweisen.Fremd:
                            noteForSichtweise = thequestion.Value.NoteFremd;
                            break;
                    }

                    // The grade column is the only body cell built with 1 as the third argument.
                    cell = CreateTableCellBody( noteForSichtweise, WidthColumnEigenBeraterFremd, 1 );
                    tableRow.Append( cell );

                    // The answer is looked up from the same grade that is shown in the note
                    // column, so both cells always refer to one view.
                    cell = CreateTableCellBody( GetAnswerText( thequestion.Value.FragenId , noteForSichtweise) , 6000, 0 );
                    tableRow.Append( cell );

                    thistable.Append( tableRow );
                }
            }



            return thistable;
        }


        private string GetAnswerText( string fragenid, string note ) {
            // An empty or null grade, or an empty question list, returns the "not answered" text.
            if ( allDataFragenkatalog?.ListTabsTableInfo is not null && allDataFragenkatalog.ListTabsTableInfo.Count > 0 && !string.IsNullOrEmpty( note ) ) {
                foreach ( var item in allDataFragenkatalog.ListTabsTableInfo ) {
                    if ( string.CompareOrdinal( item.FragenId, fragenid ) == 0 ) {
                        
                        // The grade is parsed with the current culture and then truncated toward
                        // zero, so "2.7" selects index 2 and "-0.5" selects index 0. The grade
                        // value itself is the index into the answer list.
                        if ( decimal.TryParse( note, out decimal decTmp ) ) {
                            var intTmp = ( int ) decTmp;
                            // Only indexes from 0 up to one less than the list count are read. Any
                            // other value, or a missing list, falls through to the "not answered"
                            // text.
                            if ( item.QualitativInfos?.ListQualityRadioValues is not null && intTmp >= 0 && intTmp < item.QualitativInfos?.ListQualityRadioValues.Count ) {
                                return item.QualitativInfos.ListQualityRadioValues[intTmp].LangText;
                            }

                            // Stops at the first matching question even when its grade does not
                            // fit the list. Later entries with the same FragenId are never
                            // checked.
                            break;
                        }
                        
                    }
                }
            }

            // The fixed German text is used only when there is no questionnaire data to supply the
            // localized resource.
            return allDataFragenkatalog is not null ? allDataFragenkatalog.ResourceNotAnswered : "nicht beantwortet";
        }


        /// <summary>
        /// Returns an empty string when there is no questionnaire data or the view number is
        /// unknown.
        /// </summary>
        private string GetSichtweiseText( short sichtweise ) {
            if ( allDataFragenkatalog is not null ) {
                switch ( sichtweise ) {
                    case ( short ) Sichtweisen.Eigen:
                        return allDataFragenkatalog.ResourceTextEigen;
                    case ( short ) Sichtweisen.Berater:
                        return allDataFragenkatalog.ResourceTextBerater;
                    case ( short ) Sichtweisen.Fremd:
                        return allDataFragenkatalog.ResourceTextFremd;
                    default:
                        return "";
                }
            }

            return "";
        }

        /// <summary>
        /// The list is read without a null check, so tableInfo and its QualitativInfos must be set
        /// whenever theNote has a value.
        /// </summary>
        private static string GetNoteLangtext( decimal? theNote, ITabsTableInfos tableInfo ) {
            // Only grades 1 to 6 give text, so index 0 of the list is never returned here, unlike
            // in GetAnswerText. A grade of 6.9 truncates to 6 and needs a list of at least 7
            // entries.
            return theNote.HasValue && ( (int) theNote.Value >= 1 && (int) theNote.Value <= 6 && (int) theNote.Value < tableInfo.QualitativInfos.ListQualityRadioValues.Count ) ? tableInfo.QualitativInfos.ListQualityRadioValues[(int) theNote.Value].LangText : "";
        }

        /// <summary>
        /// Uses the same 1 to 6 range and list bound as GetNoteLangtext, but returns the short
        /// text.
        /// </summary>
        private static string GetNoteKurztext( decimal? theNote, ITabsTableInfos tableInfo ) {
            return theNote.HasValue && ( (int) theNote.Value >= 1 && (int) theNote.Value <= 6 && (int) theNote.Value < tableInfo.QualitativInfos.ListQualityRadioValues.Count ) ? tableInfo.QualitativInfos.ListQualityRadioValues[(int) theNote.Value].KurzText : "";
        }

        /// <summary>
        /// This builds a left-aligned cell without borders, unlike the header cell.
        /// </summary>
        private static TableCell CreateTableCellBodyQualitativ( string theText, int theWidth ) {
            TableCell thiscell = new TableCell(
                new TableCellProperties(
                    new TableCellWidth {
                        Width = theWidth.ToString( CultureInfo.CurrentCulture ),
                        Type = TableWidthUnitValues.Dxa
                    },
                    new TableCellMargin(
                        new BottomMargin {
                            Width = "50"
                        }, new TopMargin() {
                            Width = "50"
                        } ) ) );
            var paragraph = new Paragraph();

            var paragraphProperties = new ParagraphProperties(
                new Justification() {
                    Val = JustificationValues.Left
                }
            );

            var run = new Run(
                new Text() {
                    Text = theText
                } );

            paragraph.Append( new OpenXmlElement[] { paragraphProperties } );
            paragraph.Append( new OpenXmlElement[] { run } );

            thiscell.Append( new OpenXmlElement[] { paragraph } );

            return thiscell;
        }

        /// <summary>
        /// A colspan of 1 or less adds no GridSpan, so the cell covers one grid column.
        /// </summary>
        private static TableCell CreateTableCellHeader( string text, int theWidth, int colspan = 1 ) {

            var cellProperties = new TableCellProperties(
                    new TableCellWidth {
                        Width = theWidth.ToString( CultureInfo.CurrentCulture ),
                        Type = TableWidthUnitValues.Dxa
                    } );

            if ( colspan > 1 ) {
                cellProperties.Append( new GridSpan() { Val = colspan } );
            }

            cellProperties.Append( new TableCellBorders(
                GetCellBorders() )
            );

            // Top and bottom cell margins are 50 twips each.
            cellProperties.Append(
                    new TableCellMargin(
                            new BottomMargin {
                                Width = "50"
                            }, new TopMargin() {
                                Width = "50"
                            } ) );

            TableCell thiscell = new TableCell( cellProperties );

            var paragraph = new Paragraph();

            var paragraphProperties = new ParagraphProperties(
                new Justification() {
                    Val = JustificationValues.Center
                }

            );

            var runProperties = new RunProperties();
            runProperties.Append( new Bold() );

            var run = new Run(
                new Text() {
                    Text = text
                } );

            // Bold is set through the run properties, so the header text is bold.
            run.RunProperties = runProperties;

            paragraph.Append( new OpenXmlElement[] { paragraphProperties } );

            paragraph.Append( new OpenXmlElement[] { run } );

            thiscell.Append( new OpenXmlElement[] { paragraph } );

            return thiscell;

        }

        #endregion


    }
}
