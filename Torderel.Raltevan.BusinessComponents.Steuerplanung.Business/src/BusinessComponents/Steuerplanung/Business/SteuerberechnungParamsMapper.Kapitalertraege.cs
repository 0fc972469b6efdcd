using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Raltevan.BusinessComponents.Steuerberechnung.Interface;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.TaxCalculation;
using static Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares.ConversionHelper;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Klasse zum Mappen der im Testerw-Format gespeicherten Kalkulationsparameter auf DataContracts für die Steuerberechnungskomponente.
    /// </summary>
    public partial class SteuerberechnungParamsMapper : TesterwMapperBase
    {

        #region ---------- Mapper-Methoden ------

        /// <summary>
        /// Mappen der Tester-Variablen 438, 462 bis 464, 456 und 239 bis 241 auf die Parameterklasse <see cref="Kapitalvermoegen2009Params"/>.
        /// </summary>
        /// <param name="yearIndex">Jahr</param>
        private void MapKapitalvermoegen2009Params(int yearIndex)
        {
            int? testerWSparerpauschbetrag = TesterwProvider.LONG_DVAR(438, yearIndex);
            int? testerWVerlustvortrag = TesterwProvider.LONG_DVAR(462, yearIndex);
            int? testerWVerlustvortragPrivatverkaeufeVAV = TesterwProvider.LONG_DVAR(463, yearIndex);
            int? testerWVerlustvortragSonstigeVSEL = TesterwProvider.LONG_DVAR(464, yearIndex);
            int? testerWFreibetragBestandsgeschuetzteAltanteile = TesterwProvider.LONG_DVAR(456, yearIndex);

            // Unlike 240 and 241, an unset 239 means the Aufstockung is not requested. Only the
            // value 1 turns it on.
            bool aufstockungWirdBeantragt = TesterwProvider.INT_DVAR(239, yearIndex) == 1;
            // A null or 0 in 240 counts as requested. Any other value counts as requested only if
            // it is 1, so 2 turns the check off.
            bool guenstigerpruefungWirdBeantragt = TesterwProvider.INT_DVAR(240, yearIndex).GetValueOrDefault() != 0 ? TesterwProvider.INT_DVAR(240, yearIndex) == 1 : true;
            // Same rule as the Günstigerprüfung: unset or 0 means requested, and otherwise only 1
            // means yes.
            bool steuereinbehaltspruefungWirdBeantragt = TesterwProvider.INT_DVAR(241, yearIndex).GetValueOrDefault() != 0 ? TesterwProvider.INT_DVAR(241, yearIndex) == 1 : true;

            // Each parameter object gets its own clone of StandardData. Later changes to one
            // object therefore do not reach the others or the template.
            var obParams = new Kapitalvermoegen2009Params
                               {
                                   StandardData = (StandardParams)StandardParamsObject.Clone(),
                                   GuenstigerpruefungWirdBeantragt = guenstigerpruefungWirdBeantragt,
                                   SteuereinbehaltspruefungWirdBeantragt = steuereinbehaltspruefungWirdBeantragt,
                                   SparerPauschbetragNichtErklaerteKapitalertraege = testerWSparerpauschbetrag,
                                   VerlustvortragAktienveraeusserung = testerWVerlustvortrag,
                                   VerlustvortragPrivateVeraeusserungsgeschaefte = testerWVerlustvortragPrivatverkaeufeVAV,
                                   VerlustvortragSonstigeVerluste = testerWVerlustvortragSonstigeVSEL,
                                   FreibetragBestandsgeschuetzteAltanteileSelbstErmittelt = testerWFreibetragBestandsgeschuetzteAltanteile,
                                   AufstockungFreibetragAltanteileWirdBeantragt = aufstockungWirdBeantragt
                               };

            // This object is added without an emptiness check, so every mapped year yields one
            // entry even if all variables are unset. The flags still carry their defaults.
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.Kapitalvermoegen2009Params", obParams);
        }


        /// <summary>
        /// Mappen der Tester-Variablen 801, 825 bis 827, 819, 134, 240 und 269 bis 271 auf die Parameterklasse <see cref="Kapitalvermoegen2009Params"/> für den Partner.
        /// </summary>
        /// <param name="yearIndex">Jahr</param>
        private void MapKapitalvermoegen2009ParamsEhegatte(int yearIndex)
        {
            int? testerWSparerpauschbetrag = TesterwProvider.LONG_DVAR(801, yearIndex);
            int? testerWVerlustvortrag = TesterwProvider.LONG_DVAR(825, yearIndex);
            int? testerWVerlustvortragPrivatverkaeufeVAV = TesterwProvider.LONG_DVAR(826, yearIndex);
            int? testerWVerlustvortragSonstigeVSEL = TesterwProvider.LONG_DVAR(827, yearIndex);
            int? testerWFreibetragBestandsgeschuetzteAltanteile = TesterwProvider.LONG_DVAR(819, yearIndex);

            // Null or anything other than 1 means no Aufstockung for the partner.
            bool aufstockungWirdBeantragt = TesterwProvider.INT_DVAR(269, yearIndex) == 1;
            // For the partner, the Günstigerprüfung flag depends on the Veranlagungsform from
            // variable 134, where null counts as 0. If that is not Einzeln, the flag of the main
            // person (240) applies to both. Only for Einzeln is the partner's own variable 270
            // read. Either way, an unset or zero value means the check is requested, and only 1
            // counts as yes among other values.
            bool guenstigerpruefungWirdBeantragt = ConvertVeranlagungsform(TesterwProvider.INT_DVAR(134, yearIndex) ?? 0) != Veranlagungsform.Einzeln ? TesterwProvider.INT_DVAR(240, yearIndex).GetValueOrDefault() != 0 ? TesterwProvider.INT_DVAR(240, yearIndex) == 1 : true : TesterwProvider.INT_DVAR(270, yearIndex).GetValueOrDefault() != 0 ? TesterwProvider.INT_DVAR(270, yearIndex) == 1 : true;
            // For the partner, the Steuereinbehaltsprüfung always reads the partner's own 271,
            // regardless of the Veranlagungsform, with the same default-to-true rule.
            bool steuereinbehaltspruefungWirdBeantragt = TesterwProvider.INT_DVAR(271, yearIndex).GetValueOrDefault() != 0 ? TesterwProvider.INT_DVAR(271, yearIndex) == 1 : true;
            
            var obParams = new Kapitalvermoegen2009Params
                               {
                                   StandardData = (StandardParams)StandardParamsObject.Clone(),
                                   GuenstigerpruefungWirdBeantragt = guenstigerpruefungWirdBeantragt,
                                   SteuereinbehaltspruefungWirdBeantragt = steuereinbehaltspruefungWirdBeantragt,
                                   SparerPauschbetragNichtErklaerteKapitalertraege = testerWSparerpauschbetrag,
                                   VerlustvortragAktienveraeusserung = testerWVerlustvortrag,
                                   VerlustvortragPrivateVeraeusserungsgeschaefte = testerWVerlustvortragPrivatverkaeufeVAV,
                                   VerlustvortragSonstigeVerluste = testerWVerlustvortragSonstigeVSEL,
                                   FreibetragBestandsgeschuetzteAltanteileSelbstErmittelt = testerWFreibetragBestandsgeschuetzteAltanteile,
                                   AufstockungFreibetragAltanteileWirdBeantragt = aufstockungWirdBeantragt
                               };

            // The partner's object goes under the same key as the main person's. AddValue must
            // therefore keep several values per key, and the order in which the two methods are
            // called decides the order of the entries.
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.Kapitalvermoegen2009Params", obParams);
        }

        /// <summary>
        /// Mappen der Tester-Variablen 257 und 679 auf die Parameterklasse <see cref="KapitalertraegeAndereEinkunftsarten2002ObParams"/>.
        /// </summary>
        /// <param name="yearIndex">Jahr</param>
        private void MapKapitalertraegeAndereEinkunftsartenObParams(int yearIndex)
        {
            int? testerWKapitalertragsteuer = TesterwProvider.LONG_DVAR(257, yearIndex);
            int? testerWSolidaritaetszuschlag = TesterwProvider.LONG_DVAR(679, yearIndex);

            var obParams = new KapitalertraegeAndereEinkunftsarten2002ObParams
                               {
                                   StandardData = (StandardParams)StandardParamsObject.Clone(),
                                   Kapitalertragsteuer = testerWKapitalertragsteuer,
                                   Solidaritaetszuschlag = testerWSolidaritaetszuschlag
                               };

            // The ObjectId is set on the cloned StandardData, so the shared StandardParamsObject
            // keeps its own id.
            obParams.StandardData.ObjectId = 1;

            // The comparison is against a freshly constructed instance, so the object is added
            // only if at least one value differs from the defaults. When both 257 and 679 are
            // unset, nothing is added for this year.
            if (!MappingHelper.CheckParamIsEmpty(obParams, new KapitalertraegeAndereEinkunftsarten2002ObParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegeAndereEinkunftsarten2002ObParams", obParams);
            }
        }


        /// <summary>
        /// Mappen der Tester-Variablen 576 und 579 auf die Parameterklasse <see cref="KapitalertraegeAndereEinkunftsarten2002ObParams"/> für den Partner.
        /// </summary>
        /// <param name="yearIndex">Jahr</param>
        private void MapKapitalertraegeAndereEinkunftsartenObParamsEhegatte(int yearIndex)
        {
            int? testerWKapitalertragsteuer = TesterwProvider.LONG_DVAR(576, yearIndex);
            int? testerWSolidaritaetszuschlag = TesterwProvider.LONG_DVAR(579, yearIndex);

            var obParams = new KapitalertraegeAndereEinkunftsarten2002ObParams
                               {
                                   StandardData = (StandardParams)StandardParamsObject.Clone(),
                                   Kapitalertragsteuer = testerWKapitalertragsteuer,
                                   Solidaritaetszuschlag = testerWSolidaritaetszuschlag
                               };

            obParams.StandardData.ObjectId = 1;

            // An empty partner object is not added, so the collection only gets entries that carry
            // data.
            if (!MappingHelper.CheckParamIsEmpty(obParams, new KapitalertraegeAndereEinkunftsarten2002ObParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegeAndereEinkunftsarten2002ObParams", obParams);
            }
        }

        /// <summary>
        /// Mappen der Tester-Variablen 439, 441 bis 446, 448 bis 455, 239 auf die Parameterklasse <see cref="KapitalertraegeOhneSteuerabzug2009ObParams"/>.
        /// </summary>
        /// <param name="yearIndex">Jahr</param>
        private void MapKapitalertraegeOhneSteuerabzugObParams(int yearIndex)
        {
            // The arguments are positional, so their order must match the parameter order of
            // MapKapitalertraegeOhneSteuerabzugObParams. Note that 455 comes before 454 here.
            MapKapitalertraegeOhneSteuerabzugObParams(239
                , 439
                , 441
                , 442
                , 443
                , 444
                , 445
                , 446
                , 448
                , 449
                , 450
                , 451
                , 452
                , 453
                , 455
                , 454
                , yearIndex);
        }

        /// <summary>
        /// Mappen der Tester-Variablen 663, 802, 804 bis 809, 811 bis 818 auf die Parameterklasse <see cref="KapitalertraegeOhneSteuerabzug2009ObParams"/>.
        /// </summary>
        /// <param name="yearIndex">Jahr</param>
        private void MapKapitalertraegeOhneSteuerabzugObParamsEhegatte(int yearIndex)
        {
            // Partner variables follow the same positional order as the main person's call. 663 is
            // in the slot where the main person passes 239, and 818 comes before 817.
            MapKapitalertraegeOhneSteuerabzugObParams(663
                , 802
                , 804
                , 805
                , 806
                , 807
                , 808
                , 809
                , 811
                , 812
                , 813
                , 814
                , 815
                , 816
                , 818
                , 817
                , yearIndex);
        }

        /// <summary>
        /// Mappen der Tester-Variablen 457, 461, 460, 240, 466, 434 bis 437 und 440 auf die Parameterklasse <see cref="KapitalertraegePrivatkonto2009ObParams"/>.
        /// </summary>
        /// <param name="yearIndex">Jahr</param>
        private void MapKapitalertraegePrivatkontoObParams(int yearIndex)
        {
            int? testerWKapitalertragsteuer = TesterwProvider.LONG_DVAR(457, yearIndex);
            int? testerWKapitalertragsteuerKirchensteuer = TesterwProvider.LONG_DVAR(461, yearIndex);
            int? testerWKapitalertragsteuerSoli = TesterwProvider.LONG_DVAR(460, yearIndex);
            // Variable 240 is read here as an amount through LONG_DVAR, while the capital income
            // mapping reads the same number through INT_DVAR as a request flag.
            int? testerWAuslaendischeSteuer = TesterwProvider.LONG_DVAR(240, yearIndex);
            // The value of 466 is stored in GewinnAusAktienveraeusserung.
            int? testerWVorabpauschaleImAktiengewinn = TesterwProvider.LONG_DVAR(466, yearIndex);
            int? testerWKapitalertrag = TesterwProvider.LONG_DVAR(435, yearIndex);
            int? testerWVeraeusserungsgewinn = TesterwProvider.LONG_DVAR(434, yearIndex);
            int? testerWVerlustAusAktienveraeusserung = TesterwProvider.LONG_DVAR(436, yearIndex);
            int? testerWVerlustOhneAktienveraeusserung = TesterwProvider.LONG_DVAR(437, yearIndex);

            var obParams = new KapitalertraegePrivatkonto2009ObParams
                               {
                                   StandardData = (StandardParams)StandardParamsObject.Clone(),
                                   Kapitalertragsteuer = testerWKapitalertragsteuer,
                                   Kirchensteuer = testerWKapitalertragsteuerKirchensteuer,
                                   Solidaritaetszuschlag = testerWKapitalertragsteuerSoli,
                                   AnrechenbareAuslaendischeSteuer = testerWAuslaendischeSteuer,
                                   GewinnAusAktienveraeusserung = testerWVorabpauschaleImAktiengewinn,
                                   Kapitalertrag = testerWKapitalertrag,
                                   Veraeusserungsgewinn = testerWVeraeusserungsgewinn,
                                   VerlustAusAktienveraeusserung = testerWVerlustAusAktienveraeusserung,
                                   VerlustOhneAktienveraeusserung = testerWVerlustOhneAktienveraeusserung
                               };

            obParams.StandardData.ObjectId = 1;

            var bestandsgeschuetzterAltanteilSelbstErmittelt =
                TesterwProvider.LONG_DVAR(440, yearIndex);

            // Only a non-null value 440 changes anything. Null leaves Kapitalertrag and both
            // Altanteil fields untouched. The value is removed from Kapitalertrag whatever its
            // sign, so a loss raises the remaining Kapitalertrag.
            if (bestandsgeschuetzterAltanteilSelbstErmittelt != null)
            {
                // The subtraction goes through RaltevanMath rather than the minus operator, because
                // Kapitalertrag is nullable and may be null here while 440 is set.
                obParams.Kapitalertrag = Torderel.Raltevan.Extension.Math.RaltevanMath.Subtract(obParams.Kapitalertrag, bestandsgeschuetzterAltanteilSelbstErmittelt);
                // The sign decides which field gets the amount, and both fields receive a
                // non-negative number. For example, 300 sets Gewinn to 300, and -300 sets Verlust
                // to 300. Zero counts as a gain and sets Gewinn to 0.
                if (bestandsgeschuetzterAltanteilSelbstErmittelt >= 0)
                {
                    obParams.InvestmentfondsAltanteilBestandsgeschuetztGewinn = bestandsgeschuetzterAltanteilSelbstErmittelt;
                }
                else
                {
                    obParams.InvestmentfondsAltanteilBestandsgeschuetztVerlust = - bestandsgeschuetzterAltanteilSelbstErmittelt;
                }

            }

            // This emptiness check runs after the Altanteil adjustment, so an object whose only
            // data is 440 is still added.
            if (!MappingHelper.CheckParamIsEmpty(obParams, new KapitalertraegePrivatkonto2009ObParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegePrivatkonto2009ObParams", obParams);
            }
        }

        /// <summary>
        /// The caller chooses the template, the ObjectId and the three variable numbers, so the
        /// same method can map several businesses. The object is always added, even when all three
        /// values are null.
        /// </summary>
        private void MapGewerbebetriebObParams(int yearIndex, int objectId, ICloneable standardParams, int testerWgewinn, int testerWmessbetrag, int testerWgewerbesteuer)
        {
            int? testerWGewerbebetrieb = TesterwProvider.LONG_DVAR(testerWgewinn, yearIndex);
            int? testerWMessbetrag = TesterwProvider.LONG_DVAR(testerWmessbetrag, yearIndex);
            int? testerWGewerbesteuer = TesterwProvider.LONG_DVAR(testerWgewerbesteuer, yearIndex);

            var obParams = new GewerbebetriebObParams
            {
                StandardData = (StandardParams) standardParams.Clone(),
                Gewinn = testerWGewerbebetrieb,
                Messbetrag = testerWMessbetrag,
                Gewerbesteuer = testerWGewerbesteuer
            };

            // The ObjectId is set after cloning, so it never leaks into the standardParams
            // template passed by the caller.
            obParams.StandardData.ObjectId = objectId;
            SteuerberechnungsParamsDictionary.AddValue(NameGewerbebetriebObParams, obParams);
        }


        /// <summary>
        /// Mapping der Tarifdaten
        /// Mit neuen Tarifdaten-Komponente
        /// </summary>
        /// <param name="yearIndex">Jahr</param>
        private void MapInvididuelleTarifwerteParams(int yearIndex, int currentYear)
        {
            var individuelleTarifwerteParams = MappingHelper.CreateIndividuelleTarifwerteParams(TesterwProvider, TarifTabellenService, StandardParamsObject, yearIndex, currentYear);
            // Null from CreateIndividuelleTarifwerteParams means there are no individual tariff
            // values for this year, and nothing is added.
            if (individuelleTarifwerteParams != null)
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.IndividuelleTarifwerteParams", individuelleTarifwerteParams);
            }
        }

        #endregion
    }
}
