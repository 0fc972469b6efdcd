using System;
using System.Drawing;
using System.Windows.Forms;
using Torderel.Framework.Windows.Forms.Properties;

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Dialog for Data Security information.
    /// </summary>
    public partial class DataSecurityDialog : Form
    {
        /// <summary>
        /// Initializes a new instance of <see cref="DataSecurityDialog"/>.
        /// </summary>
        public DataSecurityDialog()
        {
            // The designer leaves these labels without text, so every visible string is filled in
            // here from the resources after InitializeComponent has run.
            InitializeComponent();
            label1.Text = LocalizableResources.ExceptionDialogDataSecurityHeader;
            label8.Text = LocalizableResources.ExceptionDialogDataSecuritySecondHeader;
            label3.Text = LocalizableResources.ExceptionDialogDataSecurityFirstLine;
            label5.Text = LocalizableResources.ExceptionDialogDataSecuritySecondLine;
            label7.Text = LocalizableResources.ExceptionDialogDataSecurityThirdLine;
            label10.Text = LocalizableResources.ExceptionDialogDataSecurityFourthLine;

            // CenterParent takes effect only when the dialog is shown modally with an owner.
            StartPosition = FormStartPosition.CenterParent;
        }

        #region EventHandling

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DataSecurityDialog_Load(object sender, EventArgs e)
        {
            // At factor 1 the designer fonts and size stay as they are.
            var factor = ExceptionInfoHelper.GetFactorFont();
            if (factor != 1)
            {
                var orginal = this.label1.Font;
                // A single scaled copy of label1's font is shared by both headers, so label8
                // always follows label1's face and style.
                var fontnew = new Font(
                    orginal.FontFamily, 
                    orginal.SizeInPoints * factor, 
                    orginal.Style, 
                    orginal.Unit, 
                    orginal.GdiCharSet, 
                    orginal.GdiVerticalFont);

                this.label1.Font = fontnew;
                this.label8.Font = fontnew;
                this.label2.Font = SystemFonts.MessageBoxFont;
                this.label3.Font = SystemFonts.MessageBoxFont;
                this.label4.Font = SystemFonts.MessageBoxFont;
                this.label5.Font = SystemFonts.MessageBoxFont;
                this.label6.Font = SystemFonts.MessageBoxFont;
                this.label7.Font = SystemFonts.MessageBoxFont;
                this.label9.Font = SystemFonts.MessageBoxFont;
                this.label10.Font = SystemFonts.MessageBoxFont;
                this.btnOk.Font = SystemFonts.MessageBoxFont;

                // At factor 1.5 the minimum size becomes 1179 x 480.
                var width = Convert.ToInt32(786 * factor);
                var height = Convert.ToInt32(320 * factor);
                this.MinimumSize = new Size(width, height);
            }
        }

        #endregion
    }
}
