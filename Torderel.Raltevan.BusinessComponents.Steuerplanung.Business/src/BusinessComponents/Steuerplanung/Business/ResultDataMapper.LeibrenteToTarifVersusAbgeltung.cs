using System.Collections.Generic;
using System.Linq;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.LegacyInterfaces.Gene;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Handles results of calculation requests with the tax calculation 
    /// and pass them to the "testerw".
    /// </summary>
    public partial class ResultDataMapper : TesterwMapperBase
    {
        #region IResultDataMapper Members

        #region LeibrenteBasisversorgung

        /// <summary>
        /// Writes one pension result for one year into the legacy result fields and then sets the
        /// pension's lock flag in the legacy application. The numbers passed to the MapToTesterw
        /// helpers are the target field numbers.
        /// </summary>
        public void MapLeibrenteBasisversorgungOb(IResultData resultData, int yearIndex)
        {
            var leibrenteBasisversorgungObResultData = resultData as LeibrenteBasisversorgungObResultData;

            // Any other result type is ignored without error, so a wrongly routed result leaves
            // the fields of this year unchanged.
            if (leibrenteBasisversorgungObResultData == null)
            {
                return;
            }

            //ErtragsanteilBemessungsgrundlagen
            if (leibrenteBasisversorgungObResultData.ErtragsanteilBemessungsgrundlagen != null)
            {
                // Each sub-result is checked for null before use, so the fields of an absent part
                // keep whatever they held before.
                MapToTesterwDouble(leibrenteBasisversorgungObResultData.ErtragsanteilBemessungsgrundlagen.ProzentfussOeffnungsklausel, 33, yearIndex);
                MapToTesterwDouble(leibrenteBasisversorgungObResultData.ErtragsanteilBemessungsgrundlagen.ProzentfussErtragsanteil, 34, yearIndex);
            }

            //BesteuerungsanteilBemessungsgrundlagen
            if (leibrenteBasisversorgungObResultData.BesteuerungsanteilBemessungsgrundlagen != null)
            {
                MapToTesterwDouble(leibrenteBasisversorgungObResultData.BesteuerungsanteilBemessungsgrundlagen.ProzentfussBesteuerungsanteil, 30, yearIndex);
            }

            //LaufendeZahlung
            if (leibrenteBasisversorgungObResultData.LaufendeZahlung != null)
            {
                //Ertragsanteil
                if (leibrenteBasisversorgungObResultData.LaufendeZahlung.Ertragsanteil != null)
                {
                    MapToTesterwDouble(leibrenteBasisversorgungObResultData.LaufendeZahlung.Ertragsanteil.Bemessungsgrundlage, 32, yearIndex);
                    MapToTesterwDouble(leibrenteBasisversorgungObResultData.LaufendeZahlung.Ertragsanteil.SteuerpflichtigeEinnahmen, 35, yearIndex);
                }

                //Besteuerungsanteil
                if (leibrenteBasisversorgungObResultData.LaufendeZahlung.Besteuerungsanteil != null)
                {
                    MapToTesterwDouble(leibrenteBasisversorgungObResultData.LaufendeZahlung.Besteuerungsanteil.AnpassungsbetragBesteuerungsanteil, 26, yearIndex);
                    MapToTesterwDouble(leibrenteBasisversorgungObResultData.LaufendeZahlung.Besteuerungsanteil.Bemessungsgrundlage, 27, yearIndex);
                    MapToTesterwDouble(leibrenteBasisversorgungObResultData.LaufendeZahlung.Besteuerungsanteil.SteuerpflichtigeEinnahmen, 29, yearIndex);
                }

                //LaufendeZahlung
                MapToTesterwDouble(leibrenteBasisversorgungObResultData.LaufendeZahlung.SteuerfreierTeilDerRenteneinnahmen, 28, yearIndex);
                // These two totals are written whenever LaufendeZahlung exists, even if both of
                // its sub-parts are null.
                MapToTesterwDouble(leibrenteBasisversorgungObResultData.LaufendeZahlung.SteuerpflichtigerTeilDerRenteneinnahmen, 31, yearIndex);
            }

            //Einmalzahlung
            var resultDataEinmlzahlung = leibrenteBasisversorgungObResultData.Einmalzahlung;
            // The same helper maps both kinds of lump-sum payment; only the four target field
            // numbers differ.
            MapLeibrenteBasisversorgungEinmalzahlung(resultDataEinmlzahlung, yearIndex, 41, 42, 46, 47);

            //Einmalzahlung ermäßigt besteuert
            var resultDataEinmlzahlungErmaessigt = leibrenteBasisversorgungObResultData.EinmalzahlungErmaessigtBesteuert;
            MapLeibrenteBasisversorgungEinmalzahlung(resultDataEinmlzahlungErmaessigt, yearIndex, 40, 44, 45, 48);

            //Vorsorgepauschale
            MapToTesterwDouble(leibrenteBasisversorgungObResultData.SteuerpflichtigeRenteneinnahmen, 37, yearIndex);

            //Mapping 
            var testerwFloats = GetLeibrenteBasisversorgungErfassung(yearIndex, leibrenteBasisversorgungObResultData.StandardData);

            // 2, da der Wert zwischen 1 und 2 liegt
            var aufteilung = (short)2;
            // The split indicator is 1 when the first captured value is present and 2 otherwise,
            // so the indicator is never left empty.
            if (testerwFloats[0].HasValue)
            {
                // 1, da der Wert zwischen 1 und 2 liegt
                aufteilung = 1;
            }
            // This short value is written after the double mapping of the same field number above.
            MapToTesterwShort(aufteilung, 32, yearIndex);
            // These values come from the capture data of this pension (via StandardData), not from
            // the calculation result.
            MapToTesterwDouble(testerwFloats[1], 38, yearIndex);
            MapToTesterwDouble(testerwFloats[2], 39, yearIndex);

            //setze Sperrkennzeichen
            if (RaltevanLegacyAnwendung == null)
            {
                // Without a legacy application the result fields above are still written; only the
                // lock flag is skipped.
                return;
            }

            // Called with the year index before the lock action, on every path that reaches the
            // action.
            TesterwProvider.INT_DVAR(12, 0, (short)yearIndex);
            // Only the taxpayer and the spouse get a lock action; any other person value sets no
            // lock. A missing ObjectId is passed as 0.
            switch (leibrenteBasisversorgungObResultData.StandardData.TaxPerson)
            {
                case Person.Steuerpflichtiger:
                    RaltevanLegacyAnwendung.ANW_aktion(70006, leibrenteBasisversorgungObResultData.StandardData.ObjectId.GetValueOrDefault(), null);
                    break;
                case Person.Ehegatte:
                    RaltevanLegacyAnwendung.ANW_aktion(70007, leibrenteBasisversorgungObResultData.StandardData.ObjectId.GetValueOrDefault(), null);
                    break;
            }
        }

        /// <summary>
        /// The spouse variant uses the same field numbers; which lock action runs depends on
        /// StandardData.TaxPerson, not on which method was called.
        /// </summary>
        public void MapLeibrenteBasisversorgungObEhegatte(IResultData resultData, int yearIndex)
        {
            MapLeibrenteBasisversorgungOb(resultData, yearIndex);
        }

        #endregion

        #region LeibrenteSonstige

        /// <summary>
        /// Same pattern as MapLeibrenteBasisversorgungOb, with its own field numbers and lock
        /// action numbers.
        /// </summary>
        public void MapLeibrenteSonstigeOb(IResultData resultData, int yearIndex)
        {
            var leibrenteSonstigeObResultData = resultData as LeibrenteSonstigeObResultData;

            // Results of any other type are ignored.
            if (leibrenteSonstigeObResultData == null)
            {
                return;
            }

            if (leibrenteSonstigeObResultData.ErtragsanteilBemessungsgrundlagen != null)
            {
                MapToTesterwDouble(leibrenteSonstigeObResultData.ErtragsanteilBemessungsgrundlagen.ProzentfussErtragsanteil, 49, yearIndex);
            }

            MapToTesterwDouble(leibrenteSonstigeObResultData.Ertragsanteil, 50, yearIndex);

            //setze Sperrkennzeichen
            if (RaltevanLegacyAnwendung == null)
            {
                // Without a legacy application only the lock flag is skipped; the values above are
                // already written.
                return;
            }

            TesterwProvider.INT_DVAR(12, 0, (short)yearIndex);
            // Persons other than taxpayer and spouse set no lock. A missing ObjectId is passed as
            // 0.
            switch (leibrenteSonstigeObResultData.StandardData.TaxPerson)
            {
                case Person.Steuerpflichtiger:
                    RaltevanLegacyAnwendung.ANW_aktion(70008, leibrenteSonstigeObResultData.StandardData.ObjectId.GetValueOrDefault(), null);
                    break;
                case Person.Ehegatte:
                    RaltevanLegacyAnwendung.ANW_aktion(70009, leibrenteSonstigeObResultData.StandardData.ObjectId.GetValueOrDefault(), null);
                    break;
            }
        }

        /// <summary>
        /// The person for the lock action is taken from StandardData.TaxPerson.
        /// </summary>
        public void MapLeibrenteSonstigeObEhegatte(IResultData resultData, int yearIndex)
        {
            MapLeibrenteSonstigeOb(resultData, yearIndex);
        }

        #endregion

        #region Leistungen

        /// <summary>
        /// The field numbers must stay in the parameter order of the shared helper; swapping two of
        /// them writes values into the wrong fields without any error.
        /// </summary>
        public void MapLeistungen(IResultData resultData, int yearIndex)
        {
            MapLeistungen(528, //1. LeistungenLeistungen
                1938, //2. LeistungenVorabPruefungserfordernisLeistungen
                1310, //3. LeistungenAnteil
                1306, //4. LeistungenEur
                1304, //5. LeistungenProz
                532, //6. LeistungenAnteilSteuersatz
                resultData, yearIndex);
        }

        public void MapLeistungenEhegatte(IResultData resultData, int yearIndex)
        {
            MapLeistungen(846, //1. LeistungenLeistungenEhegatte
                1311, //2. LeistungenVorabPruefungserfordernisLeistungenEhegatte
                1937, //3. LeistungenAnteilEhegatte
                1933, //4. LeistungenEurEhegatte
                1932, //5. LeistungenProzEhegatte
                853, //6. LeistungenAnteilSteuersatzEhegatte
                resultData, yearIndex);
        }

        #endregion

        #region Lohnsteuer

        public void MapLohnsteuerOb(IResultData resultData, int yearIndex)
        {
            var lohnsteuerObResultData = resultData as LohnsteuerObResultData;

            if (lohnsteuerObResultData != null)
            {
                // Only the result with ObjectId 1 is mapped. A null ObjectId compares unequal to
                // 1, so such a result writes nothing.
                if (lohnsteuerObResultData.StandardData.ObjectId == 1)
                {
                    MapToTesterwFloat(lohnsteuerObResultData.VerwendeterFaktor, 61, yearIndex);
                }
            }
        }

        public void MapLohnsteuerObEhegatte(IResultData resultData, int yearIndex)
        {
            var lohnsteuerObResultData = resultData as LohnsteuerObResultData;

            if (lohnsteuerObResultData != null)
            {
                // Same rule as for the taxpayer: only ObjectId 1 is mapped, and to the same field
                // number.
                if (lohnsteuerObResultData.StandardData.ObjectId == 1)
                {
                    MapToTesterwFloat(lohnsteuerObResultData.VerwendeterFaktor, 61, yearIndex);
                }
            }
        }

        #endregion

        #region NachzahlungErstattung

        public void MapNachzahlungErstattung(IResultData resultData, int yearIndex)
        {
            // Bundles the target field numbers for the shared mapping. Each property must name the
            // field of the matching amount; the taxpayer and spouse sets differ only in these
            // numbers.
            var mapNachzahlungErstattungResultDataParams = new MapNachzahlungErstattungResultDataParams
            {
                ResultData = resultData,
                YearIndex = yearIndex,
                TesterwFestzusetzendeEinkommensteuer = 1536,
                TesterwFestzusetzenderSolidaritaetszuschlag = 1573,
                TesterwFestzusetzendeKirchensteuer = 1564,
                TesterwEinkommensteuerZahlungssaldo = 1604,
                TesterwSolidaritaetszuschlagZahlungssaldo = 1619,
                TesterwKirchensteuerZahlungssaldo = 1611,
                TesterwGesamtZahlungssaldo = 1620,
                TesterwEinkommensteuerNachzahlung = 1606,
                TesterwSolidaritaetszuschlagNachzahlung = 1630,
                TesterwKirchensteuerNachzahlung = 1613,
                TesterwGesamtNachzahlung = 1631,
                TesterwEinkommensteuerErstattung = 1605,
                TesterwSolidaritaetszuschlagErstattung = 1625,
                TesterwKirchensteuerErstattung = 1612,
                TesterwGesamtErstattung = 1626,
                TesterwEinkommensteuerVierteljaehrlicheVorauszahlungen = 1591,
                TesterwSolidaritaetszuschlagVierteljaehrlicheVorauszahlungen = 1586,
                TesterwKirchensteuerVierteljaehrlicheVorauszahlungen = 1600,
                TesterwEinkommensteuerAbgeltungKapitalertragsteuern = 1242,
                TesterwSolidaritaetszuschlagAbgeltungKapitalertragsteuern = 1243,
                TesterwKirchensteuerAbgeltungKapitalertragsteuern = 1244,
                TesterwEinkommensteuerNachzahlungVerlustruecktrag = 1607,
                TesterwSolidaritaetszuschlagNachzahlungVerlustruecktrag = 1624,
                TesterwKirchensteuerNachzahlungVerlustruecktrag = 1616,
                TesterwGesamtNachzahlungVerlustruecktrag = 1621,
                TesterwEinkommensteuerErstattungVerlustruecktrag = 1608,
                TesterwSolidaritaetszuschlagErstattungVerlustruecktrag = 1623,
                TesterwKirchensteuerErstattungVerlustruecktrag = 1617,
                TesterwGesamtErstattungVerlustruecktrag = 1622,
                TesterwGesamtsteuerbelastungVerlustruecktrag = 1529,
                TesterwFestzusetzendeEinkommensteuerVerlustruecktrag = 1549,
                TesterwFestzusetzenderSolidaritaetszuschlagVerlustruecktrag = 1574,
                TesterwFestzusetzendeKirchensteuerVerlustruecktrag = 1565,
                TesterwEinkommensteuerTarifKapitalertragsteuern = 1589,
                TesterwSolidaritaetszuschlagTarifKapitalertragsteuern = 1588,
                TesterwKirchensteuerTarifKapitalertragsteuern = 1252,
                TesterwEinkommensteuerLohnsteuern = 1592,
                TesterwSolidaritaetszuschlagLohnsteuern = 1587,
                TesterwKirchensteuerLohnsteuern = 1590
            };
            MapNachzahlungErstattung(mapNachzahlungErstattungResultDataParams);
        }

        /// <summary>
        /// Spouse variant; only the field numbers differ from the taxpayer mapping.
        /// </summary>
        public void MapNachzahlungErstattungEhegatte(IResultData resultData, int yearIndex)
        {
            var mapNachzahlungErstattungResultDataParams = new MapNachzahlungErstattungResultDataParams
            {
                ResultData = resultData,
                YearIndex = yearIndex,
                TesterwFestzusetzendeEinkommensteuer = 2141,
                TesterwFestzusetzenderSolidaritaetszuschlag = 2168,
                TesterwFestzusetzendeKirchensteuer = 2160,
                TesterwEinkommensteuerZahlungssaldo = 2190,
                TesterwSolidaritaetszuschlagZahlungssaldo = 2204,
                TesterwKirchensteuerZahlungssaldo = 2196,
                TesterwGesamtZahlungssaldo = 2205,
                TesterwEinkommensteuerNachzahlung = 2192,
                TesterwSolidaritaetszuschlagNachzahlung = 2215,
                TesterwKirchensteuerNachzahlung = 2198,
                TesterwGesamtNachzahlung = 2216,
                TesterwEinkommensteuerErstattung = 2191,
                TesterwSolidaritaetszuschlagErstattung = 2210,
                TesterwKirchensteuerErstattung = 2197,
                TesterwGesamtErstattung = 2211,
                TesterwEinkommensteuerVierteljaehrlicheVorauszahlungen = 2177,
                TesterwSolidaritaetszuschlagVierteljaehrlicheVorauszahlungen = 2172,
                TesterwKirchensteuerVierteljaehrlicheVorauszahlungen = 2186,
                TesterwEinkommensteuerAbgeltungKapitalertragsteuern = 1896,
                TesterwSolidaritaetszuschlagAbgeltungKapitalertragsteuern = 1897,
                TesterwKirchensteuerAbgeltungKapitalertragsteuern = 1898,
                TesterwEinkommensteuerNachzahlungVerlustruecktrag = 2193,
                TesterwSolidaritaetszuschlagNachzahlungVerlustruecktrag = 2209,
                TesterwKirchensteuerNachzahlungVerlustruecktrag = 2201,
                TesterwGesamtNachzahlungVerlustruecktrag = 2206,
                TesterwEinkommensteuerErstattungVerlustruecktrag = 2194,
                TesterwSolidaritaetszuschlagErstattungVerlustruecktrag = 2208,
                TesterwKirchensteuerErstattungVerlustruecktrag = 2202,
                TesterwGesamtErstattungVerlustruecktrag = 2207,
                TesterwGesamtsteuerbelastungVerlustruecktrag = 2139,
                TesterwFestzusetzendeEinkommensteuerVerlustruecktrag = 2154,
                TesterwFestzusetzenderSolidaritaetszuschlagVerlustruecktrag = 2169,
                TesterwFestzusetzendeKirchensteuerVerlustruecktrag = 2161,
                TesterwEinkommensteuerTarifKapitalertragsteuern = 2175,
                TesterwSolidaritaetszuschlagTarifKapitalertragsteuern = 2174,
                TesterwKirchensteuerTarifKapitalertragsteuern = 1906,
                TesterwEinkommensteuerLohnsteuern = 2178,
                TesterwSolidaritaetszuschlagLohnsteuern = 2173,
                TesterwKirchensteuerLohnsteuern = 2176
            };
            MapNachzahlungErstattung(mapNachzahlungErstattungResultDataParams);
        }

        #endregion

        #region NichtselbstaendigeArbeitEinnahmenWerbungskosten

        public void MapNichtselbstaendigeArbeitEinnahmenWerbungskosten(IResultData resultData, int yearIndex)
        {
            // Taxpayer field numbers for wages, taxable employer refunds and deductible travel
            // costs.
            var mapNichtselbstaendigeArbeitEinnWkResultDataParams = new MapNichtselbstaendigeArbeitEinnWkResultDataParams
            {
                ResultData = resultData,
                YearIndex = yearIndex,
                TesterwLohn = 1183,
                TesterwSteuerpflichtigeArbeitgebererstattung = 1182,
                TesterwAnsetzbareFahrtaufwendungen = 1188
            };
            MapNichtselbstaendigeArbeitEinnahmenWerbungskosten(mapNichtselbstaendigeArbeitEinnWkResultDataParams);
        }

        public void MapNichtselbstaendigeArbeitEinnahmenWerbungskostenEhegatte(IResultData resultData, int yearIndex)
        {
            // Spouse field numbers for the same three values.
            var mapNichtselbstaendigeArbeitEinnWkResultDataParams = new MapNichtselbstaendigeArbeitEinnWkResultDataParams
            {
                ResultData = resultData,
                YearIndex = yearIndex,
                TesterwLohn = 1191,
                TesterwSteuerpflichtigeArbeitgebererstattung = 1190,
                TesterwAnsetzbareFahrtaufwendungen = 1194
            };
            MapNichtselbstaendigeArbeitEinnahmenWerbungskosten(mapNichtselbstaendigeArbeitEinnWkResultDataParams);
        }

        #endregion
        
        #region NichtselbstaendigeArbeit

        public void MapNichtselbstaendigeArbeit(IResultData resultData, int yearIndex)
        {
            // Includes the separate fields for income and income-related expenses under 34 Abs. 1.
            var mapNichtselbstaendigeArbeitResultDataParams = new MapNichtselbstaendigeArbeitResultDataParams
            {
                ResultData = resultData,
                YearIndex = yearIndex,
                TesterwEinkuenfte = 1198,
                TesterwAngesetzteWerbungskostenOhneVersorgungsbezuege = 1187,
                TesterwAngesetzteWerbungskostenAusVersorgungsbezuegen = 1186,
                TesterwEinkuenfteNichtselbstaendigeArbeit34Abs1 = 1332,
                TesterwWerbungskostenVersorgungsfreibetrag34Abs1 = 1336
            };
            MapNichtselbstaendigeArbeit(mapNichtselbstaendigeArbeitResultDataParams);
        }

        public void MapNichtselbstaendigeArbeitEhegatte(IResultData resultData, int yearIndex)
        {
            var mapNichtselbstaendigeArbeitResultDataParams = new MapNichtselbstaendigeArbeitResultDataParams
            {
                ResultData = resultData,
                YearIndex = yearIndex,
                TesterwEinkuenfte = 1199,
                TesterwAngesetzteWerbungskostenOhneVersorgungsbezuege = 1193,
                TesterwAngesetzteWerbungskostenAusVersorgungsbezuegen = 1855,
                TesterwEinkuenfteNichtselbstaendigeArbeit34Abs1 = 1959,
                TesterwWerbungskostenVersorgungsfreibetrag34Abs1 = 1963
            };
            MapNichtselbstaendigeArbeit(mapNichtselbstaendigeArbeitResultDataParams);
        }

        #endregion

        #region PrivateVeraeusserungsgeschaefte

        public void MapPrivateVeraeusserungsgeschaefte(IResultData resultData, int yearIndex)
        {
            // Arguments are positional; the numbered comments give the order the helper expects.
            MapPrivateVeraeusserungsgeschaefte(521, //1. PrivestevstDsbstA
                1936, //2. PrivestevstDsbstVorabPruefungserfordernisSonstige
                1308, //3. PrivestevstDsbstEur
                1307, //4. PrivestevstDsbstProz
                526, //5. PrivestevstDsbstGrundstueckeVerlust
                1300, //6. PrivestevstDsbstGoldmuenzenVerlust
                1303, //7. PrivestevstDsbstAbVerkZeitraeumen
                525, //8. PrivestevstDsbstKeinHinzurechnungBeteiligungenManko
                resultData, yearIndex);
        }

        public void MapPrivateVeraeusserungsgeschaefteEhegatte(IResultData resultData, int yearIndex)
        {
            MapPrivateVeraeusserungsgeschaefte(845, //1. PrivestevstDsbstAEhegatte
                1309, //2. PrivestevstDsbstVorabPruefungserfordernisSonstigeEhegatte
                1935, //3. PrivestevstDsbstEurEhegatte
                1934, //4. PrivestevstDsbstProzEhegatte
                843, //5. PrivestevstDsbstGrundstueckeVerlustEhegatte
                1928, //6. PrivestevstDsbstGoldmuenzenVerlustEhegatte
                1931, //7. PrivestevstDsbstAbVerkZeitraeumenEhegatte
                844, //8. PrivestevstDsbstKeinHinzurechnungBeteiligungenMankoEhegatte
                resultData, yearIndex);
        }

        #endregion

        #region Riester

        public void MapRiester(IResultData resultData, int yearIndex)
        {
            // Twenty-one positional field numbers; the numbered comments must stay in step with
            // the helper's parameter order.
            MapRiester(1447, //1. RiesterAntragszulageKz
                1440, //2. RiesterKi50
                1449, //3. RiesterKinderzulageKz
                1450, //4. RiesterLeistungJanuar
                1451, //5. RiesterLeistungFebruar
                1452, //6. RiesterLeistungMaerz
                2050, //7. RiesterMindestbetragProzentKz
                2048, //8. RiesterMindestbetragProzentVorabPruef
                1441, //9. RiesterAusgabenEurowert
                1438, //10. RiesterPersonenkreis6EStG
                1439, //11. RiesterPflichtbeitr
                1448, //12. RiesterAntragszulage
                83, //13. AltZul
                1446, //14. RiesterGesundheitsrisiko
                2051, //15. RiesterAdrEink
                635, //16. RiesterKinderzulage
                1453, //17. RiesterAnzahlBerechtigt
                1429, //18. RiesterVorverlegung
                1445, //19. RiesterWohnungsbauPraemie
                1444, //20. RiesterEarlyRetirement
                1431, //21. RiesterZulageAntragKz
                resultData, yearIndex);
        }

        public void MapRiesterEhegatte(IResultData resultData, int yearIndex)
        {
            MapRiester(2061, //1. RiesterAntragszulageKzEhegatte
                2054, //2. RiesterKi50Ehegatte
                2063, //3. RiesterKinderzulageKzEhegatte
                2064, //4. RiesterLeistungJanuarEhegatte
                2065, //5. RiesterLeistungFebruarEhegatte
                2066, //6. RiesterLeistungMaerzEhegatte
                1436, //7. RiesterMindestbetragProzentZusatzTabelleKzEhegatte
                1434, //8. RiesterMindestbetragProzentZusatzTabelleVorabPruef
                2055, //9. RiesterAusgabenEurowertEhegatte
                2052, //10. RiesterPersonenkreis6EStGEhegatte
                2053, //11. RiesterPflichtbeitrEhegatte
                2062, //12. RiesterAntragszulageEhegatte
                137, //13. AltZulEhegatte
                2060, //14. RiesterGesundheitsrisikoEhegatte
                1437, //15. RiesterAdrEinkEhegatte
                213, //16. RiesterKinderzulageEhegatte
                2067, //17. RiesterAnzahlBerechtigtEhegatte
                2043, //18. RiesterVorverlegungEhegatte
                2059, //19. RiesterWohnungsbauPraemieEhegatte
                2058, //20. RiesterEarlyRetirementEhegatte
                2045, //21. RiesterZulageAntragKzEhegatte
                resultData, yearIndex);
        }

        #endregion

        #region RiesterSonderausgabenabzugVsZ

        public void MapRiesterSonderausgabenabzugVsZulage(IResultData resultData, int yearIndex)
        {
            // Nine positional field numbers in the helper's parameter order.
            MapRiesterSonderausgabenabzugVsZulage(1473, //1. RiesterSonderausgabenabzugVsZulageTatsaechlich
                1472, //2. RiesterSonderausgabenabzugVsZulageHoechstbetrag
                1433, //3. RiesterSonderausgabenabzugVsZulageBeginnProzent
                1471, //4. RiesterSonderausgabenabzugVsZulageTatsVsMakler
                1470, //5. RiesterSonderausgabenabzugVsZulageTatsVsKap
                1469, //6. RiesterSonderausgabenabzugVsZulageTatsVersProduktinformationsstelle
                1432, //7. RiesterSonderausgabenabzugVsZulageNeueWohnung
                1443, //8. RiesterSonderausgabenabzugVsZulageAltZulageSaldo
                1430, //9. RiesterSonderausgabenabzugVsZulagePraemiensatz
                resultData, yearIndex);
        }

        public void MapRiesterSonderausgabenabzugVsZulageEhegatte(IResultData resultData, int yearIndex)
        {
            // Positions 8 and 9 use the same field numbers as the taxpayer mapping.
            MapRiesterSonderausgabenabzugVsZulage(2085, //1. RiesterSonderausgabenabzugVsZulageTatsaechlichEhegatte
                2084, //2. RiesterSonderausgabenabzugVsZulageHoechstbetragEhegatte
                2047, //3. RiesterSonderausgabenabzugVsZulageBeginnProzentEhegatte
                2083, //4. RiesterSonderausgabenabzugVsZulageTatsVsMaklerEhegatte
                2082, //5. RiesterSonderausgabenabzugVsZulageTatsVsKapEhegatte
                2081, //6. RiesterSonderausgabenabzugVsZulageTatsVersProduktinformationsstelleEhegatte
                2046, //7. RiesterSonderausgabenabzugVsZulageNeueWohnungEhegatte
                1443, //8. RiesterSonderausgabenabzugVsZulageAltZulageSaldo
                1430, //9. RiesterSonderausgabenabzugVsZulagePraemiensatz
                resultData, yearIndex);
        }

        #endregion

        #region SelbstaendigeArbeit

        public void MapSelbstaendigeArbeit(IResultData resultData, int yearIndex)
        {
            // Only the target field number differs between taxpayer and spouse.
            MapSelbstaendigeArbeit(1811, resultData, yearIndex);
        }

        public void MapSelbstaendigeArbeitEhegatte(IResultData resultData, int yearIndex)
        {
            MapSelbstaendigeArbeit(1815, resultData, yearIndex);
        }

        #endregion
        
        #region Solidaritaetszuschlag

        public void MapSolidaritaetszuschlag(IResultData resultData, int yearIndex)
        {
            //SolidaritaetszuschlagResultData
            var objSolidaritaetszuschlagResultData = resultData as SolidaritaetszuschlagResultData;
            if (objSolidaritaetszuschlagResultData != null)
            {
                // Base and surcharge are written as whole numbers through the Int32 mapping.
                MapToTesterwInt32(objSolidaritaetszuschlagResultData.Bemessungsgrundlage, 1571, yearIndex);
                MapToTesterwInt32(objSolidaritaetszuschlagResultData.Solz, 1568, yearIndex);

                // The 32d Abs. 1 surcharge is written only when year variable 240 of this year is
                // not 1. For joint assessment, taxpayer and spouse shares go into two separate
                // fields; otherwise the single amount goes into the taxpayer field.
                if (TesterwProvider.INT_DVAR(240, yearIndex) != 1)
                {
                    //Wenn TesterwProvider.INT_DVAR(240) != 1
                    if (objSolidaritaetszuschlagResultData.Veranlagungsform == Torderel.Raltevan.TaxCalculation.Veranlagungsform.Zusammen)
                    {
                        MapToTesterwInt32(objSolidaritaetszuschlagResultData.Solz32dAbs1Steuerpflichtiger, 1253, yearIndex);
                        MapToTesterwInt32(objSolidaritaetszuschlagResultData.Solz32dAbs1Ehegatte, 1907, yearIndex);
                    }
                    else
                    {
                        MapToTesterwInt32(objSolidaritaetszuschlagResultData.Solz32dAbs1, 1253, yearIndex);
                    }
                }

                //Tariflicher Steuersatz
                //(vergleiche Arbeitsgruppe Tarif in der Mail vom 23.09.2010)
                MapToTesterwFloat(objSolidaritaetszuschlagResultData.TariflicherSteuersatz, 127, yearIndex);
            }
        }

        /// <summary>
        /// Spouse variant: it checks variable 270 instead of 240 and writes no tariff rate.
        /// </summary>
        public void MapSolidaritaetszuschlagEhegatte(IResultData resultData, int yearIndex)
        {
            var objSolidaritaetszuschlagResultData = resultData as SolidaritaetszuschlagResultData;
            if (objSolidaritaetszuschlagResultData != null)
            {
                MapToTesterwInt32(objSolidaritaetszuschlagResultData.Bemessungsgrundlage, 2166, yearIndex);
                MapToTesterwInt32(objSolidaritaetszuschlagResultData.Solz, 2164, yearIndex);

                //Wenn TesterwProvider.INT_DVAR(270) != 1
                if (TesterwProvider.INT_DVAR(270, yearIndex) != 1)
                {
                    // Written only when year variable 270 of this year is not 1.
                    MapToTesterwInt32(objSolidaritaetszuschlagResultData.Solz32dAbs1, 1907, yearIndex);
                }
            }
        }

        #endregion

        #region Sonderausgaben
        
        public void MapSonderausgaben(IResultData resultData, int yearIndex)
        {
            // Two positional field numbers for the flat deduction and its information field.
            MapSonderausgaben(1420, //1. SosAbzFlat
                1355, //2. SosAbzInfoFlat
                resultData, yearIndex);
        }

        public void MapSonderausgabenEhegatte(IResultData resultData, int yearIndex)
        {
            MapSonderausgaben(2036, //1. SosAbzFlatEhe
                1970, //2. SosAbzInfoFlatEhe
                resultData, yearIndex);
        }

        #endregion

        #region SonstigeEinkuenfte

        public void MapSonstigeEinkuenfte(IResultData resultData, int yearIndex)
        {
            // Six positional field numbers in the helper's parameter order.
            MapSonstigeEinkuenfte(1298, //1. SonseinkProzent
                1295, //2. SonseinkEingeschraenkt
                1302, //3. SonseinkEur
                1337, //4. SonseinkLeistungenSoFern
                1338, //5. SonseinkPruefungKonkret
                1339, //6. SonseinkPruefungErweitert
                resultData, yearIndex);
        }

        public void MapSonstigeEinkuenfteEhegatte(IResultData resultData, int yearIndex)
        {
            MapSonstigeEinkuenfte(1305, //1. SonseinkProzentEhegatte
                1297, //2. SonseinkEingeschraenktEhegatte
                1930, //3. SonseinkEurEhegatte
                1964, //4. SonseinkLeistungenSoFernEhegatte
                1965, //5. SonseinkPruefungKonkretEhegatte
                1966, //6. SonseinkPruefungErweitertEhegatte
                resultData, yearIndex);
        }

        #endregion

        #region Spenden2008

        public void MapSpenden2008(IResultData resultData, int yearIndex)
        {
            // Five positional field numbers in the helper's parameter order.
            MapSpenden2008(1426, //1. Sonds08Stpfl1
                1427, //2. Sonds08Stpfl2
                1457, //3. Sonds08Verlustvortrag
                1435, //4. Sonds08AbzugFest
                1458, //5. Sonds08Verlustabzug
                resultData, yearIndex);
        }

        public void MapSpenden2008Ehegatte(IResultData resultData, int yearIndex)
        {
            MapSpenden2008(2041, //1. Sonds08StplfEhegatte1
                2042, //2. Sonds08StplfEhegatte2
                2071, //3. Sonds08VerlustvortragEhegatte
                2049, //4. Sonds08AbzugFestEhegatte
                2072, //5. Sonds08VerlustabzugEhegatte
                resultData, yearIndex);
        }

        #endregion

        #region SteuerermaessigungGewerbebetrieb

        public void MapSteuerermaessigungGewerbebetrieb(IResultData resultData, int yearIndex)
        {
            var steuerermaessigungGewerbebetriebResultData = resultData as SteuerermaessigungGewerbebetriebResultData;

            // Results of any other type are ignored.
            if (steuerermaessigungGewerbebetriebResultData == null)
            {
                return;
            }

            var alleSteuerermaessigungGewerbebetriebeStpfl = new List<SteuerermaessigungGewerbebetriebObResultData>();
            // Only the business results of the taxpayer are passed on. If there are none, an empty
            // list is passed and the overall result is still mapped.
            alleSteuerermaessigungGewerbebetriebeStpfl.AddRange(steuerermaessigungGewerbebetriebResultData.SteuerermaessigungGewerbebetriebObResults.Where(betriebObResult => betriebObResult.StandardData.TaxPerson == Person.Steuerpflichtiger));

            // Eighteen positional field numbers; the full result and the filtered list are both
            // given to the helper.
            MapSteuerermaessigungGewerbebetrieb(129, //1. SteuerermAllgDsteuersatz
                1819, //2. SteuerermAllgDsteuersatzesol
                1482, //3. SteuerermAllgDsteuersatzkist
                1816, //4. SteuerermAllgFestzusmess
                1818, //5. SteuerermAnrechng32dAbs1
                138, //6. SteuerermGesestbetrag
                1823, //7. SteuerermGesestbetrAbzug
                1824, //8. SteuerermVerfgest
                1825, //9. SteuerermMaxAnrech
                1826, //10. SteuerermNichtsank
                1827, //11. SteuerermVerlaufsk
                1828, //12. SteuerermAnrechk
                1829, //13. SteuerermGeswstsum
                1830, //14. SteuerermGeswstanrech
                1831, //15. SteuerermGeswstkorr
                1832, //16. SteuerermGeswstaenderung
                1833, //17. SteuerermSchaednichtaufgsum
                1834, //18. SteuerermSchaednichtaufgkor
                steuerermaessigungGewerbebetriebResultData,
                alleSteuerermaessigungGewerbebetriebeStpfl, yearIndex);
        }

        public void MapSteuerermaessigungGewerbebetriebEhegatte(IResultData resultData, int yearIndex)
        {
            var steuerermaessigungGewerbebetriebResultData = resultData as SteuerermaessigungGewerbebetriebResultData;

            if (steuerermaessigungGewerbebetriebResultData == null)
            {
                return;
            }

            var alleSteuerermaessigungGewerbebetriebeEhegatte = new List<SteuerermaessigungGewerbebetriebObResultData>();
            // Only the business results of the spouse are passed on. An empty list is still handed
            // to the helper.
            alleSteuerermaessigungGewerbebetriebeEhegatte.AddRange(steuerermaessigungGewerbebetriebResultData.SteuerermaessigungGewerbebetriebObResults
                                                                                                               .Where(betriebObResult => betriebObResult.StandardData.TaxPerson == Person.Ehegatte));

            // Position 1 uses the same field number as the taxpayer mapping.
            MapSteuerermaessigungGewerbebetrieb(129, //1. SteuerermAllgDsteuersatz
                2356, //2. SteuerermAllgDsteuersatzesolEhe
                2094, //3. SteuerermAllgDsteuersatzkistEhe
                2353, //4. SteuerermAllgFestzusmessEhe
                2355, //5. SteuerermAnrechng32dAbs1Ehe
                148, //6. SteuerermGesestbetragEhe
                2360, //7. SteuerermGesestbetrAbzugEhe
                2361, //8. SteuerermVerfgestEhe
                2362, //9. SteuerermMaxAnrechEhe
                2363, //10. SteuerermNichtsankEhe
                2364, //11. SteuerermVerlaufskEhe
                2365, //12. SteuerermAnrechkEhe
                2366, //13. SteuerermGeswstsumEhe
                2367, //14. SteuerermGeswstanrechEhe
                2368, //15. SteuerermGeswstkorrEhe
                2369, //16. SteuerermGeswstaenderungEhe
                2370, //17. SteuerermSchaednichtaufgsumEhe
                2371, //18. SteuerermSchaednichtaufgkorEhe
                steuerermaessigungGewerbebetriebResultData,
                alleSteuerermaessigungGewerbebetriebeEhegatte, yearIndex);
        }

        #endregion

        #region SteuerfreieTeileinkuenfte

        public void MapSteuerfreieTeileinkuenfte(IResultData resultData, int yearIndex)
        {
            // Four positional field numbers in the helper's parameter order.
            MapSteuerfreieTeileinkuenfte(1812, //1. SteuerfreieTeileinkuenfteAusGewerbebetrieb
                1809, //2. SteuerfreieTeileinkuenfteVorabPruefungDerWerbungskosten
                1801, //3. SteuerfreieTeileinkuenfteFreibetragTatsAusgabe
                1808, //4. SteuerfreieTeileinkuenfteHinweisBitKapitalerhaltung
                resultData, yearIndex);
        }

        public void MapSteuerfreieTeileinkuenfteEhegatte(IResultData resultData, int yearIndex)
        {
            MapSteuerfreieTeileinkuenfte(2350, //1. SteuerfreieTeileinkuenfteAusGewerbebetriebEhegatte
                2349, //2. SteuerfreieTeileinkuenfteVorabPruefungDerWerbungskostenEhegatte
                2341, //3. SteuerfreieTeileinkuenfteFreibetragTatsAusgabeEhegatte
                2348, //4. SteuerfreieTeileinkuenfteHinweisBitKapitalerhaltungEhegatte
                resultData, yearIndex);
        }

        #endregion

        #region SummeDerEinkuenfte

        public void MapSummeDerEinkuenfte(IResultData resultData, int yearIndex)
        {
            // Four positional field numbers: sum of income, income for the year of the loss,
            // current loss offset, and loss carryback/forward.
            MapSummeDerEinkuenfte(1340, //1. SumDerEink
                1200, //2. EinkLNF
                241, //3. VluSDELaufend
                1341, //4. VluSDELNFVLU
                resultData, yearIndex);
        }

        public void MapSummeDerEinkuenfteEhegatte(IResultData resultData, int yearIndex)
        {
            MapSummeDerEinkuenfte(1342, //1. SumDerEinkEhegatte
                1203, //2. EinkLNFEhegatte
                271, //3. VluSDELaufendEhegatte
                1967, //4. VluSDELNFVLUEhegatte
                resultData, yearIndex);
        }

        #endregion

        #region TariflicheEinkommensteuer

        public void MapTariflicheEinkommensteuer(IResultData resultData, int yearIndex)
        {
            // The mapping logic lives in CommonResultMappings, so other mappers can reuse it with
            // the same provider.
            CommonResultMappings.MapTariflicheEinkommensteuer(TesterwProvider, resultData, yearIndex);
        }

        public void MapTariflicheEinkommensteuerEhegatte(IResultData resultData, int yearIndex)
        {
            CommonResultMappings.MapTariflicheEinkommensteuerEhegatte(TesterwProvider, resultData, yearIndex);
        }

        #endregion

        #region TarifVersusAbgeltung

        public void MapTarifVersusAbgeltungs(IResultData resultData, int yearIndex)
        {
            // Field numbers for the tariff-versus-flat-tax comparison; this set also includes the
            // spouse's 32d fields.
            var mapTarifVersusAbgeltungResultDataParams = new MapTarifVersusAbgeltungResultDataParams
            {
                ResultData = resultData,
                YearIndex = yearIndex,
                TesterwFestzusetzendeSteuernOhne32dAbgeltung = 1239,
                TesterwGesamtZahlungssaldoAbgeltung = 1269,
                TesterwFestzusetzendeSteuernAbgeltung = 1241,
                TesterwFestzusetzendeSteuernTarif = 1238,
                TesterwGesamtZahlungssaldoTarif = 1268,
                TesterwSolz32dAbs1 = 1253,
                TesterwKirchensteuer32d = 1254,
                TesterwSteuernNach32dAbs1AbgeltungBis2010 = 1246,
                TesterwAbgGesamtzahlungssaldoDifferenz = 1260,
                TesterwTarifGesamtzahlungssaldoDifferenz = 1262,
                TesterwSteuernNach32dAbs1AbgeltungAb2011 = 1261,
                TesterwSteuer32dAbs1 = 1255,
                TesterwAuslaendischeSteuern = 1840,
                TesterwSolz32dAbs1Ehegatte = 1907,
                TesterwKirchensteuer32dEhegatte = 1908,
                TesterwSteuer32dAbs1Ehegatte = 1900,
                TesterwAuslaendischeSteuernEhegatte = 2377
            };
            MapTarifVersusAbgeltungs(mapTarifVersusAbgeltungResultDataParams);
        }

        public void MapTarifVersusAbgeltungsEhegatte(IResultData resultData, int yearIndex)
        {
            // The spouse set has no separate spouse entries, and some 32d properties share one
            // field number.
            var mapTarifVersusAbgeltungResultDataParams = new MapTarifVersusAbgeltungResultDataParams
            {
                ResultData = resultData,
                YearIndex = yearIndex,
                TesterwFestzusetzendeSteuernOhne32dAbgeltung = 1893,
                TesterwGesamtZahlungssaldoAbgeltung = 1922,
                TesterwFestzusetzendeSteuernAbgeltung = 1895,
                TesterwFestzusetzendeSteuernTarif = 1892,
                TesterwGesamtZahlungssaldoTarif = 1921,
                TesterwSolz32dAbs1 = 1907,
                TesterwKirchensteuer32d = 1908,
                TesterwSteuernNach32dAbs1AbgeltungBis2010 = 1900,
                TesterwAbgGesamtzahlungssaldoDifferenz = 1913,
                TesterwTarifGesamtzahlungssaldoDifferenz = 1915,
                TesterwSteuernNach32dAbs1AbgeltungAb2011 = 1914,
                TesterwSteuer32dAbs1 = 1900,
                TesterwAuslaendischeSteuern = 2377
            };
            MapTarifVersusAbgeltungs(mapTarifVersusAbgeltungResultDataParams);
        }

        #endregion

        #endregion
    }
}
