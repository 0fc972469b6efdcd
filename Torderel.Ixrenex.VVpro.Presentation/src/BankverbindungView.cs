/*
 * Shows the controller's bank-account fields (owner, IBAN, BIC, currency) as four captioned text
 * boxes. It binds them to the injected controller and keeps them in step with it. The constructor
 * only builds the boxes, and each box carries its controller member name in its Tag. OnLoad binds
 * the boxes through one BindingSource once the controller is present. It then follows the
 * controller's BankverbindungChanged event to re-read the values and to switch the boxes between
 * read-only and editable.
 */
using System;
using System.Windows.Forms;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Controls;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// The bank connection's entry page of the settings' bank accounts page: owner, IBAN, BIC and currency of the
    /// bank account being edited (the controller's), open for input while the account is being edited.
    /// </summary>
    [SmartPart("Torderel.Ixrenex.VVpro.Presentation.BankverbindungView")]
    public class BankverbindungView : UserControl
    {
        /// <summary>
        /// Its data source is the controller, set in OnLoad, so every box reads and writes the
        /// controller's properties through it.
        /// </summary>
        private readonly BindingSource bindingSourceBankverbindung = new BindingSource();
        private readonly TableLayoutPanel tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
        private EinstellungenController controller;

        public BankverbindungView()
        {
            this.Name = "BankverbindungView";
            // The caption column is fixed at 130 pixels, and the text boxes take the rest of the
            // width.
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Field("txtKontoinhaber", "Kontoinhaber:", "BankkontoInhaber");
            this.Field("txtIBAN", "IBAN:", "BankkontoIBAN");
            this.Field("txtBIC", "BIC:", "BankkontoBIC");
            this.Field("txtKontowaehrung", "Kontowährung:", "BankkontoWaehrung");
            this.Controls.Add(this.tableLayoutPanel1);
        }

        /// <summary>
        /// The builder is told to throw when no controller is registered, so OnLoad can use the
        /// controller without a null check.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.ThrowsException)]
        public EinstellungenController Controller
        {
            get { return this.controller; }
            set { this.controller = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Binding happens here and not in the constructor because the controller is injected
            // only after construction.
            this.bindingSourceBankverbindung.DataSource = this.controller;
            foreach (Control control in this.tableLayoutPanel1.Controls)
            {
                if (control is ExtendedTextBox textBox)
                {
                    // The Tag set by Field names the bound member, for example "BankkontoIBAN".
                    // OnPropertyChanged writes each keystroke straight into the controller
                    // property.
                    textBox.DataBindings.Add(new Binding("Text", this.bindingSourceBankverbindung, (string)textBox.Tag, true, DataSourceUpdateMode.OnPropertyChanged));
                }
            }

            // The view subscribes first and then calls the handler once, so the boxes show the
            // current account and edit state right away.
            this.controller.BankverbindungChanged += this.OnBankverbindungChanged;
            this.OnBankverbindungChanged(this, EventArgs.Empty);
        }

        private void OnBankverbindungChanged(object sender, EventArgs e)
        {
            // ResetBindings(false) re-reads every value without rebuilding the bindings. This is
            // needed because the controller's bank properties raise no PropertyChanged of their
            // own.
            this.bindingSourceBankverbindung.ResetBindings(false);
            foreach (Control control in this.tableLayoutPanel1.Controls)
            {
                if (control is ExtendedTextBox textBox)
                {
                    // The boxes are editable only while the controller reports
                    // BankkontoInAenderung.
                    textBox.ReadOnly = !this.controller.BankkontoInAenderung;
                }
            }
        }

        /// <summary>
        /// The label is added before the box, so the two-column panel puts each caption in the
        /// first column and its box beside it in the second.
        /// </summary>
        private void Field(string name, string caption, string member)
        {
            // Bound to the controller's member once the controller is the data source.
            var textBox = new ExtendedTextBox { Name = name, Dock = DockStyle.Fill, CaptionAlign = CaptionAlignment.None, ReadOnly = true, Tag = member };
            this.tableLayoutPanel1.Controls.Add(new ExtendedLabel { Text = caption, Dock = DockStyle.Fill, AutoSize = false });
            this.tableLayoutPanel1.Controls.Add(textBox);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.controller != null)
            {
                // Unsubscribing keeps the controller from calling into the disposed view and from
                // holding it alive.
                this.controller.BankverbindungChanged -= this.OnBankverbindungChanged;
            }

            base.Dispose(disposing);
        }
    }
}
