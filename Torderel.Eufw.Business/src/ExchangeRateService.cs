using System;
using Torderel.Eufw.Interface.Business;
using Torderel.Eufw.Interface.DataTypes;
using Torderel.Framework.Diagnostics;
using Torderel.Interop.DVEuFwWkMain003;

namespace Torderel.Eufw.Business
{
    /// <summary>
    /// Reads stored exchange rates, including per-user rates, through the COM rates object.
    /// </summary>
    [Torderel.Framework.PlugInModel.Service(typeof(IExchangeRateService))]
    public class ExchangeRateService : IExchangeRateService
    {
        /// <summary>
        /// One COM object per service instance, used for both personal and stored-rate queries.
        /// </summary>
        private DVFWKurseClass dvfwKurse;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeRateService"/> class.
        /// </summary>
        public ExchangeRateService()
        {
            dvfwKurse = new DVFWKurseClass();
        }

        #region IExchangeRateService Member
        
        /// <summary>
        /// Retrieve a <see cref="GetExchangeRateResult"/> containing the exchange rate records for given <see cref="GetExchangeRateParams"/>.
        /// </summary>
        /// <param name="param"></param>
        public GetExchangeRateResult GetExchangeRate(GetExchangeRateParams param)
        {
            Guard.ArgumentNotNull(param, "param");
            
            GetExchangeRateResult res = new GetExchangeRateResult();

            // The stored-rate query goes through the import interface of the same object.
            IKvImport kvi = dvfwKurse as IKvImport;
            object rates;
            WKErrorCode err;
            WKKursTyp kursTyp = default(WKKursTyp);
            WKGeldBriefTyp gbTyp = default(WKGeldBriefTyp);

            string cFrom = param.CurrencyIsoFrom;
            string cTo = param.CurrencyIsoTo;

            // When the target is EUR the pair is swapped, so lookups are always made with EUR as
            // the source side, e.g. USD to EUR is queried as EUR to USD.
            if (cTo == "EUR")
            {
                cFrom = param.CurrencyIsoTo;
                cTo = param.CurrencyIsoFrom;
            }
            
            // is this query requesting a user rate?
            if (param.RateType == ExchangeRateType.A_user_rate)
            {
                // create a record to add to our exchange rate then
                ExchangeRateRecord rec = new ExchangeRateRecord();

                // try to retrieve the user rate
                DateTime vFrom = default(DateTime);
                DateTime vTo = default(DateTime);
                double rate = 0;
                double rateOutbound = 0;
                int recid = 0;
                String notice = null;

                // Without a user name the current Windows account is used.
                string userName = param.UserName;
                if (string.IsNullOrEmpty(userName))
                {
                    userName = Environment.UserName;
                }

                err = dvfwKurse.GetUserKurs(cFrom, cTo, userName, ref vFrom, ref vTo, ref rate, ref rateOutbound, ref kursTyp, ref gbTyp, ref notice, ref recid);

                // On error no record is added, but the error code is still returned so callers can
                // tell "no rate" from failure.
                if (err == WKErrorCode.NoError)
                {
                    rec.CurrencyIsoFrom = cFrom;
                    rec.CurrencyIsoTo = cTo;
                    rec.ValidFrom = vFrom;
                    rec.ValidTo = vTo;
                    rec.ExchangeRate = rate;
                    rec.RateType = (ExchangeRateType)kursTyp;
                    rec.GeldBriefType = (ExchangeRateGeldBriefType)gbTyp;
                    rec.Notice = notice;
                    rec.Id = recid;

                    res.ExchangeRates.Add(rec);
                }

                res.ErrorCode = (long)err;
            }
            else
            {
                kursTyp = (WKKursTyp)param.RateType;
                gbTyp = (WKGeldBriefTyp)param.RateGeldBriefType;

                // The date and buy or sell type filter the records; more than one may come back.
                err = kvi.SelectKurse(cFrom, cTo, param.DateValid, kursTyp, gbTyp, out rates);

                res.ErrorCode = (long)err;

                // if we have a result value
                if (rates != null && err == WKErrorCode.NoError)
                {
                    // convert each returned rate into a record
                    foreach (var item in (object[])rates)
                    {
                        // Each element is expected to be a rate object; any other element makes
                        // this cast throw.
                        DVFWKurs kurs = (DVFWKurs)item;
                        ExchangeRateRecord rec = new ExchangeRateRecord();

                        rec.CreationTime = kurs.Eingabedatum;
                        rec.CurrencyIsoFrom = kurs.IsoWkz1;
                        rec.CurrencyIsoTo = kurs.IsoWkz2;
                        rec.ExchangeRate = kurs.Kurs1;
                        rec.GeldBriefType = (ExchangeRateGeldBriefType)kurs.BriefGeld;
                        rec.RateType = (ExchangeRateType)kurs.KursTyp;
                        rec.Id = kurs.KursId;
                        rec.Notice = kurs.Notiz;
                        rec.UserId = kurs.UserID;
                        rec.ValidFrom = kurs.Datumvon;
                        rec.ValidTo = kurs.Datumbis;

                        res.ExchangeRates.Add(rec);
                    }
                }
            }

            return res;
        }

        #endregion

    }


}
