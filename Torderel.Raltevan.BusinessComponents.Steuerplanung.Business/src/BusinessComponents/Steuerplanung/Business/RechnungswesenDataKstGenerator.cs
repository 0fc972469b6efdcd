using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Raltevan.Extension.Math;
using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.Interface;


namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
    {
    /// <summary>
    /// This builds the accounting figures for the corporate tax forecast. Form field values come
    /// from request results or account balances, and the quarterly advance payments for corporate
    /// tax, the surcharge and trade tax are summed.
    /// </summary>
    public class RechnungswesenDataKstGenerator : RechnungswesenDataGeneratorBase
        {
        #region Properties
        protected RechnungswesenDataKst RechnungswesenDataObject { get; set; }

        #endregion

        #region  Constructors

        public RechnungswesenDataKstGenerator( DateTime periodBeginn, DateTime periodEnd, RechnungswesenDataGeneratorParams rechnungswesenDataGeneratorParams )
            : base( periodBeginn, periodEnd, rechnungswesenDataGeneratorParams )
            {
            }

        #endregion

        /// <summary>
        /// A new data object is created on every call. The form fields are filled first and the
        /// quarterly advance payments after them. Nothing in the quarterly step reads the form
        /// field values.
        /// </summary>
        public override RechnungswesenData GenerateRechnungswesenData()
            {
            RechnungswesenDataObject = new RechnungswesenDataKst();

            this.FillDataKst();

            this.FillDataKstQuartalswerte();

            return RechnungswesenDataObject;
            }

        protected void FillDataKstQuartalswerte()
            {
            this.FillKstAnlageaValuesQuartalswerte();

            this.FillKstBetriebsstaettenValuesQuartalswerte();
            }

        private void FillDataKst()
            {
            // Each key's setter is called once, with the request result or, in a projection, with
            // the account balance.
            foreach ( KeyValuePair<long, Action<double?>> stkzZuweisung in this.GetSteuerkennziffernMapping() )
                {
                SteuerRequestResult steuerResult = this.SteuerRequest.Result.FirstOrDefault( x => x.SteuernZuordnung.SteuerFormularKennziffer == stkzZuweisung.Key );

                // The two preliminary annual result keys exclude each other by balance type.
                // BduE20 takes only 20005 and every other type takes only 20001. The skip comes
                // before the setter, so the property of the excluded key keeps its default.
                if (this.RechnungswesenParams.BilanzartObject == Bilanzart.BduE20 && stkzZuweisung.Key == 20001) continue;
                if (this.RechnungswesenParams.BilanzartObject != Bilanzart.BduE20 && stkzZuweisung.Key == 20005) continue;

                // A key with no matching request result passes null to its setter, so the property
                // is cleared rather than left at zero.
                if ( !this.RechnungswesenParams.IsHochrechnung )
                    stkzZuweisung.Value( (double?)steuerResult?.PostenValue );

                // In a projection, the account balance for the whole period is used instead of the
                // posted result for the same key.
                if ( this.RechnungswesenParams.IsHochrechnung )
                    {
                    Konto konto = RechnungswesenDataUtils.GetKonto( (int)stkzZuweisung.Key, this.SteuernZuordnungen, this.RechnungswesenParams.BilanzartObject, this.SteuerProgramm, Request );
                    var v = RechnungswesenDataUtils.GetKontoValue( this.PeriodBeginn, this.PeriodEnd, konto );

                    stkzZuweisung.Value( v );
                    }
                }
            }

        private Dictionary<long, Action<double?>> GetSteuerkennziffernMapping()
            {
            return new Dictionary<long, Action<double?>>
                {
                { 20001, v => RechnungswesenDataObject.VorlaeufigesJahresergebnisHandelsbilanz = v },

                { 20004, v => RechnungswesenDataObject.GewinnkorrekturNach60Abs2 = v },
                { 20005, v => RechnungswesenDataObject.VorlaeufigesJahresergebnisSteuerbilanz = v },
                { 20018, v => RechnungswesenDataObject.GewinnzuschlagNach6B = v },
                { 20031, v => RechnungswesenDataObject.AnsatzInvestitionsabzugsbetrag = v },
                { 20036, v => RechnungswesenDataObject.AufloesungInvestitionsabzugsbetragNach7GAbs2 = v },
                { 20038, v => RechnungswesenDataObject.LatenteSteuern = v },
                { 20044, v => RechnungswesenDataObject.SonstSteuerfreieErtraegeSopoAufloesung = v },
                { 20047, v => RechnungswesenDataObject.ErtragAuszahlungKStGuthaben = v },
                { 20050, v => RechnungswesenDataObject.Investitionszulage = v },
                { 20051, v => RechnungswesenDataObject.AufwandBesteuerungEk02 = v },
                { 20072, v => RechnungswesenDataObject.Uebernahmegewinn = v },
                { 20077, v => RechnungswesenDataObject.Uebernahmegewinn2 = v },
                { 21108, v => RechnungswesenDataObject.ZinsenUndÄhnlicheAufwendungen = v },
                { 21109, v => RechnungswesenDataObject.ZinsenUndÄhnlicheAufwendungen = v.HasValue ? (RechnungswesenDataObject.ZinsenUndÄhnlicheAufwendungen ?? 0) + v : RechnungswesenDataObject.ZinsenUndÄhnlicheAufwendungen },
                { 20101, v => RechnungswesenDataObject.SelbstermNichtAbzugsfZinsaufwendungen = v },
                { 20103, v => RechnungswesenDataObject.Zinsertraege = v },
                { 20104, v => RechnungswesenDataObject.SofortabschreibungGwg = v },
                { 20108, v => RechnungswesenDataObject.AbschreibungSammelposten = v },
                { 20109, v => RechnungswesenDataObject.AfaNach7 = v },
                { 20115, v => RechnungswesenDataObject.SonstigeZinsaufwendungenKorrekturen = v },
                { 20170, v => RechnungswesenDataObject.InvestionsabzugsbetragJahr1 = v },
                { 20171, v => RechnungswesenDataObject.InvestionsabzugsbetragJahr2 = v },
                { 21104, v => RechnungswesenDataObject.DividendenSteuerfrei = v },
                { 21124, v => RechnungswesenDataObject.GewinneSteuerfreiNach8BAbs2 = v },
                { 21144, v => RechnungswesenDataObject.Gewinnminderungen = v },
                { 21164, v => RechnungswesenDataObject.GewinneSteuerfreiNach8BAbs3S8 = v },
                { 21410, v => RechnungswesenDataObject.EnthaltenerGewinnVerlustausBeteiligungen = v },
                { 25020, v => RechnungswesenDataObject.KoerperschaftsteuerVorjahre = v },
                { 25031, v => RechnungswesenDataObject.SolidaritaetszuschlagVorjahre = v },
                { 25053, v => RechnungswesenDataObject.Kapitalertragsteuer = v },
                { 25054, v => RechnungswesenDataObject.SolidaritaetszuschlagKapitalertragsteuer = v },
                { 25060, v => RechnungswesenDataObject.VermoegensteuerVorjahre = v },
                { 25074, v => RechnungswesenDataObject.GeschenkeUndZuwendungen = v },
                { 25075, v => RechnungswesenDataObject.BewirtungsAufwendungen = v },
                { 25076, v => RechnungswesenDataObject.WerbeRepraesentationskosten = v },
                { 25077, v => RechnungswesenDataObject.Reisekosten = v },
                { 25078, v => RechnungswesenDataObject.ZuwendungenPolitischeParteien = v },
                { 25079, v => RechnungswesenDataObject.SonstigeNichtAbzugsfBetriebsausgaben = v },
                { 25080, v => RechnungswesenDataObject.NebenleistungenAufSteuern = v },
                { 25084, v => RechnungswesenDataObject.AufsichtsratsUeberwachungsverguetungen = v },
                { 25100, v => RechnungswesenDataObject.ZuwendungenUndSpenden = v },
                { 25120, v => RechnungswesenDataObject.ZuwendungenUndSpendenNichtAbziehbar = v },
                { 25123, v => RechnungswesenDataObject.SummeUmsaetze = v },
                { 25124, v => RechnungswesenDataObject.SummeLoehneUndGehaelter = v },
                { 45505, v => RechnungswesenDataObject.AuslandDba = v },
                { 45605, v => RechnungswesenDataObject.AnrechenbareAuslaendischeSteuer = v },
                { 50030, v => RechnungswesenDataObject.Gewinnabfuehrungsvertrag = v },
                { 50031, v => RechnungswesenDataObject.Gewinnabfuehrungsvertrag = v.HasValue ? (RechnungswesenDataObject.Gewinnabfuehrungsvertrag ?? 0) + v : RechnungswesenDataObject.Gewinnabfuehrungsvertrag },
                { 50035, v => RechnungswesenDataObject.VonderOgGeleistetetAusgleichszahlungen = v },
                { 50530, v => RechnungswesenDataObject.ErhalteneGewinneGewinnabfuehrungsvertrag = v },
                { 50531, v => RechnungswesenDataObject.ErhalteneGewinneGewinnabfuehrungsvertrag = v.HasValue ? (RechnungswesenDataObject.ErhalteneGewinneGewinnabfuehrungsvertrag ?? 0) + v : RechnungswesenDataObject.ErhalteneGewinneGewinnabfuehrungsvertrag },
                { 60205, v => RechnungswesenDataObject.EntgelteSchulden = v },
                { 60210, v => RechnungswesenDataObject.RentenUndDauerndeLasten = v },
                { 60215, v => RechnungswesenDataObject.GewinnanteileStilleGesellschafter = v },
                { 60229, v => RechnungswesenDataObject.MietPachtzinsenBeweglWirtschaftsgueter = v },
                { 60230, v => RechnungswesenDataObject.MietPachtzinsenUnbeweglWirtschaftsgueter = v },
                { 60226, v => RechnungswesenDataObject.AnteileVerlustMitunternehmerschaften = v },
                { 60228, v => RechnungswesenDataObject.EntgelteRechteUndLizenzen = v },
                { 60315, v => RechnungswesenDataObject.AnteileGewinnMitunternehmerschaften = v },
                { 60320, v => RechnungswesenDataObject.GwstFreieGewinneAnteilKapGes = v },
                { 69988, v => RechnungswesenDataObject.EigenkapitalHandelsbilanzWjBefore = v },
                { 69989, v => RechnungswesenDataObject.EigenkapitalSteuerbilanzWjBefore = v },
                { 70472, v => RechnungswesenDataObject.GezeichnetesKapitalWjBefore = v },
                { 70412, v => RechnungswesenDataObject.GezeichnetesKapitalWjBefore = v.HasValue ? (RechnungswesenDataObject.GezeichnetesKapitalWjBefore ?? 0) + v : RechnungswesenDataObject.GezeichnetesKapitalWjBefore },
                { 72528, v => RechnungswesenDataObject.Tantieme = v },
                { 63143, v => RechnungswesenDataObject.GewstVorjahre = v }
                };
            }

        protected void FillKstAnlageaValuesQuartalswerte()
            {
            // The corporate tax advance payments are read per quarter from this account. If no
            // account is mapped, all four quarter values and the annual total stay unset.
            Konto kst = RechnungswesenDataUtils.GetKonto( SteuerkennziffernUtils.Körperschaftsteuer_25024, this.SteuernZuordnungen, this.RechnungswesenParams.BilanzartObject, this.SteuerProgramm, Request );
            if ( kst != null )
                {
                // A single account is wrapped in a default T-account, so the quarterly balance is
                // always read from a T-account, whichever account type was mapped.
                if ( kst.Typ == KontoTyp.EinzelKonto )
                    {
                    Konto tmpKSt = ( (Torderel.ReferenzSystem.Request)this.Request ).Szenario.CreateDefaultTKonto();
                    tmpKSt.Add( kst );
                    kst = tmpKSt;
                    }

                DateTime periodBeginn = this.PeriodBeginn;
                // There are at most four advance payment quarters. The loop stops early when the
                // next quarter start reaches the period end or no further quarter end is found,
                // which leaves the later quarters null.
                for ( int i = 1; i <= 4; i++ )
                    {
                    DateTime? quarterEnd = RechnungswesenDataUtils.GetNextQuartalEndeVorauszKst( periodBeginn );
                    if ( quarterEnd == null || periodBeginn >= this.PeriodEnd )
                        {
                        break;
                        }
                    // z.B. im ersten Quartal ist Enddatum gigantisch.
                    // In diesem Fall wird das Ende des Rechnungswesenjahrs genommen.
                    if ( ( quarterEnd ?? DateTime.MinValue ) > this.PeriodEnd )
                        {
                        quarterEnd = this.PeriodEnd;
                        }

                    double? kstValue = RechnungswesenDataUtils.GetKontoValue( periodBeginn, quarterEnd.Value, kst );
                    switch ( i )
                        {
                        case 1: RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal1 = kstValue;
                            // Only a null or default quarter value gets a forecast. Any posted
                            // non-zero amount is kept as it is.
                            if ( RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal1.IsNullOrDefault() )
                                ForecastVorauszahlungCurrentQuartalKst( quarterEnd, i );
                            break;

                        case 2: RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal2 = kstValue;
                            if ( RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal2.IsNullOrDefault() )
                                ForecastVorauszahlungCurrentQuartalKst( quarterEnd, i );
                            break;

                        case 3: RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal3 = kstValue;
                            if ( RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal3.IsNullOrDefault() )
                                ForecastVorauszahlungCurrentQuartalKst( quarterEnd, i );
                            break;

                        case 4: RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal4 = kstValue;
                            if ( RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal4.IsNullOrDefault() )
                                ForecastVorauszahlungCurrentQuartalKst( quarterEnd, i );
                            break;
                        }

                    // The next quarter starts the day after this quarter's end, so the date ranges
                    // neither overlap nor leave gaps.
                    periodBeginn = quarterEnd.Value.AddDays( 1 );
                    }
                // The annual advance payment is the sum of the four quarters, including any
                // forecast ones.
                RechnungswesenDataObject.KoerperschaftsteuerLaufenderVz =
                    RaltevanMath.Add( RaltevanMath.Add( RaltevanMath.Add(
                    RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal1,
                    RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal2 ),
                    RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal3 ),
                    RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal4 );
                }

            // The solidarity surcharge uses the same quarter loop, wrapping and clamping as
            // corporate tax, but it writes into its own quarter properties.
            Konto sol = RechnungswesenDataUtils.GetKonto( SteuerkennziffernUtils.Solidaritätszschlag_25032, this.SteuernZuordnungen, this.RechnungswesenParams.BilanzartObject, this.SteuerProgramm, Request );
            if ( sol != null )
                {
                // The single account is wrapped in a default T-account, the same as for corporate
                // tax.
                if ( sol.Typ == KontoTyp.EinzelKonto )
                    {
                    Konto tmpKSol = ( (Torderel.ReferenzSystem.Request)this.Request ).Szenario.CreateDefaultTKonto();
                    tmpKSol.Add( sol );
                    sol = tmpKSol;
                    }
                DateTime periodBeginn = this.PeriodBeginn;
                for ( int i = 1; i <= 4; i++ )
                    {
                    // The loop stops when no further quarter end exists or the period is used up.
                    // Any remaining quarters stay null.
                    DateTime? quarterEnd = RechnungswesenDataUtils.GetNextQuartalEndeVorauszKst( periodBeginn );
                    if ( quarterEnd == null || periodBeginn >= this.PeriodEnd )
                        {
                        break;
                        }
                    // z.B. im ersten Quartal ist Enddatum gigantisch.
                    // In diesem Fall wird das Ende des Rechnungswesenjahrs genommen.
                    if ( ( quarterEnd ?? DateTime.MinValue ) > this.PeriodEnd )
                        {
                        quarterEnd = this.PeriodEnd;
                        }

                    double? solValue = RechnungswesenDataUtils.GetKontoValue( periodBeginn, quarterEnd.Value, sol );
                    switch ( i )
                        {
                        case 1: RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal1 = solValue;
                            // Only a null or default quarter value is replaced by a forecast.
                            if ( RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal1.IsNullOrDefault() )
                                ForecastVorauszahlungCurrentQuartalSoli( quarterEnd, i );
                            break;

                        case 2: RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal2 = solValue;
                            if ( RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal2.IsNullOrDefault() )
                                ForecastVorauszahlungCurrentQuartalSoli( quarterEnd, i );
                            break;

                        case 3: RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal3 = solValue;
                            if ( RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal3.IsNullOrDefault() )
                                ForecastVorauszahlungCurrentQuartalSoli( quarterEnd, i );
                            break;

                        case 4: RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal4 = solValue;
                            if ( RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal4.IsNullOrDefault() )
                                ForecastVorauszahlungCurrentQuartalSoli( quarterEnd, i );
                            break;
                        }

                    periodBeginn = quarterEnd.Value.AddDays( 1 );
                    }
                // The annual surcharge advance payment is the sum of the four quarter values.
                RechnungswesenDataObject.SolidaritaetszuschlagLaufenderVz =
                    RaltevanMath.Add( RaltevanMath.Add( RaltevanMath.Add(
                    RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal1,
                    RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal2 ),
                    RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal3 ),
                    RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal4 );
                }
            }

        /// <summary>
        /// The trade tax advance payments for the current year are summed from the quarter values
        /// of the account mapped to 63140.
        /// </summary>
        protected void FillKstBetriebsstaettenValuesQuartalswerte()
            {
            Konto gewst = RechnungswesenDataUtils.GetKonto( 63140, this.SteuernZuordnungen, this.RechnungswesenParams.BilanzartObject, this.SteuerProgramm, Request );

            if ( gewst != null )
                {
                // The single account is wrapped in a default T-account, the same as for corporate
                // tax and the surcharge.
                if ( gewst.Typ == KontoTyp.EinzelKonto )
                    {
                    Konto tmpGewst = ( (Torderel.ReferenzSystem.Request)this.Request ).Szenario.CreateDefaultTKonto();
                    tmpGewst.Add( gewst );
                    gewst = tmpGewst;
                    }
                // The quarters must be filled before the sum below, because the sum only reads the
                // quarter properties.
                this.FillKstObjectGewstVorauszahlungenQuartale( gewst );
                RechnungswesenDataObject.VorauszahlungGewst =
                    RaltevanMath.Add( RaltevanMath.Add( RaltevanMath.Add(
                    RechnungswesenDataObject.VorauszahlungGewstQuartal1,
                    RechnungswesenDataObject.VorauszahlungGewstQuartal2 ),
                    RechnungswesenDataObject.VorauszahlungGewstQuartal3 ),
                    RechnungswesenDataObject.VorauszahlungGewstQuartal4 );
                }
            }

        /// <summary>
        /// This fills up to four trade tax quarters from the given account. The quarter ranges come
        /// from the same quarter end rule as corporate tax.
        /// </summary>
        protected void FillKstObjectGewstVorauszahlungenQuartale( Konto konto )
            {
            DateTime periodBeginn = this.PeriodBeginn;
            for ( int i = 1; i <= 4; i++ )
                {
                DateTime? quarterEnd = RechnungswesenDataUtils.GetNextQuartalEndeVorauszKst( periodBeginn );
                // The loop stops when no further quarter end exists or the period start has
                // reached the period end.
                if ( quarterEnd == null || periodBeginn >= this.PeriodEnd )
                    break;
                // z.B. im ersten Quartal ist Enddatum gigantisch.
                // In diesem Fall wird das Ende des Rechnungswesenjahrs genommen.
                if ( ( quarterEnd ?? DateTime.MinValue ) > this.PeriodEnd )
                    {
                    quarterEnd = this.PeriodEnd;
                    }
                double? vz = RechnungswesenDataUtils.GetKontoValue( periodBeginn, quarterEnd.Value, konto );
                switch ( i )
                    {
                    case 1: RechnungswesenDataObject.VorauszahlungGewstQuartal1 = vz;
                        // Only a null or default quarter value is replaced by a forecast.
                        if ( RechnungswesenDataObject.VorauszahlungGewstQuartal1.IsNullOrDefault() )
                            ForecastVorauszahlungCurrentQuartalKstGewst( quarterEnd, i );
                        break;

                    case 2: RechnungswesenDataObject.VorauszahlungGewstQuartal2 = vz;
                        if ( RechnungswesenDataObject.VorauszahlungGewstQuartal2.IsNullOrDefault() )
                            ForecastVorauszahlungCurrentQuartalKstGewst( quarterEnd, i );
                        break;

                    case 3: RechnungswesenDataObject.VorauszahlungGewstQuartal3 = vz;
                        if ( RechnungswesenDataObject.VorauszahlungGewstQuartal3.IsNullOrDefault() )
                            ForecastVorauszahlungCurrentQuartalKstGewst( quarterEnd, i );
                        break;

                    case 4: RechnungswesenDataObject.VorauszahlungGewstQuartal4 = vz;
                        if ( RechnungswesenDataObject.VorauszahlungGewstQuartal4.IsNullOrDefault() )
                            ForecastVorauszahlungCurrentQuartalKstGewst( quarterEnd, i );
                        break;
                    }

                // The next quarter starts the day after the current quarter end.
                periodBeginn = quarterEnd.Value.AddDays( 1 );
                }
            }

        /// <summary>
        /// This copies the previous quarter's corporate tax advance payment into the current
        /// quarter. It acts only in a projection and only for quarters that end after the last
        /// posting of the current financial year.
        /// </summary>
        private void ForecastVorauszahlungCurrentQuartalKst( DateTime? quarterEndDate, int currentQuartal )
            {
            if ( !this.RechnungswesenParams.IsHochrechnung )
                {
                return;
                }

            // This is a lifted nullable comparison. If either date is null, it is false and no
            // forecast is made.
            if ( quarterEndDate > this.RechnungswesenParams.CurrentWjLastBuchung )
                {
                switch ( currentQuartal )
                    {
                    case 1:
                        RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal1 = this.GetVorauszahlungLastQuartalKst( currentQuartal );
                        break;
                    case 2:
                        RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal2 = this.GetVorauszahlungLastQuartalKst( currentQuartal );
                        break;
                    case 3:
                        RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal3 = this.GetVorauszahlungLastQuartalKst( currentQuartal );
                        break;
                    case 4:
                        RechnungswesenDataObject.KoerperschaftsteuerVorauszahlungQuartal4 = this.GetVorauszahlungLastQuartalKst( currentQuartal );
                        break;
                    }
                }
            }

        /// <summary>
        /// This maps a quarter to the one before it, wrapping around. Quarter 1 reads quarter 4,
        /// and quarter 3 reads quarter 2.
        /// </summary>
        private double? GetVorauszahlungLastQuartalKst( int currentQuartal )
            {
            int lastQuartal;

            if ( currentQuartal == 1 )
                lastQuartal = 4;
            else
                lastQuartal = currentQuartal - 1;

            return RechnungswesenDataObject.GetVorauszahlungKstQuartal( lastQuartal );
            }

        /// <summary>
        /// This is the surcharge counterpart of the corporate tax forecast. It has the same
        /// conditions: projection only, and quarter end after the last posting.
        /// </summary>
        private void ForecastVorauszahlungCurrentQuartalSoli( DateTime? quarterEndDate, int currentQuartal )
            {
            if ( !this.RechnungswesenParams.IsHochrechnung )
                {
                return;
                }

            // If either date is null, the comparison is false and the quarter keeps its value.
            if ( quarterEndDate > this.RechnungswesenParams.CurrentWjLastBuchung )
                {
                switch ( currentQuartal )
                    {
                    case 1:
                        RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal1 = this.GetVorauszahlungLastQuartalSoli( currentQuartal );
                        break;
                    case 2:
                        RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal2 = this.GetVorauszahlungLastQuartalSoli( currentQuartal );
                        break;
                    case 3:
                        RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal3 = this.GetVorauszahlungLastQuartalSoli( currentQuartal );
                        break;
                    case 4:
                        RechnungswesenDataObject.SolidaritaetszuschlagVorauszahlungQuartal4 = this.GetVorauszahlungLastQuartalSoli( currentQuartal );
                        break;
                    }
                }
            }

        /// <summary>
        /// The previous quarter wraps from 1 to 4, and every other quarter reads the one before it.
        /// </summary>
        private double? GetVorauszahlungLastQuartalSoli( int currentQuartal )
            {
            int lastQuartal;

            if ( currentQuartal == 1 )
                lastQuartal = 4;
            else
                lastQuartal = currentQuartal - 1;

            return RechnungswesenDataObject.GetVorauszahlungSoliQuartal( lastQuartal );
            }

        /// <summary>
        /// This is the trade tax counterpart of the forecast. It runs only in a projection and only
        /// for quarters ending after the last posting of the current financial year.
        /// </summary>
        private void ForecastVorauszahlungCurrentQuartalKstGewst( DateTime? quarterEndDate, int currentQuartal )
            {
            if ( !this.RechnungswesenParams.IsHochrechnung )
                {
                return;
                }

            // If either date is null, the comparison is false and no forecast is made.
            if ( quarterEndDate > this.RechnungswesenParams.CurrentWjLastBuchung )
                {
                switch ( currentQuartal )
                    {
                    case 1:
                        RechnungswesenDataObject.VorauszahlungGewstQuartal1 = this.GetVorauszahlungLastQuartalKstGewst( currentQuartal );
                        break;
                    case 2:
                        RechnungswesenDataObject.VorauszahlungGewstQuartal2 = this.GetVorauszahlungLastQuartalKstGewst( currentQuartal );
                        break;
                    case 3:
                        RechnungswesenDataObject.VorauszahlungGewstQuartal3 = this.GetVorauszahlungLastQuartalKstGewst( currentQuartal );
                        break;
                    case 4:
                        RechnungswesenDataObject.VorauszahlungGewstQuartal4 = this.GetVorauszahlungLastQuartalKstGewst( currentQuartal );
                        break;
                    }
                }
            }

        /// <summary>
        /// The previous quarter wraps from 1 to 4, and quarter n reads quarter n − 1.
        /// </summary>
        private double? GetVorauszahlungLastQuartalKstGewst( int currentQuartal )
            {
            int lastQuartal;

            if ( currentQuartal == 1 )
                lastQuartal = 4;
            else
                lastQuartal = currentQuartal - 1;

            return RechnungswesenDataObject.GetVorauszahlungGewstQuartal( lastQuartal );
            }
        }
    }
