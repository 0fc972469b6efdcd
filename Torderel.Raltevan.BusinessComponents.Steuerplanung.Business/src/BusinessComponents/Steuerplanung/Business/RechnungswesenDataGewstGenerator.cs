using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.ReferenzSystem;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.Extension.Math;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Generator für den Subtyp <see cref="RechnungswesenDataGewst"/>
    /// </summary>
    public class RechnungswesenDataGewstGenerator : RechnungswesenDataGeneratorBase
    {
        /// <summary>
        /// Holds the object being filled during one GenerateRechnungswesenData call; every Fill
        /// method writes into it, so a new instance must exist before any of them runs.
        /// </summary>
        protected RechnungswesenDataGewst RechnungswesenDataObject { get; set; }

        public RechnungswesenDataGewstGenerator(DateTime periodBeginn, DateTime periodEnd, RechnungswesenDataGeneratorParams rechnungswesenDataGeneratorParams)
            : base(periodBeginn, periodEnd, rechnungswesenDataGeneratorParams)
        {
        }

        public override RechnungswesenData GenerateRechnungswesenData()
        {
            // A fresh object per call keeps values from an earlier generation from leaking into
            // this one; the Fill methods below assume it is already set.
            RechnungswesenDataObject = new RechnungswesenDataGewst();

            FillDataGewst();

            // The order matters: the core line items are set first, then the virtual hook for
            // subclasses, and the prepayments last, since they only touch the quarterly and total
            // prepayment fields.
            FillGewstKorrekturbetragZurechnungen();
            
            FillGewstBetriebsstaettenValues();

            return RechnungswesenDataObject;
        }

        protected void FillDataGewst()
        {
            foreach (var stkzZuweisung in GetSteuerkennziffernMapping())
            {
                var steuerKz =
                    SteuerRequest.Result.FirstOrDefault(x => x.SteuernZuordnung.SteuerFormularKennziffer ==
                                                             stkzZuweisung.Key);
                // When no line item matches the form number, the setter does not run, so a
                // missing line keeps the value set by an earlier form number.
                if (steuerKz != null)
                {
                    stkzZuweisung.Value((double?)steuerKz?.PostenValue);
                }
                // Wenn Hochrechnung, Steuerkennzahlen, die im Steuerartfilter nicht auftauchen, nachholen
                else if (RechnungswesenParams.IsHochrechnung)
                {
                    // In extrapolation the account balance for the period fills in a form number
                    // that has no line item; without an account the earlier value is kept.
                    var konto = RechnungswesenDataUtils.GetKonto((int)stkzZuweisung.Key, SteuernZuordnungen, RechnungswesenParams.BilanzartObject, SteuerProgramm, Request);
                    var value = RechnungswesenDataUtils.GetKontoValue(PeriodBeginn, PeriodEnd, konto);
                    if (value != null)
                    {
                        stkzZuweisung.Value(value);
                    }
                }
            }
        }

        /// <summary>
        /// Several form numbers map to the same property, for example 60165, 60166, 60167, 60168
        /// and 60179 all set NichtabzBetriebsausgaben. Each assignment overwrites the one before,
        /// so the value of the last key in enumeration order survives rather than a sum.
        /// </summary>
        private Dictionary<long, Action<double?>> GetSteuerkennziffernMapping()
        {
            return new Dictionary<long, Action<double?>>
            {
                {60100, v => RechnungswesenDataObject.VorlaeufigerGewinnVerlust = v},
                {60130, v => RechnungswesenDataObject.KorrekturenNach60Abs2Satz1 = v},
                {60131, v => RechnungswesenDataObject.Teileinkuenfteverfahren = v},
                {60132, v => RechnungswesenDataObject.RueckgaengigInvestitionsabzug = v},
                {60133, v => RechnungswesenDataObject.AnsatzInvestitionsabzugsbetrag = v},
                {60136, v => RechnungswesenDataObject.MitunternehmerVerguetungen = v},
                {60137, v => RechnungswesenDataObject.ZinsenKapitalanteile = v},
                {60138, v => RechnungswesenDataObject.VerguetungenUeberlWirtschaftsgueter = v},
                {60139, v => RechnungswesenDataObject.AnrechenbareSteuern = v},
                {60154, v => RechnungswesenDataObject.LatenteSteuern = v},
                {60163, v => RechnungswesenDataObject.NichtabziehbareSchuldzinsen = v},
                {60165, v => RechnungswesenDataObject.NichtabzBetriebsausgaben = v},
                {60166, v => RechnungswesenDataObject.NichtabzBetriebsausgaben = v},
                {60167, v => RechnungswesenDataObject.NichtabzBetriebsausgaben = v},
                {60168, v => RechnungswesenDataObject.NichtabzBetriebsausgaben = v},
                {60179, v => RechnungswesenDataObject.NichtabzBetriebsausgaben = v},
                {60169, v => RechnungswesenDataObject.NebenleistungenAufSteuern = v},
                {60170, v => RechnungswesenDataObject.AufloesungSopo = v},
                {60171, v => RechnungswesenDataObject.GewinnzuschlagNach6B6C = v},
                {60172, v => RechnungswesenDataObject.ErwerbsbedingteKinderbetreuungskosten = v},
                {60173, v => RechnungswesenDataObject.Investitionszulage = v},
                {60174, v => RechnungswesenDataObject.StfreieZinsertraegeNach233A = v},
                {60186, v => RechnungswesenDataObject.KorrekturGewinneVerlusteOrganschaft = v},
                {60900, v => RechnungswesenDataObject.KorrekturGewinneVerlusteOrganschaft = v},
                {60874, v => RechnungswesenDataObject.SonstigeNichtabzBetriebsausgaben = v},
                {60873, v => RechnungswesenDataObject.SonstigeNichtabzBetriebsausgaben = v},
                {60205, v => RechnungswesenDataObject.EntgelteSchulden = v},
                {60210, v => RechnungswesenDataObject.RentenUndDauerndeLasten = v},
                {60215, v => RechnungswesenDataObject.GewinnanteileStilleGesellschafter = v},
                {60226, v => RechnungswesenDataObject.AnteileVerlustMitunternehmerschaften = v},
                {60228, v => RechnungswesenDataObject.EntgelteRechteUndLizenzen = v},
                {60229, v => RechnungswesenDataObject.MietPachtzinsenBeweglWirtschaftsgueter = v},
                {60230, v => RechnungswesenDataObject.MietPachtzinsenUnbeweglWirtschaftsgueter = v},
                {60315, v => RechnungswesenDataObject.AnteileGewinnMitunternehmerschaften = v},
                {60320, v => RechnungswesenDataObject.GwstFreieGewinneAnteilKapGes = v},
                {60330, v => RechnungswesenDataObject.ZuwendungenUndSpendenNichtAbziehbar = v},
                {60348, v => RechnungswesenDataObject.SummeUmsaetze = v},
                {60349, v => RechnungswesenDataObject.SummeLoehneUndGehaelter = v},
                {63143, v => RechnungswesenDataObject.GewstVorjahre = v},
                {60854, v => RechnungswesenDataObject.SonstStfreieBetriebseinnahmen = v},
                {60870, v => RechnungswesenDataObject.Korrekturen3C = v},
                {60877, v => RechnungswesenDataObject.ZufuehrungRueckstellungen = v},
                {60883, v => RechnungswesenDataObject.AufloesungInvestitionsabzug = v},
                {60884, v => RechnungswesenDataObject.AufloesungInvestitionsabzug = v},
                {60885, v => RechnungswesenDataObject.AufloesungInvestitionsabzug = v},
                {20101, v => RechnungswesenDataObject.SelbstermNichtAbzugsfZinsaufwendungen = v},
                {20103, v => RechnungswesenDataObject.Zinsertraege = v},
                {20104, v => RechnungswesenDataObject.SofortabschreibungGwg = v},
                {20106, v => RechnungswesenDataObject.SonstigeZinsaufwendungenKorrekturen = v},
                {20115, v => RechnungswesenDataObject.SonstigeZinsaufwendungenKorrekturen = v},
                {20108, v => RechnungswesenDataObject.AbschreibungSammelposten = v},
                {20109, v => RechnungswesenDataObject.AfaNach7 = v},
            };
        }

        /// <summary>
        /// This reads the same form numbers 60165 to 60179, 60873 and 60874 as the main mapping,
        /// but writes them to separate detail properties. It never falls back to account balances.
        /// </summary>
        protected void FillGewstNichtAbziehbBetriebsausgaben()
        {
            // This local function hides the class-level mapping of the same name inside this
            // method only.
            Dictionary<long, Action<double?>> GetSteuerkennziffernMapping()
            {
                return new Dictionary<long, Action<double?>>
                {
                    { 60164, v => RechnungswesenDataObject.ZuwendungenUndSpenden = v},
                    { 60165, v => RechnungswesenDataObject.BewirtungsAufwendungen = v},
                    { 60166, v => RechnungswesenDataObject.AufwendungenHaeuslichesArbeitszimmer = v},
                    { 60167, v => RechnungswesenDataObject.AufwendungenWegeWohnungBetriebsstaette = v},
                    { 60168, v => RechnungswesenDataObject.GeschenkeUndZuwendungen = v},
                    { 60179, v => RechnungswesenDataObject.WerbeUndReisekosten = v},
                    { 60873, v => RechnungswesenDataObject.Reisekosten = v},
                    { 60874, v => RechnungswesenDataObject.SonstigeBetriebsausgaben = v},
                };
            };

            foreach (var stkzZuweisung in GetSteuerkennziffernMapping())
            {
                var steuerKz =
                    SteuerRequest.Result.FirstOrDefault(x => x.SteuernZuordnung.SteuerFormularKennziffer ==
                                                             stkzZuweisung.Key);
                stkzZuweisung.Value((double?)steuerKz?.PostenValue);
            }
        }

        /// <summary>
        /// This is an empty hook for subclasses that add correction amounts; the base generator
        /// leaves those values unset.
        /// </summary>
        protected virtual void FillGewstKorrekturbetragZurechnungen()
        {
        }

        protected void FillGewstBetriebsstaettenValues()
        {
            // The prepayments are read from the account mapped to form number 63140. If that
            // account is null, all quarterly and total prepayment fields stay unset.
            var konto = RechnungswesenDataUtils.GetKonto(63140, SteuernZuordnungen,
                RechnungswesenParams.BilanzartObject, SteuerProgramm, Request);
            if (konto != null)
            {
                // A placeholder account is wrapped in a new default T-account, so that balance
                // queries by date run against an account that can hold postings.
                if (konto.Typ == KontoTyp.Placeholder)
                {
                    Konto kontoNew = Request.Szenario.CreateDefaultTKonto(KontoTyp.TKonto);
                    kontoNew.Add(konto);
                    konto = kontoNew;
                }
                FillGewstVorauszahlungenQuartale(konto);
                // The total is the sum of the four quarters after any forecast has filled them.
                // Quarters never reached by the loop stay null, and how Add treats null comes from
                // the math extension.
                RechnungswesenDataObject.VorauszahlungGewst = RechnungswesenDataObject.VorauszahlungGewstQuartal1
                                                                  .Add(
                                                                      RechnungswesenDataObject.VorauszahlungGewstQuartal2)
                                                                  .Add(
                                                                      RechnungswesenDataObject.VorauszahlungGewstQuartal3)
                                                                  .Add(
                                                                      RechnungswesenDataObject
                                                                          .VorauszahlungGewstQuartal4);
            }
        }

        /// <summary>
        /// This walks the period in prepayment quarters, starting at PeriodBeginn. Each slice ends
        /// at the next prepayment quarter end and is capped at PeriodEnd, so a short period yields
        /// fewer than four quarters.
        /// </summary>
        protected void FillGewstVorauszahlungenQuartale(Konto konto)
        {
            var periodBeginKonto = PeriodBeginn;
            for (var quartal = 1; quartal <= 4; quartal++)
            {
                var  quarterEndDate = RechnungswesenDataUtils.GetNextQuartalEndeVorauszGwst(periodBeginKonto);
                // The loop stops when no further quarter end exists or the period is already used
                // up; later quarters then keep whatever value they had.
                if (quarterEndDate == null || periodBeginKonto >= PeriodEnd)
                {
                    break;
                }

                // The last slice is cut at PeriodEnd, so the final quarter only counts balances
                // inside the period.
                if (quarterEndDate > PeriodEnd)
                {
                    quarterEndDate = PeriodEnd;
                }
                var value = RechnungswesenDataUtils.GetKontoValue(periodBeginKonto, (DateTime)quarterEndDate, konto);
                switch (quartal)
                {
                    case 1:
                        RechnungswesenDataObject.VorauszahlungGewstQuartal1 = value;
                        if (RechnungswesenDataObject.VorauszahlungGewstQuartal1.IsNullOrDefault())
                        {
                            // An empty or zero quarter may be replaced by a forecast from the
                            // previous quarter.
                            ForecastVorauszahlungCurrentQuartalGewst(quarterEndDate, quartal);
                        }
                        break;
                    case 2:
                        RechnungswesenDataObject.VorauszahlungGewstQuartal2 = value;
                        if (RechnungswesenDataObject.VorauszahlungGewstQuartal2.IsNullOrDefault())
                        {
                            ForecastVorauszahlungCurrentQuartalGewst(quarterEndDate, quartal);
                        }
                        break;
                    case 3:
                        RechnungswesenDataObject.VorauszahlungGewstQuartal3 = value;
                        if (RechnungswesenDataObject.VorauszahlungGewstQuartal3.IsNullOrDefault())
                        {
                            ForecastVorauszahlungCurrentQuartalGewst(quarterEndDate, quartal);
                        }
                        break;
                    case 4:
                        RechnungswesenDataObject.VorauszahlungGewstQuartal4 = value;
                        if (RechnungswesenDataObject.VorauszahlungGewstQuartal4.IsNullOrDefault())
                        {
                            ForecastVorauszahlungCurrentQuartalGewst(quarterEndDate, quartal);
                        }
                        break;
                }
                // The next slice starts the day after this quarter end, so the slices neither
                // overlap nor leave gaps.
                periodBeginKonto = ((DateTime) quarterEndDate).AddDays(1);
            }

        }

        /// <summary>
        /// A quarter is forecast only when extrapolating and when it ends after the last booking of
        /// the current fiscal year. Quarters that are already booked keep their real zero.
        /// </summary>
        private void ForecastVorauszahlungCurrentQuartalGewst(DateTime? quarterEndDate, int currentQuartal)
        {
            if (RechnungswesenParams.IsHochrechnung && quarterEndDate > RechnungswesenParams.CurrentWjLastBuchung)
            {
                switch (currentQuartal)
                {
                    case 1:
                        RechnungswesenDataObject.VorauszahlungGewstQuartal1 =
                            GetVorauszahlungLastQuartalGewst(currentQuartal);
                        break;
                    case 2:
                        RechnungswesenDataObject.VorauszahlungGewstQuartal2 =
                            GetVorauszahlungLastQuartalGewst(currentQuartal);
                        break;
                    case 3:
                        RechnungswesenDataObject.VorauszahlungGewstQuartal3 =
                            GetVorauszahlungLastQuartalGewst(currentQuartal);
                        break;
                    case 4:
                        RechnungswesenDataObject.VorauszahlungGewstQuartal4 =
                            GetVorauszahlungLastQuartalGewst(currentQuartal);
                        break;
                }
            }
        }

        /// <summary>
        /// The previous quarter wraps around, so quarter 1 reads quarter 4. At that point in the
        /// first pass, quarter 4 has not been filled yet in this run.
        /// </summary>
        private double? GetVorauszahlungLastQuartalGewst(int currentQuartal)
        {
            var lastQuartal = 1 == currentQuartal ? 4 : currentQuartal - 1;
            
            return RechnungswesenDataObject.GetVorauszahlungGewstQuartal(lastQuartal);
        }
    }
}
