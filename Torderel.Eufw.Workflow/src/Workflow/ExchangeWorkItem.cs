using System;
using Torderel.Eufw.Interface.Workflow;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Eufw.Interface.DataTypes;

namespace Torderel.Eufw.Workflow
{
    [WorkItem("Torderel.Eufw.Workflow.ExchangeWorkItem")]
    public class ExchangeWorkItem : UIWorkItem, ISelectExchangeRateWorkItem
    {
        #region Private
        private Torderel.Interop.DVEuFwWkMain003.DVFWKurse dvfwKurse = new Torderel.Interop.DVEuFwWkMain003.DVFWKurseClass();
        #endregion

        /// <summary>
        /// Shows the dialog before the base start and terminates straight after, so each start is a
        /// single use.
        /// </summary>
        protected override void OnRunStarted()
        {
            dvfwKurse.ShowDialog();
            base.OnRunStarted();
            this.Terminate();                //  terminate Workflow       
        }

        public void Run(string baseCurrencyIso, string foreignCurrencyIso, ExchangeRate exchangeRate)
        {
            double erFactZW = 0;
            string erKurseQuelle = null;
            DateTime erKursGueltigAbDat = default(DateTime);
            DateTime erKursGueltigBisDat = default(DateTime);
            double erKurs = 0;
            // baseCurrencyIso is passed on without a check. A null or empty foreign key throws
            // here.
            Guard.ArgumentNotNullOrEmptyString(foreignCurrencyIso, "foreignCurrencyIso");
            Guard.ArgumentNotNull(exchangeRate, "exchangeRate");
            int minDays = 0;
            // exchangeRate is already known not to be null. When it carries no date, the lookup
            // uses the current local time.
            if (exchangeRate != null && exchangeRate.Date != null)
                dvfwKurse.SelectKurs(baseCurrencyIso, foreignCurrencyIso, null,
                    exchangeRate.Date.Value, Torderel.Interop.DVEuFwWkMain003.WKKursTyp.wkMittelkurs,
                    Torderel.Interop.DVEuFwWkMain003.WKGeldBriefTyp.wkGeldkurs,
                    ref erKursGueltigAbDat, ref erKursGueltigBisDat, ref erKurs, ref erFactZW, ref minDays, ref erKurseQuelle);
            else
                dvfwKurse.SelectKurs(baseCurrencyIso, foreignCurrencyIso, null,
                    DateTime.Now, Torderel.Interop.DVEuFwWkMain003.WKKursTyp.wkMittelkurs,
                    Torderel.Interop.DVEuFwWkMain003.WKGeldBriefTyp.wkGeldkurs,
                    ref erKursGueltigAbDat, ref erKursGueltigBisDat, ref erKurs, ref erFactZW, ref minDays, ref erKurseQuelle);

            // A rate of zero or below leaves exchangeRate.Value as it was. Because erKurs starts
            // at 0, a lookup that never sets it changes nothing. For example, 1.0836 becomes
            // 1.0836m, since the decimal conversion keeps 15 significant digits.
            if (erKurs > 0)
            exchangeRate.Value = Convert.ToDecimal(erKurs);

            // Called directly rather than through Run(), so the override above, and its dialog,
            // does not run on this path.
            base.OnRunStarted();
            this.Terminate();                //  terminate Workflow
        }

        
    }
}
