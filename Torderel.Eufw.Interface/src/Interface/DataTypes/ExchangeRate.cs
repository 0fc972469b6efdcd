using System;
using System.ComponentModel;

// ReSharper disable once CheckNamespace
namespace Torderel.Eufw.Interface.DataTypes
{
    /// <summary>
    ///     Implements a single Exchange Rate.
    /// </summary>
    public class ExchangeRate : INotifyPropertyChanged
    {
        #region Member Variables

        private DateTime? date;

        private bool isEWU;

        private decimal rateValue;

        private decimal oldValue;

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="ExchangeRate" /> class.
        /// </summary>
        public ExchangeRate()
        {
            // Only this constructor sets Header to an empty string. Date stays null either way
            // because the field is nullable.
            this.Header = "";
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ExchangeRate" /> class with the specified header.
        /// </summary>
        /// <param name="header">
        ///     The header.
        /// </param>
        public ExchangeRate(string header)
        {
            this.Header = header;
            this.Date = null;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ExchangeRate" /> class with the specified header and date.
        /// </summary>
        /// <param name="header">
        ///     The header.
        /// </param>
        /// <param name="d">
        ///     The d.
        /// </param>
        public ExchangeRate(string header, DateTime? d)
        {
            this.Header = header;
            this.Date = d;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ExchangeRate" /> class with the specified header rate and date.
        /// </summary>
        /// <param name="header">
        ///     The header.
        /// </param>
        /// <param name="rate">
        ///     The rate.
        /// </param>
        /// <param name="d">
        ///     The d.
        /// </param>
        public ExchangeRate(string header, decimal rate, DateTime? d)
        {
            this.Header = header;
            // The field is set directly so that no PropertyChanged is raised during construction.
            this.rateValue = rate;
            this.Date = d;
        }

        /// <summary>
        ///     Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the ValidUntil Date.
        /// </summary>
        public DateTime? Date
        {
            get
            {
                return this.date;
            }

            set
            {
                // A change of date raises no notification, although ExchangeRateDate exists among
                // the constants.
                this.date = value;
            }
        }

        /// <summary>
        ///     Gets or sets the rate.
        /// </summary>
        public decimal Value
        {
            get
            {
                return this.rateValue;
            }

            set
            {
                // The previous value is kept so the event fires only on an actual change. Setting
                // 1.5 twice raises it once.
                this.oldValue = this.rateValue;
                this.rateValue = value;

                if (this.PropertyChanged != null && this.oldValue != this.rateValue)
                {
                    this.PropertyChanged(
                        this, new PropertyChangedEventArgs(EufwConstants.PropertyChangedConstants.ExchangeRateValue));
                }
            }
        }

        /// <summary>
        ///     Gets a value indicating Is EWU.
        /// </summary>
        public bool IsEWU
        {
            get
            {
                return this.isEWU;
            }

            set
            {
                this.isEWU = value;

                // Unlike Value, this event fires on every assignment, even when the flag does not
                // change.
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(
                        this, new PropertyChangedEventArgs(EufwConstants.PropertyChangedConstants.ExchangeRateIsEWU));
                }
            }
        }
        /// <summary>
        ///     Gets or sets the header.
        /// </summary>
        /// <value>The header.</value>
        public string Header { get; set; }

        #endregion
    }
}
