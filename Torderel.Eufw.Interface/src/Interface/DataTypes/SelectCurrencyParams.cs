using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Torderel.Eufw.Interface.DataTypes
{
     /// <summary>
    /// Implementiert die Parameter für DivComSelectCurrency
    /// </summary>
    public class SelectCurrencyParams
    {
        #region Member Variables

        /// <summary>
        /// ISO Code für die aktuell ausgewählte Währung
        /// </summary>
        private string foreignCurrencyIso;

      
        /// <summary>
        /// Inlandswährung 
        /// </summary>
        private bool inBaseCurrency;

        #endregion
        /// <summary>
        /// Z19_46179:  Called from PropertyChanged
        /// </summary>
        private PropertyChangedEventHandler PropertyChangedEV;

        #region Constructors


        /// <summary>
        /// the current exchange rates for the specific currency
        /// </summary>
        private IList<ExchangeRate> exchangeRates = new List<ExchangeRate>();

        /// <summary>
        /// the base currency
        /// </summary>
        private string baseCurrencyIso = "EUR";

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectCurrencyParams"/> class.
        /// </summary>
        public SelectCurrencyParams()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectCurrencyParams"/> class.
        /// </summary>
        /// <param name="foreignCurr">
        /// The foreign currency.
        /// </param>
        /// <param name="inbaseCurr">
        /// if set to <c>true</c> [inbase curr].
        /// </param>
        public SelectCurrencyParams(string foreignCurr, bool inbaseCurr)
        {
            // Construction fires no change events, because no handler can be attached yet.
            this.inBaseCurrency = inbaseCurr;
            this.foreignCurrencyIso = foreignCurr;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectCurrencyParams"/> class.
        /// </summary>
        /// <param name="foreignCurr">
        /// The initial foreign currency ISO code.
        /// </param>
        /// <param name="inbaseCurr">
        /// if set to <c>true</c> [inbase curr].
        /// </param>
        /// <param name="exchangeRateList">
        /// The exchange rates for the concerned currency.
        /// </param>
        public SelectCurrencyParams(string foreignCurr, bool inbaseCurr, IList<ExchangeRate> exchangeRateList)
        {
            this.inBaseCurrency = inbaseCurr;
            this.foreignCurrencyIso = foreignCurr;
            // The list is stored by reference, so the caller still shares it. Passing null
            // replaces the empty default with null.
            this.exchangeRates = exchangeRateList;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the ForeignCurrencyIso
        /// </summary>
        public string ForeignCurrencyIso
        {
            get
            {
                return this.foreignCurrencyIso;
            }

            set
            {
                this.foreignCurrencyIso = value;
                if (this.PropertyChangedEV != null)
                {
                    // The handler is read into a local copy before it is invoked, since the field
                    // can change from another thread between the check and the call.
                    this.PropertyChangedEV(
                        this,
                        new PropertyChangedEventArgs(
                            EufwConstants.PropertyChangedConstants.ForeignCurrency));
                }
            }
        }

        /// <summary>
        /// Gets or sets the ISO code of the base currency
        /// </summary>
        public string BaseCurrencyIso
        {
            get
            {
                return this.baseCurrencyIso;
            }

            set
            {
                this.baseCurrencyIso = value;
                if (this.PropertyChangedEV != null)
                {
                    this.PropertyChangedEV(
                        this,
                        new PropertyChangedEventArgs("Torderel.Eufw.Internal.BaseCurrencyIso"));
                }
            }
        }

        /// <summary>
        /// Gets or sets the currency exchange rate
        /// </summary>
        public IList<ExchangeRate> ExchangeRates
        {
            get
            {
                return this.exchangeRates;
            }

            set
            {
                // Replacing the list raises no change event, unlike the other setters.
                this.exchangeRates = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating Inlandswährung.
        /// </summary>
        public bool InBaseCurrency
        {
            get
            {
                return this.inBaseCurrency;
            }

            set
            {
                this.inBaseCurrency = value;
                if (this.PropertyChangedEV != null)
                {
                    this.PropertyChangedEV(
                        this,
                        new PropertyChangedEventArgs(EufwConstants.PropertyChangedConstants.InBaseCurrency));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the selection is not validated.
        /// </summary>
        public bool DoNotValidate { get; set; }

        /// <summary>
        /// Z19_46179: Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // The custom add and remove retry the compare-exchange until no other thread has
                // changed the delegate in between. This keeps subscribing and unsubscribing
                // lock-free and stops updates from being lost.
                PropertyChangedEventHandler handler = this.PropertyChangedEV;
                PropertyChangedEventHandler temp;

                do
                {
                    temp = handler;
                    var propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(temp, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEV, propertyChangedEventHandler, temp);
                }
                while (handler != temp);
            }

            remove
            {
                PropertyChangedEventHandler handler = this.PropertyChangedEV;
                PropertyChangedEventHandler temp;

                do
                {
                    temp = handler;
                    // Removing a handler that was never added leaves the chain unchanged and still
                    // ends the loop.
                    var propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(temp, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEV, propertyChangedEventHandler, temp);
                }
                while (handler != temp);
            }
        }

        #endregion

    }
}
