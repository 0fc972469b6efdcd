namespace Torderel.Eufw.Presentation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using Torderel.Eufw.Interface.DataTypes;
    using Torderel.Eufw.InternalShares;
    using Torderel.Framework.EventModel;
    using Torderel.Framework.PresentationModel;
    using Torderel.Framework.StateModel;

    /// <summary>
    /// Controller of the smart part SelectCurrencyView: gives the view the parameters, the foreign and the base currency
    /// the work item keeps in its state, the rate rows, and tells it (PropertyChanged) when they change.
    /// </summary>
    public class SelectCurrencyController : Controller, INotifyPropertyChanged
    {
        /// <summary>
        /// The rate rows shown by the view (one per exchange rate of the parameters).
        /// </summary>
        private readonly List<SelectCurrencyRowView> rows = new List<SelectCurrencyRowView>();

        /// <summary>
        /// The parameters whose changes are passed on to the view.
        /// </summary>
        private SelectCurrencyParams observedParams;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when the user asks for the currency table.
        /// </summary>
        [EventPublication(Events.SelectCurrencyTableLablePressed, PublicationScope.WorkItem)]
        public event EventHandler TableLabelPressed;

        /// <summary>
        /// Gets the rate rows of the view.
        /// </summary>
        public IList<SelectCurrencyRowView> Rows
        {
            get { return this.rows; }
        }

        /// <summary>
        /// Gets the parameters of the selection (kept in the work item's state).
        /// </summary>
        public SelectCurrencyParams SelectCurrencyParam
        {
            get
            {
                SelectCurrencyParams param = this.State == null ? null : this.State[States.SelectCurrencyParams] as SelectCurrencyParams;
                this.Observe(param);
                return param;
            }
        }

        /// <summary>
        /// Gets the selected foreign currency (an empty one while none is known).
        /// </summary>
        public CurrencyInfo ForeignCurrency
        {
            get { return this.CurrencyFromState(States.SelectCurrencyForeignCurrency); }
        }

        /// <summary>
        /// Gets the base currency (an empty one while none is known).
        /// </summary>
        public CurrencyInfo BaseCurrency
        {
            get { return this.CurrencyFromState(States.SelectCurrencyBaseCurrency); }
        }

        /// <summary>
        /// Gets the name of the foreign currency (bound to the view's text box).
        /// </summary>
        public string ForeignCurrencyName
        {
            get { return this.ForeignCurrency.Name ?? string.Empty; }
        }

        /// <summary>
        /// Gets the name of the base currency (bound to the view's label).
        /// </summary>
        public string BaseCurrencyName
        {
            get { return this.BaseCurrency.Name ?? this.BaseCurrency.IsoKey ?? string.Empty; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the amounts are in the base currency (bound to the view's check box).
        /// </summary>
        public bool InBaseCurrency
        {
            get
            {
                SelectCurrencyParams param = this.SelectCurrencyParam;
                return param != null && param.InBaseCurrency;
            }

            set
            {
                SelectCurrencyParams param = this.SelectCurrencyParam;
                if (param != null && param.InBaseCurrency != value)
                {
                    param.InBaseCurrency = value;
                }
            }
        }

        /// <summary>
        /// The user clicked the link to the currency table: the work item opens it.
        /// </summary>
        public void LinkLabelPressed()
        {
            EventHandler handler = this.TableLabelPressed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The work item changed the foreign currency.
        /// </summary>
        [StateChanged(States.SelectCurrencyForeignCurrency, ThreadOption.Publisher)]
        public void ForeignCurrencyStateChanged(object sender, StateChangedEventArgs e)
        {
            this.OnPropertyChanged("ForeignCurrency");
            this.OnPropertyChanged("ForeignCurrencyName");
        }

        /// <summary>
        /// The work item changed the base currency.
        /// </summary>
        [StateChanged(States.SelectCurrencyBaseCurrency, ThreadOption.Publisher)]
        public void BaseCurrencyStateChanged(object sender, StateChangedEventArgs e)
        {
            this.OnPropertyChanged("BaseCurrencyName");
        }

        /// <summary>
        /// The work item was given (other) parameters.
        /// </summary>
        [StateChanged(States.SelectCurrencyParams, ThreadOption.Publisher)]
        public void ParamsStateChanged(object sender, StateChangedEventArgs e)
        {
            this.Observe(e.NewValue as SelectCurrencyParams);
            this.OnPropertyChanged("InBaseCurrency");
        }

        private CurrencyInfo CurrencyFromState(string key)
        {
            return (this.State == null ? null : this.State[key] as CurrencyInfo) ?? new CurrencyInfo();
        }

        private void Observe(SelectCurrencyParams param)
        {
            if (ReferenceEquals(param, this.observedParams))
            {
                return;
            }

            if (this.observedParams != null)
            {
                this.observedParams.PropertyChanged -= this.Params_PropertyChanged;
            }

            this.observedParams = param;
            if (param != null)
            {
                param.PropertyChanged += this.Params_PropertyChanged;
            }
        }

        private void Params_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Torderel.Eufw.Interface.EufwConstants.PropertyChangedConstants.InBaseCurrency)
            {
                this.OnPropertyChanged("InBaseCurrency");
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
