using Torderel.Raltevan.SystemComponents.Gene.Interface;
using Torderel.Raltevan.TaxCalculation;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.Extension.Math;
using System.Collections.Generic;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public partial class SteuerberechnungParamsMapper : TesterwMapperBase
    {
        /// <summary>
        /// Maps one year's capital income without tax withholding into a
        /// KapitalertraegeOhneSteuerabzug2009ObParams. All values are read by the given index and
        /// year.
        /// </summary>
        private void MapKapitalertraegeOhneSteuerabzugObParams(int testerwIndexAnrechenbareAuslaendischeSteuer, int testerwIndexKapitalertragInlaendisch, int testerwIndexGewinneAusAktien, int testerwIndexVerlusteOhneAktien, int testerwIndexVerlusteAusAktien, int testerwIndexBestandsgeschuetzteAnteileBeteiligung, int testerwIndexVeraeusserungPersGes, int testerwIndexAktienVeraeusserungPersGes, int testerwIndexAusschuettungAktienfonds, int testerwIndexAusschuettungMischfonds, int testerwIndexAusschuettungImmobilienfonds, int testerwIndexAusschuettungBesondereImmobilienfonds, int testerwIndexAusschuettungSonstigeFonds, int testerwIndexGewinneNachTeilfreistellung, int testerwIndexBestandsgeschuetzteAnteileFonds, int testerwIndexNichtBestandsgeschuetzteAnteile, int yearIndex)
        {
            var anrechenbareAuslaendischeSteuer = TesterwProvider.LONG_DVAR(testerwIndexAnrechenbareAuslaendischeSteuer, yearIndex);
            var kapitalertragInlaendisch = TesterwProvider.LONG_DVAR(testerwIndexKapitalertragInlaendisch, yearIndex);
            var gewinneAusAktien = TesterwProvider.LONG_DVAR(testerwIndexGewinneAusAktien, yearIndex);
            var verlusteOhneAktien = TesterwProvider.LONG_DVAR(testerwIndexVerlusteOhneAktien, yearIndex);
            var verlusteAusAktien = TesterwProvider.LONG_DVAR(testerwIndexVerlusteAusAktien, yearIndex);
            var bestandsgeschuetzteAnteileBeteiligung = TesterwProvider.LONG_DVAR(testerwIndexBestandsgeschuetzteAnteileBeteiligung, yearIndex);
            var veraeusserungPersGes = TesterwProvider.LONG_DVAR(testerwIndexVeraeusserungPersGes, yearIndex);
            var aktienVeraeusserungPersGes = TesterwProvider.LONG_DVAR(testerwIndexAktienVeraeusserungPersGes, yearIndex);
            var ausschuettungAktienfonds = TesterwProvider.LONG_DVAR(testerwIndexAusschuettungAktienfonds, yearIndex);
            var ausschuettungMischfonds = TesterwProvider.LONG_DVAR(testerwIndexAusschuettungMischfonds, yearIndex);
            var ausschuettungImmobilienfonds = TesterwProvider.LONG_DVAR(testerwIndexAusschuettungImmobilienfonds, yearIndex);
            var ausschuettungBesondereImmobilienfonds = TesterwProvider.LONG_DVAR(testerwIndexAusschuettungBesondereImmobilienfonds, yearIndex);
            var ausschuettungSonstigeFonds = TesterwProvider.LONG_DVAR(testerwIndexAusschuettungSonstigeFonds, yearIndex);
            var gewinneNachTeilfreistellung = TesterwProvider.LONG_DVAR(testerwIndexGewinneNachTeilfreistellung, yearIndex);
            var bestandsgeschuetzteAnteileFonds = TesterwProvider.LONG_DVAR(testerwIndexBestandsgeschuetzteAnteileFonds, yearIndex);
            var nichtBestandsgeschuetzteAnteile = TesterwProvider.LONG_DVAR(testerwIndexNichtBestandsgeschuetzteAnteile, yearIndex);

            // A sale of shares through a partnership is counted as a share gain when it is zero or
            // more, and as a share loss when it is negative.
            if (aktienVeraeusserungPersGes.HasValue)
            {
                if (aktienVeraeusserungPersGes >= 0)
                {
                    gewinneAusAktien = CalcFunctions.Add(gewinneAusAktien, aktienVeraeusserungPersGes);
                }
                else
                {
                    // The amount here is negative, so subtracting it adds its size to the share
                    // losses. A value of -500 raises the losses by 500.
                    verlusteAusAktien = CalcFunctions.Subtract(verlusteAusAktien, aktienVeraeusserungPersGes);
                }
            }

            // Folds all domestic items into one balance and takes the share gains out, so that
            // line 73 can add them back. Example: 1000 domestic + 200 partnership sale + 300 share
            // losses + 100 other losses - 400 share gains = 1200. Line 52 then takes off 50 of
            // protected holdings, giving 1150.
            kapitalertragInlaendisch = CalcFunctions.Subtract(CalcFunctions.Add(CalcFunctions.Add(CalcFunctions.Add(kapitalertragInlaendisch, veraeusserungPersGes), verlusteAusAktien), verlusteOhneAktien), gewinneAusAktien);
            // The protected holdings are taken off here because line 151 reports them again inside
            // SonstigeInvestmentfonds.
            kapitalertragInlaendisch = CalcFunctions.Subtract(kapitalertragInlaendisch, bestandsgeschuetzteAnteileBeteiligung);

            KapitalertraegeOhneSteuerabzug2009ObParams kapitalertraegeOhneSteuerabzug2009ObParams = new KapitalertraegeOhneSteuerabzug2009ObParams
            {
                StandardData = StandardParamsObject.Clone(),
                AnrechenbareAuslaendischeSteuer = anrechenbareAuslaendischeSteuer,
                GewinnAusAktienveraeusserung = gewinneAusAktien,
                VerlustAusAktienveraeusserung = verlusteAusAktien,
                VerlustOhneAktienveraeusserung = verlusteOhneAktien
            };

            // This capital income object is always given ObjectId 1, not an id passed in.
            kapitalertraegeOhneSteuerabzug2009ObParams.StandardData.ObjectId = 1;

            // If the balance is null, none of the three fields below is changed. They keep the
            // values set in the initializer.
            if (kapitalertragInlaendisch.HasValue)
            {
                if (kapitalertragInlaendisch >= 0)
                {
                    // The check on line 65 already makes HasValue true here. The null branch of
                    // this conditional never runs.
                    kapitalertraegeOhneSteuerabzug2009ObParams.KapitalertragInlaendisch =
                        kapitalertragInlaendisch.HasValue ? (decimal)kapitalertragInlaendisch.Value :
                        (decimal?)null;

                    // Share gains were taken out of the balance on line 51 and are added back
                    // here. With the numbers above, 1150 + 400 = 1550.
                    kapitalertraegeOhneSteuerabzug2009ObParams.KapitalertragInlaendisch =
                        kapitalertraegeOhneSteuerabzug2009ObParams.KapitalertragInlaendisch.Add(
                        gewinneAusAktien.HasValue ? (decimal)gewinneAusAktien.Value :
                        (decimal?)null);
                }
                else
                {
                    // A negative balance is not passed on as income. Only the share gains stay as
                    // domestic income.
                    kapitalertraegeOhneSteuerabzug2009ObParams.KapitalertragInlaendisch =
                    gewinneAusAktien.HasValue ? (decimal)gewinneAusAktien.Value :
                    (decimal?)null;

                    // The balance is negative here, so subtracting it moves its size into the
                    // other losses. A balance of -300 adds 300 to VerlustOhneAktienveraeusserung.
                    kapitalertraegeOhneSteuerabzug2009ObParams.VerlustOhneAktienveraeusserung =
                        kapitalertraegeOhneSteuerabzug2009ObParams.VerlustOhneAktienveraeusserung.Subtract(
                        kapitalertragInlaendisch.HasValue ? (decimal)kapitalertragInlaendisch.Value :
                        (decimal?)null);
                }
            }

            // Each fund type gets a params object only when its payout is set. Otherwise the
            // property is left unset.
            if (ausschuettungAktienfonds.HasValue)
            {
                kapitalertraegeOhneSteuerabzug2009ObParams.Aktienfonds = new KapitalertraegeInvestmentfondsOhneSteuerabzugParams()
                {
                    Ausschuettung =
                        ausschuettungAktienfonds.HasValue ? (decimal)ausschuettungAktienfonds.Value :
                        (decimal?)null
                };
            }
            if (ausschuettungMischfonds.HasValue)
            {
                kapitalertraegeOhneSteuerabzug2009ObParams.Mischfonds = new KapitalertraegeInvestmentfondsOhneSteuerabzugParams()
                {
                    Ausschuettung =
                        ausschuettungMischfonds.HasValue ? (decimal)ausschuettungMischfonds.Value :
                        (decimal?)null
                };
            }
            if (ausschuettungImmobilienfonds.HasValue)
            {
                kapitalertraegeOhneSteuerabzug2009ObParams.Immobilienfonds = new KapitalertraegeInvestmentfondsOhneSteuerabzugParams()
                {
                    Ausschuettung =
                        ausschuettungImmobilienfonds.HasValue ? (decimal)ausschuettungImmobilienfonds.Value :
                        (decimal?)null
                };
            }
            if (ausschuettungBesondereImmobilienfonds.HasValue)
            {
                kapitalertraegeOhneSteuerabzug2009ObParams.BesonderenImmobilienfonds = new KapitalertraegeInvestmentfondsOhneSteuerabzugParams()
                {
                    Ausschuettung =
                        ausschuettungBesondereImmobilienfonds.HasValue ? (decimal)ausschuettungBesondereImmobilienfonds.Value :
                        (decimal?)null
                };
            }
            // The protected holdings count as a trigger too. Their value only appears in the
            // AltanteilBestandsgeschuetzt fields, not in Ausschuettung.
            if (bestandsgeschuetzteAnteileBeteiligung.HasValue ||
                ausschuettungSonstigeFonds.HasValue ||
                gewinneNachTeilfreistellung.HasValue ||
                bestandsgeschuetzteAnteileFonds.HasValue ||
                nichtBestandsgeschuetzteAnteile.HasValue)
            {
                kapitalertraegeOhneSteuerabzug2009ObParams.SonstigeInvestmentfonds = new KapitalertraegeInvestmentfondsOhneSteuerabzugParams()
                {
                    Ausschuettung =
                        ausschuettungSonstigeFonds.HasValue ? (decimal)ausschuettungSonstigeFonds.Value :
                        (decimal?)null
                };
                // A lifted comparison with null is false, so a null value goes to the else branch
                // and sets Verlust to null. The same applies on lines 151, 163 and 177.
                if (gewinneNachTeilfreistellung >= 0)
                {
                    kapitalertraegeOhneSteuerabzug2009ObParams.SonstigeInvestmentfonds.Gewinn =
                        gewinneNachTeilfreistellung.HasValue ? (decimal)gewinneNachTeilfreistellung.Value :
                        (decimal?)null;
                }
                else
                {
                    // Losses are stored as positive amounts, so the sign is flipped. A value of
                    // -200 becomes a Verlust of 200.
                    kapitalertraegeOhneSteuerabzug2009ObParams.SonstigeInvestmentfonds.Verlust =
                        gewinneNachTeilfreistellung.HasValue ? (decimal)(-gewinneNachTeilfreistellung.Value) :
                        (decimal?)null;
                }
                // Lines 151 and 163 write to the same Gewinn and Verlust fields. Line 151 assigns
                // the value and line 163 adds to it, so this order must stay.
                if (bestandsgeschuetzteAnteileBeteiligung >= 0)
                {
                    kapitalertraegeOhneSteuerabzug2009ObParams.SonstigeInvestmentfonds.AltanteilBestandsgeschuetztGewinn =
                        bestandsgeschuetzteAnteileBeteiligung.HasValue ? (decimal)bestandsgeschuetzteAnteileBeteiligung.Value :
                        (decimal?)null;
                }
                else
                {
                    kapitalertraegeOhneSteuerabzug2009ObParams.SonstigeInvestmentfonds.AltanteilBestandsgeschuetztVerlust =
                        bestandsgeschuetzteAnteileBeteiligung.HasValue ? (decimal)(-bestandsgeschuetzteAnteileBeteiligung.Value) :
                        (decimal?)null;
                }
                // Adds to the protected figure from line 153 instead of replacing it. Example: 100
                // from the holding plus 40 from the fund gives a Gewinn of 140.
                if (bestandsgeschuetzteAnteileFonds >= 0)
                {
                    kapitalertraegeOhneSteuerabzug2009ObParams.SonstigeInvestmentfonds.AltanteilBestandsgeschuetztGewinn =
                        kapitalertraegeOhneSteuerabzug2009ObParams.SonstigeInvestmentfonds.AltanteilBestandsgeschuetztGewinn.Add(
                        bestandsgeschuetzteAnteileFonds.HasValue ? (decimal)bestandsgeschuetzteAnteileFonds.Value :
                        (decimal?)null);
                }
                else
                {
                    // The value is negative here, so subtracting it adds its size to the Verlust
                    // from line 159. Example: 30 + 20 = a Verlust of 50.
                    kapitalertraegeOhneSteuerabzug2009ObParams.SonstigeInvestmentfonds.AltanteilBestandsgeschuetztVerlust =
                        kapitalertraegeOhneSteuerabzug2009ObParams.SonstigeInvestmentfonds.AltanteilBestandsgeschuetztVerlust.Subtract(
                        bestandsgeschuetzteAnteileFonds.HasValue ? (decimal)bestandsgeschuetzteAnteileFonds.Value :
                        (decimal?)null);
                }
                if (nichtBestandsgeschuetzteAnteile >= 0)
                {
                    kapitalertraegeOhneSteuerabzug2009ObParams.SonstigeInvestmentfonds.AltanteilNichtBestandsgeschuetztGewinn =
                        nichtBestandsgeschuetzteAnteile.HasValue ? (decimal)nichtBestandsgeschuetzteAnteile.Value :
                        (decimal?)null;
                }
                else
                {
                    kapitalertraegeOhneSteuerabzug2009ObParams.SonstigeInvestmentfonds.AltanteilNichtBestandsgeschuetztVerlust =
                        nichtBestandsgeschuetzteAnteile.HasValue ? (decimal)(-nichtBestandsgeschuetzteAnteile.Value) :
                        (decimal?)null;
                }
            }

            // Stored under the full type name of the params class. A new empty instance is also
            // passed to the helper.
            MappingHelper.AddParamsObjectToDictionary(SteuerberechnungsParamsDictionary, typeof(KapitalertraegeOhneSteuerabzug2009ObParams).FullName, kapitalertraegeOhneSteuerabzug2009ObParams, new KapitalertraegeOhneSteuerabzug2009ObParams());
        }

        /// <summary>
        /// Builds the childcare cost params for one year. Missing amounts are passed on as null.
        /// </summary>
        private void MapKinderbetreuungskosten2006Params(int yearIndex, int testerwAnteilAnBetreuungskosten, int testerwFamilienart, int testerwKinderZwischenNullUndVierzehn, int testerwKinderZwischenDreiUndSechs, int testerwElternteilIstKrank, int testerwGesamtaufwendungen, int testerwSelbstermittelteBetriebsausgabenWerbungskosten, int testerwSelbstermittelteSonderausgaben, int testerwZuordnungKinderbetreuungskosten)
        {
            var anteilAnBetreuungskosten = (decimal?)TesterwProvider.DOUBLE_DVAR(testerwAnteilAnBetreuungskosten, yearIndex);
            // A missing family type reads as 0 before it is converted.
            short familienart = TesterwProvider.INT_DVAR(testerwFamilienart, yearIndex).GetValueOrDefault();
            short? kinderZwischenNullUndVierzehn = TesterwProvider.INT_DVAR(testerwKinderZwischenNullUndVierzehn, yearIndex);
            short? kinderZwischenDreiUndSechs = TesterwProvider.INT_DVAR(testerwKinderZwischenDreiUndSechs, yearIndex);
            // Only a stored value of exactly 1 means true. Null or any other number gives false.
            bool elternteilIstKrank = TesterwProvider.INT_DVAR(testerwElternteilIstKrank, yearIndex) == 1;
            var gesamtaufwendungen = TesterwProvider.LONG_DVAR(testerwGesamtaufwendungen, yearIndex);
            var selbstermittelteBetriebsausgabenWerbungskosten = TesterwProvider.LONG_DVAR(testerwSelbstermittelteBetriebsausgabenWerbungskosten, yearIndex);
            var selbstermittelteSonderausgaben = TesterwProvider.LONG_DVAR(testerwSelbstermittelteSonderausgaben, yearIndex);
            // A missing assignment reads as 0 before it is converted.
            short zuordnungKinderbetreuungskosten = TesterwProvider.INT_DVAR(testerwZuordnungKinderbetreuungskosten, yearIndex).GetValueOrDefault();

            var convertedFamilienart = ConversionHelper.ConvertFamilienart(familienart);
            var convertedZuordnung = ConversionHelper.ConvertZuordnungKinderbetreuungskosten(zuordnungKinderbetreuungskosten);
            Kinderbetreuungskosten2006Params kb = new Kinderbetreuungskosten2006Params()
            {
                StandardData = StandardParamsObject.Clone(),
                Gesamtaufwendungen = gesamtaufwendungen.HasValue ? (decimal)gesamtaufwendungen.Value : (decimal?)null,
                SelbstermittelteBetriebsausgabenWerbungskosten = selbstermittelteBetriebsausgabenWerbungskosten.HasValue ? (decimal)selbstermittelteBetriebsausgabenWerbungskosten.Value : (decimal?)null,
                SelbstermittelteSonderausgaben = selbstermittelteSonderausgaben.HasValue ? (decimal)selbstermittelteSonderausgaben.Value : (decimal?)null
            };
            // The object is passed to the dictionary helper before the properties below are set.
            // Keep this order in mind if the helper's handling of the object changes.
            MappingHelper.AddParamsObjectToDictionary(SteuerberechnungsParamsDictionary, typeof(Kinderbetreuungskosten2006Params).FullName, kb, new Kinderbetreuungskosten2006Params());
            kb.AnteilAnBetreuungskosten = anteilAnBetreuungskosten;
            // The short counts from INT_DVAR are widened to int, and null is kept as null.
            kb.AnzahlKinderZwischenNullUndVierzehn = kinderZwischenNullUndVierzehn.HasValue ? (int)kinderZwischenNullUndVierzehn.Value : (int?)null;
            kb.AnzahlKinderZwischenDreiUndSechs = kinderZwischenDreiUndSechs.HasValue ? (int)kinderZwischenDreiUndSechs.Value : (int?)null;
            kb.ElternteilIstKrank = elternteilIstKrank;
            kb.Familienart = convertedFamilienart;
            kb.ZuordnungKinderbetreuungskosten = convertedZuordnung;
        }

        /// <summary>
        /// Builds the child params for one child, identified by objectId, for the given year.
        /// </summary>
        private void MapKinderObParams(int objectId, int testerwFbHalbeMonate, int testerwFbVolleMonate, int testerwFbSelbstermittelt, int testerwKgSelbstermittelt, int yearIndex)
        {
            short? selbstermittelteMonateHalberFreibetrag = TesterwProvider.INT_DVAR(testerwFbHalbeMonate, yearIndex);
            short? selbstermittelteMonateVollerFreibetrag = TesterwProvider.INT_DVAR(testerwFbVolleMonate, yearIndex);
            var selbstermittelterKinderfreibetrag = TesterwProvider.LONG_DVAR(testerwFbSelbstermittelt, yearIndex);
            var selbstermitteltesKindergeld = TesterwProvider.LONG_DVAR(testerwKgSelbstermittelt, yearIndex);

            KinderObParams kinderobparams = new KinderObParams()
            {
                StandardData = StandardParamsObject.Clone(),
                SelbstermittelteMonateHalberKinderfreibetrag = selbstermittelteMonateHalberFreibetrag.HasValue ? (int)selbstermittelteMonateHalberFreibetrag.Value : (int?)null,
                SelbstermittelteMonateVollerKinderfreibetrag = selbstermittelteMonateVollerFreibetrag.HasValue ? (int)selbstermittelteMonateVollerFreibetrag.Value : (int?)null,
                SelbstermittelteMonateHalberBetreuungsfreibetrag = selbstermittelteMonateHalberFreibetrag.HasValue ? (int)selbstermittelteMonateHalberFreibetrag.Value : (int?)null,
                SelbstermittelteMonateVollerBetreuungsfreibetrag = selbstermittelteMonateVollerFreibetrag.HasValue ? (int)selbstermittelteMonateVollerFreibetrag.Value : (int?)null,
                SelbstermitteltesKindergeld = selbstermitteltesKindergeld.HasValue ? (decimal)selbstermitteltesKindergeld.Value : (decimal?)null
            };
            // The ObjectId is set on the clone, so each child's object keeps its own id.
            kinderobparams.StandardData.ObjectId = objectId;
            if (selbstermittelterKinderfreibetrag.HasValue)
            {
                kinderobparams.SelbstermittelterKinderfreibetrag = selbstermittelterKinderfreibetrag.HasValue ? (decimal)selbstermittelterKinderfreibetrag.Value : (decimal?)null;
                // When the user gives their own child allowance, the childcare allowance is set to
                // 0. If no value is given, both stay unset.
                kinderobparams.SelbstermittelterBetreuungsfreibetrag = 0M;
            }
            MappingHelper.AddParamsObjectToDictionary(SteuerberechnungsParamsDictionary, typeof(KinderObParams).FullName, kinderobparams, new KinderObParams());
        }
    }
}
