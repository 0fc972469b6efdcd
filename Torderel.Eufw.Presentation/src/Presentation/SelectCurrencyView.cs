namespace Torderel.Eufw.Presentation
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Torderel.Eufw.Interface.Presentation;
    using Torderel.Eufw.InternalShares;

    using Torderel.Framework.PresentationModel.SmartParts;
    using Torderel.Framework.Windows.Controls;

    /// <summary>
    /// Implements the view for smartpart SelectCurrencyUserControl.
    /// </summary>
    [SmartPart(SmartParts.SelectCurrenySmartPart)]
    public partial class SelectCurrencyView : UserControl
    {
        /// <summary>
        /// Controller of smart part SelectCurrencyUserControl.
        /// </summary>
        private SelectCurrencyController controller;

        /// <summary>
        /// The mouse is over the CheckBox for the domestic currency?
        /// </summary>
        private bool overBaseCurrency;

        /// <summary>
        /// Thumer to prevent setting focus while input control is in 
        /// middle of number input to for 0.2,0 inputs
        /// </summary>
        private Timer focusTimer = new Timer();

        /// <summary>
        /// Initializes a new instance of the SelectCurrencyView class.
        /// </summary>
        public SelectCurrencyView()
        {
            InitializeComponent();

            // The combo box workspace is found by this name, so it must be set before any smart
            // part is shown in it.
            this.deckWorkspace1.Name = Workspaces.SelectCurrencyUseComboBox;
            this.focusTimer.Tick += new System.EventHandler(this.focusTimer_Tick);
            // The timer starts only on Return in the combo box; each tick stops it again, so focus
            // moves once per keypress.
            this.focusTimer.Stop();
            // to allow .2,0 in one step
            this.focusTimer.Interval = 300;
        }

        /// <summary>
        /// Handles the tick event of the timer.
        /// </summary>
        /// <param name="sender">The sender of the evenz.</param>
        /// <param name="e">The eventargs of the event.</param>
        private void focusTimer_Tick(object sender, EventArgs e)
        {
            // Focus goes to the first row that accepts it; if none does, the link to the currency
            // table gets it so focus still leaves the combo box.
            bool focusToChild = false;
            foreach (SelectCurrencyRowView row in this.controller.Rows)
            {
                if (row.SetFocus())
                {
                    focusToChild = true;
                    break;
                }
            }

            if (focusToChild == false)
            {
                this.ActiveControl = this.extendedLinkLabel1;
            }

            // Stopping here makes the timer one-shot: a second Return within 300 ms restarts it
            // rather than moving focus twice.
            this.focusTimer.Stop();
        }

        /// <summary>
        /// Gets or sets the controller.
        /// </summary>
        /// <value>The controller.</value>
        [Torderel.Framework.ObjectBuilder.Dependency(
            NotPresentBehavior = Torderel.Framework.ObjectBuilder.NotPresentBehavior.DoNotCreate)]
        public SelectCurrencyController Controller
        {
            get
            {
                return this.controller;
            }

            set
            {
                // The setter builds one row per exchange rate, so it assumes the controller is
                // assigned once; a second assignment would add the rows and data bindings again.
                this.controller = value;

                // With no exchange rates the group box keeps its designer title "Kurs je 1 Euro"
                // and no rows are added.
                if (this.controller.SelectCurrencyParam.ExchangeRates != null)
                {
                    int row;

                    foreach (Interface.DataTypes.ExchangeRate exchangeRate
                        in this.controller.SelectCurrencyParam.ExchangeRates)
                    {
                        SelectCurrencyRowView child = new SelectCurrencyRowView(exchangeRate, this.Controller.WorkItem);
                        child.DoNotValidate = this.controller.SelectCurrencyParam.DoNotValidate;

                        // When the foreign currency is the euro or has the EWU flag and the base
                        // currency is not the euro, the rate is entered per 1 euro, so each row
                        // gets the ISO keys swapped.
                        if (this.controller.ForeignCurrency.EWU 
                            || this.controller.ForeignCurrency.IsoKey == "EUR")
                        {
                            if (this.controller.BaseCurrency.IsoKey != "EUR")
                            {
                                child.ForeignCurrency
                                    = this.controller.SelectCurrencyParam.BaseCurrencyIso;
                                child.BaseCurrency
                                    = this.controller.SelectCurrencyParam.ForeignCurrencyIso;
                                this.extendedGroupBox2.Text = "Kurs je 1 Euro";
                            }
                            else
                            {
                                child.ForeignCurrency
                                    = this.controller.SelectCurrencyParam.ForeignCurrencyIso;
                                child.BaseCurrency
                                    = this.controller.SelectCurrencyParam.BaseCurrencyIso;
                                this.extendedGroupBox2.Text = "Kurs je 1 " + this.controller.BaseCurrency.Name;
                            }
                        }
                        else
                        {
                            child.ForeignCurrency
                                = this.controller.SelectCurrencyParam.ForeignCurrencyIso;
                            child.BaseCurrency
                                = this.controller.SelectCurrencyParam.BaseCurrencyIso;
                            this.extendedGroupBox2.Text = "Kurs je 1 " + this.controller.BaseCurrency.Name;
                        }

                        // Each row is added both to the work item and to the controller's Rows
                        // list, which the timer tick walks to find a row that takes focus.
                        this.Controller.WorkItem.Items.Add(child);
                        this.controller.Rows.Add(child);

                        // RowStyles.Add returns the new index, which is then used as the row the
                        // child goes into, so style and control stay paired.
                        row
                            = this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.AutoSize, child.Height));

                        this.tableLayoutPanel3.Controls.Add(child, 0, row);
                        // The group box is not auto-sized by its panel, so its height grows by
                        // each row's height; starting from 28, two rows of 25 give 78.
                        this.extendedGroupBox2.Height += child.Height;
                    }
                }

                // register databindings
                this.txtLongname.DataBindings.Add("Text", this.Controller, "ForeignCurrencyName");
                // These bindings need the controller to be set, which is why they are made here
                // and not in the constructor.
                this.lblBaseCurrency.DataBindings.Add("Text", this.Controller, "BaseCurrencyName");
                this.chkBaseCurrency.DataBindings.Add("Checked", this.Controller, "InBaseCurrency");
            }
        }

        /// <summary>
        /// Override of the OnCreateControl used for registering of eventhandler.
        /// </summary>
        protected override void OnCreateControl()
        {
            // Init property change handler for Controller
            this.Controller.PropertyChanged
                += new PropertyChangedEventHandler(this.Controller_PropertyChanged);

            // Get currency set by workspace associated with wsSelection
            ICurrencyComboBoxSmartPart ccm 
                = this.deckWorkspace1.ActiveSmartPart as ICurrencyComboBoxSmartPart;

            // If CurrencyComboBox is the SmartPart of the current workspace
            // bind onKeyDown from the SmartPart to timer
            if (ccm != null)
            {
                // Only a combo box smart part raises keyDown; with any other smart part Return
                // does not move focus on.
                ccm.keyDown += new System.EventHandler<KeyEventArgs>(this.sp_keyDown);
            }

            base.OnCreateControl();
        }

        /// <summary>
        /// This event handler is used to sense "return" key events.
        /// In this case this is used to set focus
        /// to other input fields when return is pressed in 
        /// currency combo box.<br/>
        /// The event handler is called in OnCreateControl. Therefore SmartParts 
        /// of the workspace SelectCurrencyUseComboBox 
        /// must have the type "CurrencyComboBoxType".
        /// </summary>
        /// <param name="sender">the object sending the event.</param>
        /// <param name="e">the passed event arguments.</param>
        private void sp_keyDown(object sender, KeyEventArgs e)
        {
            // If user leaves field with return set common input focus after timer-delay
            if (e.KeyData == Keys.Return || e.KeyData == Keys.Return)
            {
                // Focus moves after the delay instead of at once, so input the combo box is still
                // completing, such as ".2,0", is not cut off.
                this.focusTimer.Start();
            }
        }

        /// <summary>
        /// WndProc override that catches mouse activation while the mouse is over the base currency check box.
        /// </summary>
        /// <param name="m">Message.</param>
        protected override void WndProc(ref Message m)
        {
            // Mouse activation over the check box sets the suppress flag before the click is
            // handled, so clicking it does not raise exchange rate events; leaving the check box
            // clears the flag again.
            if (m.Msg == 0x21 && this.overBaseCurrency == true)
            {
                // 0x21 == WM_MOUSEACTIVATE 
                this.controller.State[States.SupressExchangeRateEvent] = true;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// This event handler is called when a link is clicked. 
        /// It calls the LinkLabelPressed method in a controller.
        /// </summary>
        /// <param name="sender">The sender of en event.</param>
        /// <param name="e">The event arguments.</param>
        private void extendedLinkLabel1_Click(object sender, EventArgs e)
        {
            // The cursor is reset before the controller opens the currency table editor.
            this.Cursor = DefaultCursor;
            this.Controller.LinkLabelPressed();
        }

        /// <summary>
        /// OnSizeChanged eventhandler for flowlayoutpanel in CurrencyView.
        /// Make child controls of flay layout panel to the same width of flay layout panel
        /// if flälayout-panel-width changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void flowLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {
            // Children of the flow panel are sized to its full width; without this they keep their
            // designer widths when the panel is resized.
            foreach (Control c in this.flowLayoutPanel1.Controls)
            {
                c.Width = this.flowLayoutPanel1.Width;
            }
        }

        /// <summary>
        /// Eventhandler of chkBaseCurrency CheckedChanged-Event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void chkBaseCurrency_CheckedChanged(object sender, EventArgs e)
        {
            this.Controller.SelectCurrencyParam.InBaseCurrency = this.chkBaseCurrency.Checked;
            // Booking in the domestic currency needs no foreign currency choice, so the combo box
            // and the link are disabled while the box is checked.
            this.deckWorkspace1.Enabled = !this.Controller.SelectCurrencyParam.InBaseCurrency;
            this.extendedLinkLabel1.Enabled = !this.Controller.SelectCurrencyParam.InBaseCurrency;
        }

        /// <summary>
        /// Eventhandler of Controller.PropertyChanged-Event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void Controller_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("InBaseCurrency"))
            {
                // Setting Checked raises CheckedChanged, which writes the same value back into the
                // params; it ends there because the value is unchanged.
                this.chkBaseCurrency.Checked = this.controller.InBaseCurrency;
            }
            else if (e.PropertyName.Equals("ForeignCurrency"))
            {
                // Change title of group box to show which base currency is used
                if (this.controller.ForeignCurrency.EWU || this.controller.ForeignCurrency.IsoKey == "EUR")
                {
                    // Same title rule as the rows: a euro or EWU foreign currency against a base
                    // other than the euro is titled per 1 euro.
                    if (this.controller.BaseCurrency.IsoKey != "EUR")
                    {
                        this.extendedGroupBox2.Text = "Kurs je 1 Euro";
                    }
                    else
                    {
                        this.extendedGroupBox2.Text = "Kurs je 1 " + this.controller.BaseCurrency.Name;
                    }
                }
                else
                {
                    this.extendedGroupBox2.Text = "Kurs je 1 " + this.controller.BaseCurrency.Name;
                }
            }
        }

        /// <summary>
        /// Eventhandler of chkBaseCurrency MouseEnter-Event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void chkBaseCurrency_MouseEnter(object sender, EventArgs e)
        {
            this.overBaseCurrency = true;
        }

        /// <summary>
        /// Eventhandler of chkBaseCurrency MouseLeave-Event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void chkBaseCurrency_MouseLeave(object sender, EventArgs e)
        {
            this.overBaseCurrency = false;
            // Leaving the check box always clears the suppress flag so it cannot remain set after
            // the mouse is gone.
            this.controller.State[States.SupressExchangeRateEvent] = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds components to it, so it is tested
            // first.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
