namespace Torderel.Eufw.Presentation
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    using Torderel.Eufw.Interface.DataTypes;
    using Torderel.Eufw.InternalShares;
    using Torderel.Framework.EventModel;
    using Torderel.Framework.PresentationModel;
    using Torderel.Framework.Windows.Controls;

    /// <summary>
    /// One rate row of the SelectCurrencyView: the rate's header, its value (units of the foreign currency per 1 unit
    /// of the base currency) to edit, and a button that asks the work item for a stored rate. A fixed euro rate (EWU)
    /// cannot be edited.
    /// </summary>
    [DesignerCategory("Code")]
    public class SelectCurrencyRowView : UserControl
    {
        private readonly ExchangeRate exchangeRate;
        private readonly UIWorkItem workItem;
        private readonly TableLayoutPanel layout = new TableLayoutPanel();
        private readonly ExtendedLabel lblHeader = new ExtendedLabel();
        private readonly ExtendedTextBox txtRate = new ExtendedTextBox();
        private readonly ExtendedLabel lblCurrencies = new ExtendedLabel();
        private readonly Button btnSelect = new Button();
        private readonly ErrorProvider errorProvider = new ErrorProvider();
        private string baseCurrency;
        private string foreignCurrency;
        private bool showing;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectCurrencyRowView"/> class for one exchange rate.
        /// </summary>
        /// <param name="exchangeRate">The exchange rate shown and edited.</param>
        /// <param name="workItem">The work item of the view.</param>
        public SelectCurrencyRowView(ExchangeRate exchangeRate, UIWorkItem workItem)
        {
            this.exchangeRate = exchangeRate;
            this.workItem = workItem;

            this.layout.ColumnCount = 4;
            this.layout.RowCount = 1;
            this.layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            this.layout.Dock = DockStyle.Fill;
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.AutoSize = true;
            this.lblHeader.Anchor = AnchorStyles.Left;
            this.lblHeader.Text = exchangeRate.Header ?? string.Empty;
            this.txtRate.Name = "txtRate";
            this.txtRate.Dock = DockStyle.Fill;
            this.lblCurrencies.Name = "lblCurrencies";
            this.lblCurrencies.AutoSize = true;
            this.lblCurrencies.Anchor = AnchorStyles.Left;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(23, 21);
            this.btnSelect.Image = Resource.common.AuswahlDialog_oeffnen1;
            this.btnSelect.AccessibleName = "Kurs aus der Kurstabelle";
            this.layout.Controls.Add(this.lblHeader, 0, 0);
            this.layout.Controls.Add(this.txtRate, 1, 0);
            this.layout.Controls.Add(this.lblCurrencies, 2, 0);
            this.layout.Controls.Add(this.btnSelect, 3, 0);
            this.Controls.Add(this.layout);
            this.Height = 27;
            this.Dock = DockStyle.Top;
            this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;

            this.txtRate.Validating += this.TxtRate_Validating;
            this.btnSelect.Click += this.BtnSelect_Click;
            this.exchangeRate.PropertyChanged += this.ExchangeRate_PropertyChanged;
            this.ShowRate();
        }

        /// <summary>
        /// Asks the work item for a stored rate of this row (the row's exchange rate is the event's data).
        /// </summary>
        [EventPublication(InternalShares.Events.SelectCurrencyClicked, PublicationScope.WorkItem)]
        public event EventHandler<DataEventArgs<ExchangeRate>> SelectCurrencyClicked;

        /// <summary>
        /// Gets or sets a value indicating whether an entered rate is taken without checking it.
        /// </summary>
        public bool DoNotValidate { get; set; }

        /// <summary>
        /// Gets the exchange rate of the row.
        /// </summary>
        public ExchangeRate ExchangeRate
        {
            get { return this.exchangeRate; }
        }

        /// <summary>
        /// Gets or sets the ISO code of the base currency (the rate is per 1 unit of it).
        /// </summary>
        public string BaseCurrency
        {
            get { return this.baseCurrency; }
            set { this.baseCurrency = value; this.ShowCurrencies(); }
        }

        /// <summary>
        /// Gets or sets the ISO code of the foreign currency.
        /// </summary>
        public string ForeignCurrency
        {
            get { return this.foreignCurrency; }
            set { this.foreignCurrency = value; this.ShowCurrencies(); }
        }

        /// <summary>
        /// Gets the work item of the view.
        /// </summary>
        public UIWorkItem WorkItem
        {
            get { return this.workItem; }
        }

        /// <summary>
        /// Puts the focus into the rate when it can be edited.
        /// </summary>
        /// <returns><c>true</c> if the row took the focus.</returns>
        public bool SetFocus()
        {
            if (this.txtRate.Enabled && !this.txtRate.ReadOnly && this.txtRate.CanFocus)
            {
                this.txtRate.Focus();
                this.txtRate.SelectAll();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Takes the typed rate into the exchange rate.
        /// </summary>
        internal bool TakeInput()
        {
            string text = this.txtRate.Text.Trim();
            decimal value;
            if (text.Length == 0)
            {
                value = 0m;
            }
            else if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value)
                || (!this.DoNotValidate && value < 0m))
            {
                if (this.DoNotValidate)
                {
                    return false;
                }

                this.errorProvider.SetError(this.txtRate, "Bitte einen Kurs größer oder gleich 0 eingeben.");
                return false;
            }

            this.errorProvider.SetError(this.txtRate, string.Empty);
            this.exchangeRate.Value = value;
            this.ShowRate();
            return true;
        }

        private void TxtRate_Validating(object sender, CancelEventArgs e)
        {
            if (!this.showing && !this.TakeInput() && !this.DoNotValidate)
            {
                e.Cancel = true;
            }
        }

        private void BtnSelect_Click(object sender, EventArgs e)
        {
            EventHandler<DataEventArgs<ExchangeRate>> handler = this.SelectCurrencyClicked;
            if (handler != null)
            {
                handler(this, new DataEventArgs<ExchangeRate>(this.exchangeRate));
            }
        }

        private void ExchangeRate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(this.ShowRate));
            }
            else
            {
                this.ShowRate();
            }
        }

        private void ShowRate()
        {
            this.showing = true;
            try
            {
                this.txtRate.Text = this.exchangeRate.Value == 0m
                    ? string.Empty
                    : this.exchangeRate.Value.ToString("0.######", CultureInfo.CurrentCulture);
                // a fixed euro rate is not entered nor looked up
                this.txtRate.ReadOnly = this.exchangeRate.IsEWU;
                this.btnSelect.Enabled = !this.exchangeRate.IsEWU;
            }
            finally
            {
                this.showing = false;
            }
        }

        private void ShowCurrencies()
        {
            this.lblCurrencies.Text = this.foreignCurrency ?? string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.exchangeRate.PropertyChanged -= this.ExchangeRate_PropertyChanged;
                this.errorProvider.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
