using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Media;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.Windows.Forms.Properties;
using System.Drawing.Printing;

namespace Torderel.Framework.Windows.Forms
{
	using Environment = System.Environment;
    /// <summary>
    /// Dieser Dialog zeigt einen Fehlerbericht an, welchen
    /// man verschicken, drucken oder in einer Datei abspeichern kann.
    /// </summary>
    public partial class ExceptionReportDialog : Form
    {
        string exceptionReport;
        ExceptionTraceAndSendInformation exceptionTraceAndSendInformation;

        private string textToPrint;
        private bool isSended;
        private bool serviceTicketIsOnline;
        private ContextMenuStrip contextMenu;

        private static readonly Font PrintFont = new Font("Arial", 11, FontStyle.Regular);
        private static readonly StringFormat PrintFormat = new StringFormat(StringFormatFlags.LineLimit | StringFormatFlags.NoClip);

        /// <summary>
        /// Initializes a new instance of the ExceptionReportDialog
        /// </summary>
        public ExceptionReportDialog()
        {
            InitializeComponent();

            this.sendLabel.Visible = false;
            this.checkPictureBox.Visible = false;
            // The picture box is fixed at 16 x 16 logical pixels, scaled for DPI, to match the 16
            // x 16 icon loaded in the Load handler.
            this.checkPictureBox.Size = new Size(DpiDrawUtil.GetScaledValue(16), DpiDrawUtil.GetScaledValue(16));
            this.firstTextLine.Text = LocalizableResources.ExceptionReportDialogFirstLine;
            this.linkLabelSecurity.Text = LocalizableResources.ExceptionReportDialogLinkSecurity;
            this.thirdTextLine.Text = LocalizableResources.ExceptionReportDialogThirdLineWithoutServiceContact;
            this.sendLabel.Text = LocalizableResources.ExceptionReportDialogSend;
            this.StartPosition = FormStartPosition.CenterParent;

            // The returned menu is kept so that Dispose can release it.
            this.contextMenu = ExceptionInfoHelper.AddContextMenu(this.richtextboxLogFile);
        }

        internal string ExceptionReport
        {
            get
            {
                return this.exceptionReport;
            }
            set
            {
                this.exceptionReport = value;
            }
        }

        internal ExceptionTraceAndSendInformation ExceptionTraceAndSendInformation
        {
            get
            {
                return this.exceptionTraceAndSendInformation;
            }
            set
            {
                this.exceptionTraceAndSendInformation = value;
            }
        }

        internal bool IsSend
        {
            get
            {
                return this.isSended;
            }
            set
            {
                this.isSended = value;
            }
        }

        internal bool ServiceTicketIsOnline
        {
            get
            {
                return this.serviceTicketIsOnline;
            }
            set
            {
                this.serviceTicketIsOnline = value;
                // This can be set before or after the dialog is shown. The constructor already
                // shows the text for the case without service contact, so that is the default
                // until the property is set to true.
                if (this.serviceTicketIsOnline)
                {
                    this.thirdTextLine.Text = LocalizableResources.ExceptionReportDialogThirdLine;
                }
                else
                {
                    this.thirdTextLine.Text = LocalizableResources.ExceptionReportDialogThirdLineWithoutServiceContact;
                }
            }
        }

        /// <summary>
        /// Fills content into the textbox.
        /// </summary>
        private void ExceptionReportDialog_Load(object sender, EventArgs e)
        {
            this.richtextboxLogFile.Text = this.exceptionReport;

            // When the report was already sent before the dialog opened, the confirmation is shown
            // and sending is blocked, so the report cannot be sent twice.
            if (this.IsSend)
            {
                this.sendLabel.Visible = true;
                this.checkPictureBox.Visible = true;
                this.buttonSend.Enabled = false;
            }

            float factor = ExceptionInfoHelper.GetFactorFont();

            this.Size = new Size(DpiDrawUtil.GetScaledValue(741), DpiDrawUtil.GetScaledValue(622));

            // Only a font factor other than 1 switches to the system message box font. The third
            // line is scaled from its own font instead, and the minimum size grows with the
            // factor. Example: a factor of 1.25 gives 625 x 500 before DPI scaling.
            if (factor != 1)
            {
                this.sendLabel.Font = SystemFonts.MessageBoxFont;
                this.richtextboxLogFile.Font = SystemFonts.MessageBoxFont;
                this.firstTextLine.Font = SystemFonts.MessageBoxFont;
                this.linkLabelSecurity.Font = SystemFonts.MessageBoxFont;
                var previousFont = this.thirdTextLine.Font;
                var newFont = new Font(previousFont.FontFamily, previousFont.SizeInPoints * factor, previousFont.Style, previousFont.Unit, previousFont.GdiCharSet, previousFont.GdiVerticalFont);
                this.thirdTextLine.Font = newFont;
                this.btnClose.Font = SystemFonts.MessageBoxFont;
                this.btnSave.Font = SystemFonts.MessageBoxFont;
                this.btnPrint.Font = SystemFonts.MessageBoxFont;
                this.buttonSend.Font = SystemFonts.MessageBoxFont;
                int width = Convert.ToInt32(500 * factor);
                int height = Convert.ToInt32(400 * factor);
                this.MinimumSize = new Size(DpiDrawUtil.GetScaledValue(width), DpiDrawUtil.GetScaledValue(height));
            }
            else
            {
                // These values are not DPI-scaled, unlike the size set above.
                this.MinimumSize = new Size(500, 400);
            }

            this.checkPictureBox.Image = (Image)DpiDrawUtil.GetScaledImageFromIcon(Properties.Resources.FI_Ok_ImageIcon, new Size(16, 16));

        }

        /// <summary>
        /// Eventhandler for cick event of the "Schließen"-button
        /// closes window.
        /// </summary>
        private void OnClickCloseButton(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Eventhandler for cick event of the "Speichern"-button
        /// shows save file dialog.
        /// </summary>
        private void OnClickSaveButton(object sender, System.EventArgs e)
        {
            StreamWriter fileStream = null;
            SaveFileDialog saveFileDialog = null;
            Stream stream = null;

            try
            {
                saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = LocalizableResources.ExceptionDialogSaveFilter;
                saveFileDialog.Title = LocalizableResources.ExceptionDialogSaveAsCaption;
                saveFileDialog.FileName = LocalizableResources.ExceptionDialogSaveFileName;
                saveFileDialog.ValidateNames = true;
                saveFileDialog.OverwritePrompt = true;
                //Show dialog.
                if (DialogResult.OK == saveFileDialog.ShowDialog(this))
                {
                    stream = saveFileDialog.OpenFile();
                    // If OpenFile returns null, the file counts as not saved and the same error as
                    // for an I/O failure is shown.
                    if (stream != null)
                    {
                        fileStream = new StreamWriter(stream);
                        // The writer now owns the stream. Clearing it makes the finally block
                        // close the stream at most once, through the writer when one exists.
                        stream = null;
                        // Only the report string is written, not the text box contents. The
                        // StreamWriter uses its default encoding, so the file is UTF-8 without a
                        // byte order mark.
                        fileStream.Write(this.exceptionReport);
                        fileStream.Close();
                        // Cleared after a successful close so that finally does not close it a
                        // second time. If Write throws, finally still closes the writer and,
                        // through it, the stream.
                        fileStream = null;
                    }
                    else
                        ShowSaveError();
                }
            }
            catch (IOException)
            {
                this.ShowSaveError();
            }
            catch (NotSupportedException)
            {
                this.ShowSaveError();
            }
            catch (ObjectDisposedException)
            {
                this.ShowSaveError();
            }
            catch (UnauthorizedAccessException)
            {
                this.ShowSaveError();
            }
            finally
            {
                if (saveFileDialog != null)
                {
                    saveFileDialog.Dispose();
                }

                if (fileStream != null)
                    fileStream.Close();
                else if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Eventhandler for cick event of the "Drucken"-button
        /// shows PrintDialog.
        /// </summary>
        private void OnClickPrintButton(object sender, System.EventArgs e)
        {
            PrintDocument printDocument = null;
            PrintDialog printDialog = null;

            try
            {
                printDialog = new PrintDialog();
                printDocument = new PrintDocument();
                printDocument.DocumentName = LocalizableResources.ExceptionDialogPrintDocumentName;

                printDocument.PrintPage += PrintDocumentPrintPage;

                printDialog.Document = printDocument;

                if (printDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The page handler consumes textToPrint page by page. It is reset from the
                    // full report before every print job, so a second job starts again at the
                    // beginning.
                    this.textToPrint = this.exceptionReport;
                    printDocument.Print();
                }
            }
            catch (Exception)
            {
                this.ShowPrintError();
            }
            finally
            {
                if (printDialog != null)
                {
                    printDialog.Dispose();
                }

                if (printDocument != null)
                {
                    try
                    {
                        // The handler is removed before disposal so the document keeps no
                        // reference to this dialog. The inner finally disposes the document even
                        // if the removal throws.
                        printDocument.PrintPage -= PrintDocumentPrintPage;
                    }
                    finally
                    {
                        printDocument.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Eventhandler for cick event of the "Absenden"-button
        /// Sends the exception information manually.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            this.sendLabel.Visible = true;
            this.checkPictureBox.Visible = true;
            this.buttonSend.Enabled = false;
            // The confirmation and disabled button appear even when there is no send information.
            // In that case nothing is sent and isSended stays unchanged.
            if (this.exceptionTraceAndSendInformation != null)
            {
                // The trigger is marked as manual before sending, so the sent information records
                // that the user started it.
                this.exceptionTraceAndSendInformation.Trigger = TriggerForSendingExceptionInformation.Manual;
                Tracer.ForceDefaultExceptionTraceAndSend(this.exceptionTraceAndSendInformation);
                this.isSended = true;
            }
        }

        private void ShowSaveError()
        {
            // The message resource gets the error code as {0} and a line break as {1}.
            MessageBox.Show(this, string.Format(CultureInfo.CurrentCulture, LocalizableResources.SOLVERIA00601, "SOLVERIA00601", Environment.NewLine), LocalizableResources.ExceptionDialogSaveErrorCaption,
                MessageBoxButtons.OK);
        }

        private void ShowPrintError()
        {
            MessageBox.Show(this, string.Format(CultureInfo.CurrentCulture, LocalizableResources.SOLVERIA00602, "SOLVERIA00602", Environment.NewLine), LocalizableResources.ExceptionDialogPrintErrorCaption,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void PrintDocumentPrintPage(object sender, PrintPageEventArgs ev)
        {
            try
            {
                int charactersOnPage;
                int linesPerPage;

                // Sets the value of charactersOnPage to the number of characters
                // of stringToPrint that will fit within the bounds of the page.
                ev.Graphics.MeasureString(this.textToPrint, PrintFont, ev.MarginBounds.Size, PrintFormat, out charactersOnPage, out linesPerPage);

                // Draws the string within the bounds of the page
                ev.Graphics.DrawString(this.textToPrint, PrintFont, Brushes.Black, 
                    ev.MarginBounds, PrintFormat);

                // Check to see if more pages are to be printed.
                if (charactersOnPage < this.textToPrint.Length)
                {
                    // Remove the portion of the string that has been printed.
                    this.textToPrint = this.textToPrint.Substring(charactersOnPage);
                    ev.HasMorePages = true;
                }
                else
                {
                    ev.HasMorePages = false;
                }
            }
            catch (Exception)
            {
                this.ShowPrintError();
            }
        }

        private void LinkLabelDatenschutz_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DataSecurityDialog dataSecurityDialog = new DataSecurityDialog();

            dataSecurityDialog.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // The context menu is disposed whether or not disposing is true. Its items are cleared
            // first so the entries are released with it.
            if (this.contextMenu != null && !this.contextMenu.IsDisposed)
            {
                this.contextMenu.Items.Clear();
                this.contextMenu.Dispose();
            }

            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }


            base.Dispose(disposing);
        }
    }
}
