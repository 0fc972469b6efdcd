namespace Torderel.Eufw.Presentation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Torderel.Eufw.Interface.DataTypes;
    using Torderel.Eufw.Interface.Presentation;
    using Torderel.Eufw.InternalShares;
    using Torderel.Framework.EventModel;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PresentationModel;
    using Torderel.Framework.PresentationModel.SmartParts;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.StateModel;
    using Torderel.Framework.Windows.Controls;

    /// <summary>
    /// The currency combobox smart part of the CurrencyComboBoxWorkItem: shows the currencies the work item keeps in
    /// its state, selects the one the work item sets (ComboBoxSelectedItemSet), writes the user's choice back
    /// (ComboBoxSelectedItemGet), takes the focus on request and passes its key presses on.
    /// </summary>
    [SmartPart(SmartParts.CurrencyComboBox)]
    [DesignerCategory("Code")]
    public class CurrencyComboBoxView : UserControl, ICurrencyComboBoxSmartPart, ISmartPart, IBuilderAware
    {
        private readonly ExtendedComboBox comboBox = new ExtendedComboBox();
        private bool filling;
        private string key = Guid.NewGuid().ToString();

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyComboBoxView"/> class.
        /// </summary>
        public CurrencyComboBoxView()
        {
            this.comboBox.Name = "cmbCurrency";
            this.comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox.Dock = DockStyle.Fill;
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Format += (s, e) =>
            {
                CurrencyInfo info = e.ListItem as CurrencyInfo;
                if (info != null)
                {
                    e.Value = info.IsoKey;
                }
            };
            this.comboBox.SelectedIndexChanged += this.ComboBox_SelectedIndexChanged;
            this.comboBox.KeyDown += (s, e) =>
            {
                EventHandler<KeyEventArgs> handler = this.keyDown;
                if (handler != null)
                {
                    handler(this, e);
                }
            };
            this.Controls.Add(this.comboBox);
            this.Height = this.comboBox.Height;
        }

        /// <summary>
        /// Passes the combobox's key presses on to its listeners.
        /// </summary>
        public event EventHandler<KeyEventArgs> keyDown;

        /// <summary>
        /// Gets or sets the work item whose state holds the currencies and the selection.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UIWorkItem WorkItem { get; set; }

        /// <summary>
        /// Gets or sets the manager the smart part was added by.
        /// </summary>
        [ServiceDependency(Required = false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISmartPartManager SmartPartManager { get; set; }

        /// <summary>Gets the key of the smart part.</summary>
        [Browsable(false)]
        public string Key
        {
            get { return this.key; }
        }

        /// <summary>Gets the WinForms control (the smart part itself).</summary>
        [Browsable(false)]
        public object PlatformObject
        {
            get { return this; }
        }

        /// <summary>Gets a value indicating whether this is an adapter (it is not).</summary>
        [Browsable(false)]
        public bool IsAdapter
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the currency selected in the combobox.
        /// </summary>
        [Browsable(false)]
        public CurrencyInfo SelectedCurrency
        {
            get { return this.comboBox.SelectedItem as CurrencyInfo; }
        }

        /// <summary>
        /// Gets the currencies offered.
        /// </summary>
        [Browsable(false)]
        public IList<CurrencyInfo> Currencies
        {
            get
            {
                var list = new List<CurrencyInfo>();
                foreach (object item in this.comboBox.Items)
                {
                    list.Add((CurrencyInfo)item);
                }

                return list;
            }
        }

        public void OnBuiltUp(string id)
        {
            if (!string.IsNullOrEmpty(id))
            {
                this.key = id;
            }

            if (this.WorkItem != null)
            {
                this.Fill(this.WorkItem.State[States.ComboBoxCurrencyList] as IList<CurrencyInfo>);
                this.Select(this.WorkItem.State[States.ComboBoxSelectedItemSet] as CurrencyInfo);
            }
        }

        public void OnTearingDown()
        {
        }

        /// <summary>
        /// The work item has (re)loaded the currencies.
        /// </summary>
        [StateChanged(States.ComboBoxCurrencyList, ThreadOption.Publisher)]
        public void CurrencyListChanged(object sender, StateChangedEventArgs e)
        {
            this.Fill(e.NewValue as IList<CurrencyInfo>);
        }

        /// <summary>
        /// The work item selects a currency.
        /// </summary>
        [StateChanged(States.ComboBoxSelectedItemSet, ThreadOption.Publisher)]
        public void SelectedItemSet(object sender, StateChangedEventArgs e)
        {
            this.Select(e.NewValue as CurrencyInfo);
        }

        /// <summary>
        /// The work item asks the combobox to take the focus.
        /// </summary>
        [EventSubscription(InternalShares.Events.CurrencyComboBoxFocus)]
        public void FocusRequested(object sender, EventArgs e)
        {
            this.comboBox.Focus();
        }

        private void Fill(IList<CurrencyInfo> currencies)
        {
            CurrencyInfo selected = this.SelectedCurrency;
            this.filling = true;
            try
            {
                this.comboBox.BeginUpdate();
                this.comboBox.Items.Clear();
                if (currencies != null)
                {
                    foreach (CurrencyInfo info in currencies)
                    {
                        this.comboBox.Items.Add(info);
                    }
                }

                this.comboBox.EndUpdate();
            }
            finally
            {
                this.filling = false;
            }

            // keeps the selection if the new list still holds it
            this.Select(selected);
        }

        private void Select(CurrencyInfo currency)
        {
            if (currency == null)
            {
                return;
            }

            for (int i = 0; i < this.comboBox.Items.Count; i++)
            {
                if (string.Equals(((CurrencyInfo)this.comboBox.Items[i]).IsoKey, currency.IsoKey, StringComparison.Ordinal))
                {
                    this.comboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.filling || this.WorkItem == null || this.SelectedCurrency == null)
            {
                return;
            }

            this.WorkItem.State[States.ComboBoxSelectedItemGet] = this.SelectedCurrency;
        }
    }
}
