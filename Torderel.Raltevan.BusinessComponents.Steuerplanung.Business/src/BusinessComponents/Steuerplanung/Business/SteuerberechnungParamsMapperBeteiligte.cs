using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.LegacyInterfaces.Gene;
using Torderel.Raltevan.SystemComponents.Gene.Interface;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Mapper für SteuerberechnungsParams für den kombiniert berechneten Ansatz
    /// </summary>
    public class SteuerberechnungParamsMapperBeteiligte : TesterwMapperBase
    {
        /// <summary>
        /// Eigenschaft für StandardParams als Objekt
        /// Enthält die StandardParams inklusive TaxPerson
        /// Von kalkulierten Repräsentationen der StandardParams wird eine Kopie erstellt
        /// </summary>
        private StandardParams StandardParamsObject { get; set; }

        /// <summary>
        /// Eigenschaft für die SteuerberechnungsParams, auf die Additionen vorgenommen werden.
        /// </summary>
        private SteuerberechnungParams SteuerberechnungParams { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="testerwProvider">Der TesterwProvider</param>
        /// <param name="raltevanLegacyAnwendung">Gemeinsamer Legacygeneratormanager mit den Eingabedaten</param>
        public SteuerberechnungParamsMapperBeteiligte(ITesterwProvider testerwProvider, IRaltevanLegacyAnwendung raltevanLegacyAnwendung)
            : base(testerwProvider, raltevanLegacyAnwendung)
        {
        }

        /// <summary>
        /// Erzeugt die Parameter-Klasse für die Berechnung (<see cref="SteuerberechnungParams"/>) für ein Jahr, inklusive der Klasse <see cref="StandardParams"/> und den dynamischen Klassen,
        /// die bei der Berechnung der festzusetzenden Steuer der Beteiligten von der <see cref="SteuerberechnungBeteiligte"/> verwendet werden.
        /// </summary>
        /// <param name="year">Das zu mappende Jahr</param>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        /// <returns>Die erzeugte Parameter-Klasse für die Berechnung.</returns>
        public SteuerberechnungParams MapYear(int year, int yearIndex)
        {
            // A new SteuerberechnungParams is built on every call, so nothing from an earlier year
            // carries over; the taxpayer's and the spouse's parameter sets then go into this one
            // shared container.
            CreateSteuerberechnungParams(year);
            // The taxpayer must be mapped before the spouse. Each person step first calls
            // MapStandardParams, which replaces StandardParamsObject, so every parameter set
            // cloned in that step carries the right TaxPerson.
            MapYearSteuerpflichtiger(year, yearIndex);
            // This call replaces StandardParamsObject with the spouse as TaxPerson. Any taxpayer
            // mapping placed after it would be tagged with the spouse.
            MapYearEhegatte(year, yearIndex);
            // The result can hold no dynamic parameter sets at all when every input variable for
            // both persons is empty. It then carries only BeginYear and EndYear.
            return SteuerberechnungParams;
        }

        /// <summary>
        /// Erzeugung der <see cref="SteuerberechnungParams"/> Klasse für ein Jahr.
        /// Es wird das zu mappende Jahr in beide Attribute (<see cref="SteuerberechnungParams.BeginYear"/> und <see cref="SteuerberechnungParams.EndYear"/>) geschrieben.
        /// </summary>
        /// <param name="year">Das zu mappende Jahr</param>
        private void CreateSteuerberechnungParams(int year)
        {
            // es wird davon ausgegangen, dass eine Mapping-Implementierung nur auf ein Jahr mappt
            SteuerberechnungParams = new SteuerberechnungParams
            {
                BeginYear = year,
                EndYear = year
            };
        }

        /// <summary>
        /// Erzeugung der <see cref="StandardParams"/> Eigenschaft (<see cref="StandardParamsObject"/>) inklusive TaxPerson.
        /// Es wird der festgelegte Veranlagungszeitraum (1. Parameter) geschrieben.
        /// Dieses Mapping Methode muss aufgerufen werden, um die globalen <see cref="StandardParams"/> Werte zu setzen; sonst
        /// schlägt der Clone in <see cref="CloneStandardParams"/> fehl.
        /// </summary>
        /// <param name="year">Das zu mappende Jahr</param>
        /// <param name="person">Die Person für die die Steuerberechnung durchzuführen ist.</param>
        public void MapStandardParams(int year, Person person)
        {
            // This replaces the previous instance outright, so one mapper serves two persons in
            // turn. Param sets built earlier keep their own clones and are not affected.
            StandardParamsObject = new StandardParams()
            {
                Veranlagungszeitraum = year,
                TaxPerson = person
            };
        }

        /// <summary>
        /// Kopiert die Standardparams, um diese für eine neue oder die Modifkation einer bestehenden Param-Instanz zu verwenden.
        /// </summary>
        /// <returns>Eine Kopie des in <see cref="StandardParams"/> gehaltenen Objektes.</returns>
        [NotNull]
        protected StandardParams CloneStandardParams()
        {
            // Every param set gets its own copy of the shared standard data, because the next line
            // of each Create method overwrites ObjectId. Without the copy, the last ObjectId set
            // would show up in every earlier param set.
            var result = StandardParamsObject.Clone() as StandardParams;
            Guard.MemberNotNull(StandardParamsObject, "StandardParamsObject");
            if (result == null)
            {
                // This is raised when Clone returns something that is not a StandardParams. The
                // method is marked NotNull, so callers use the result without checking it.
                throw new InvalidOperationException("StandardParamsObject is not type of StandardParams.");
            }

            // The caller owns this copy and may change it freely; StandardParamsObject stays
            // untouched.
            return result;
        }

        /// <summary>
        /// Einlesen und Hinzufügen aller Eigenschaften für den Steuerpflichtigen, die in Eingabevariablen vorliegen; es wird das entsprechende Dynamische Objekt für die Berechnung erstellt.
        /// </summary>
        /// <param name="year">Das zu mappende Jahr</param>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapYearSteuerpflichtiger(int year, int yearIndex)
        {
            // This must run before any Create method of this person, because they all clone
            // StandardParamsObject.
            MapStandardParams(year, Person.Steuerpflichtiger);
            // Each call below reads its own input variables for the same yearIndex and adds a
            // param set only when the mapped values differ from a freshly constructed instance.
            // The order of the calls decides the order of the entries under a shared key.
            MapLandForstwirtschaftObParams(yearIndex);                                                                        // Objekt wird erstellt, wenn in Eingabevariablen welche für den Gewinn existieren.
            MapVeraeusserungsgewinnPar16LandForstwirtschaftObParamsObjectId3(yearIndex);                                     // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapVeraeusserungsgewinnPar16LandForstwirtschaftObParamsObjectId4(yearIndex);                                     // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapGewerbebetriebObParams(yearIndex);                                                                            // Objekt wird erstellt, wenn in Eingabevariablen welche für den Gewinn existieren.
            MapThesaurierungsbeguenstigungObParamsGewerbebetrieb(yearIndex);                                                 // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapVeraeusserungsgewinnPar16GewerbebetriebObParamsObjectId4(yearIndex);                                          // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapVeraeusserungsgewinnPar16GewerbebetriebObParamsObjectId5(yearIndex);                                          // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapSelbstaendigeArbeitObParams(yearIndex);                                                                       // Objekt wird erstellt, wenn in Eingabevariablen welche für den Gewinn existieren.
            MapThesaurierungsbeguenstigungObParamsSelbstaendig(yearIndex);                                                   // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            // The same method runs twice with ObjectId 4 and 5. The id selects both the input
            // variable that is read and whether BesteuerungNachPar34Abs3Beantragt is set.
            MapVeraeusserungsgewinnPar16SelbstaendigObParams(yearIndex, 4);                                                  // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            // With ObjectId 5, BesteuerungNachPar34Abs3Beantragt becomes true; with 4 it stays
            // false.
            MapVeraeusserungsgewinnPar16SelbstaendigObParams(yearIndex, 5);                                                  // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            // This also writes under the SelbstaendigeArbeitObParams key, as
            // MapSelbstaendigeArbeitObParams does. The two entries differ only in ObjectId: 7
            // there, 8 here.
            MapSelbstaendigeArbeitObParamsKapitalgesellschaft(yearIndex);                                                    // Objekt wird erstellt, wenn in Eingabevariablen welche für den Gewinn existieren.
            MapArbeitslohnObParams(yearIndex);                                                                               // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapNichtselbstaendigeArbeitWerbungskostenObParams(yearIndex);                                                    // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapVermietungVerpachtungObParams(yearIndex);                                                                     // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapKapitalertraegeAndereEinkunftsartenObParamsKapitalgesellschaft(yearIndex);                                    // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapKapitalertraegeAndereEinkunftsartenObParamsPersonengesellschaft(yearIndex);                                   // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapKapitalertraegePrivatkontoObParamsId2(yearIndex);                                                             // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapKapitalertraegePrivatkontoObParamsId3(yearIndex);                                                             // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapKapitalertraegePrivatkontoObParamsId4(yearIndex);                                                             // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapKapitalertraegeTariflicheBesteuerungObParamsId2(yearIndex);                                                   // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapKapitalertraegeTariflicheBesteuerungObParamsId3(yearIndex);                                                   // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapSpenden2008ObParams(yearIndex);                                                                               // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
        }

        /// <summary>
        /// Einlesen und Hinzufügen aller Eigenschaften für den Ehegatten, die in Eingabevariablen vorliegen; es wird das entsprechende Dynamische Objekt für die Berechnung erstellt.
        /// </summary>
        /// <param name="year">Das zu mappende Jahr</param>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapYearEhegatte(int year, int yearIndex)
        {
            // This switches the shared standard data to the spouse. Everything cloned from here on
            // carries Person.Ehegatte.
            MapStandardParams(year, Person.Ehegatte);
            MapLandForstwirtschaftObParamsEhegatte(yearIndex);                                                                        // Objekt wird erstellt, wenn in Eingabevariablen welche für den Gewinn existieren.
            MapVeraeusserungsgewinnPar16LandForstwirtschaftObParamsObjectId3Ehegatte(yearIndex);                                     // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapVeraeusserungsgewinnPar16LandForstwirtschaftObParamsObjectId4Ehegatte(yearIndex);                                     // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapGewerbebetriebObParamsEhegatte(yearIndex);                                                                            // Objekt wird erstellt, wenn in Eingabevariablen welche für den Gewinn existieren.
            MapThesaurierungsbeguenstigungObParamsGewerbebetriebEhegatte(yearIndex);                                                 // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapVeraeusserungsgewinnPar16GewerbebetriebObParamsObjectId4Ehegatte(yearIndex);                                          // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapVeraeusserungsgewinnPar16GewerbebetriebObParamsObjectId5Ehegatte(yearIndex);                                          // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapSelbstaendigeArbeitObParamsEhegatte(yearIndex);                                                                       // Objekt wird erstellt, wenn in Eingabevariablen welche für den Gewinn existieren.
            MapThesaurierungsbeguenstigungObParamsSelbstaendigEhegatte(yearIndex);                                                   // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            // As for the taxpayer, ObjectId 4 reads one gain and ObjectId 5 another, and 5 also
            // requests taxation under the BesteuerungNachPar34Abs3 flag.
            MapVeraeusserungsgewinnPar16SelbstaendigObParamsEhegatte(yearIndex, 4);                                                  // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapVeraeusserungsgewinnPar16SelbstaendigObParamsEhegatte(yearIndex, 5);                                                  // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            // This shares the SelbstaendigeArbeitObParams key with the spouse's ObjectId 7 entry;
            // ObjectId 8 tells them apart.
            MapSelbstaendigeArbeitObParamsKapitalgesellschaftEhegatte(yearIndex);                                                    // Objekt wird erstellt, wenn in Eingabevariablen welche für den Gewinn existieren.
            MapArbeitslohnObParamsEhegatte(yearIndex);                                                                               // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapNichtselbstaendigeArbeitWerbungskostenObParamsEhegatte(yearIndex);                                                    // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapVermietungVerpachtungObParamsEhegatte(yearIndex);                                                                     // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapKapitalertraegeAndereEinkunftsartenObParamsKapitalgesellschaftEhegatte(yearIndex);                                    // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapKapitalertraegeAndereEinkunftsartenObParamsPersonengesellschaftEhegatte(yearIndex);                                   // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapKapitalertraegePrivatkontoObParamsId2Ehegatte(yearIndex);                                                             // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapKapitalertraegePrivatkontoObParamsId3Ehegatte(yearIndex);                                                             // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapKapitalertraegePrivatkontoObParamsId4Ehegatte(yearIndex);                                                             // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapKapitalertraegeTariflicheBesteuerungObParamsId2Ehegatte(yearIndex);                                                   // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapKapitalertraegeTariflicheBesteuerungObParamsId3Ehegatte(yearIndex);                                                   // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
            MapSpenden2008ObParamsEhegatte(yearIndex);                                                                               // Objekt wird erstellt, wenn in Eingabevariablen welche existieren.
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="LandForstwirtschaftObParams"/>.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapLandForstwirtschaftObParams(int yearIndex)
        {
            // The standard data is cloned before any input value is read, so the param set already
            // has its person and ObjectId when the empty check compares it.
            var landForstwirtschaftObParams = CreateMapLandForstwirtschaftObParams();

            // The nullable cast keeps a missing input as null rather than zero, so an unset
            // variable leaves the field at its default and the empty check can still treat the
            // object as empty.
            landForstwirtschaftObParams.Gewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2654, yearIndex);                  // MnemonikGesamtbetragGewinn
            landForstwirtschaftObParams.SteuerfreieTeileinkuenfte = (decimal?)TesterwProvider.DOUBLE_DVAR(2643, yearIndex);// MnemonikSteuerfreieTeileinkuenfteAllgemein

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(landForstwirtschaftObParams, new LandForstwirtschaftObParams()))
            {
                // When both Gewinn and SteuerfreieTeileinkuenfte stay at their defaults, nothing
                // is added for this income type, and the tax engine sees no such object for the
                // person.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.LandForstwirtschaftObParams", landForstwirtschaftObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="LandForstwirtschaftObParams"/> beim Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapLandForstwirtschaftObParamsEhegatte(int yearIndex)
        {
            // Same layout as the taxpayer variant. Only the input variable numbers differ, and
            // TaxPerson comes from the spouse's StandardParamsObject.
            var landForstwirtschaftObParams = CreateMapLandForstwirtschaftObParams();

            landForstwirtschaftObParams.Gewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2826, yearIndex);                  // MnemonikGesamtbetragGewinn
            landForstwirtschaftObParams.SteuerfreieTeileinkuenfte = (decimal?)TesterwProvider.DOUBLE_DVAR(2815, yearIndex);// MnemonikSteuerfreieTeileinkuenfteAllgemein

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(landForstwirtschaftObParams, new LandForstwirtschaftObParams()))
            {
                // An empty spouse entry is skipped in the same way, so a taxpayer entry under the
                // same key is not paired with a blank spouse entry.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.LandForstwirtschaftObParams", landForstwirtschaftObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ <see cref="LandForstwirtschaftObParams"/> und setzt deine StandardData Eigenschaft ein.
        /// </summary>
        /// <returns>Ein eingehängtes Objekt vom Typ <see cref="LandForstwirtschaftObParams"/>.</returns>
        private LandForstwirtschaftObParams CreateMapLandForstwirtschaftObParams()
        {
            // ObjectId 2 is fixed for this type; it sets this entry apart from other entries of
            // the same person in the engine.
            var objectStandardParams = CloneStandardParams();
            objectStandardParams.ObjectId = 2;                                                                                                              // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            return new LandForstwirtschaftObParams { StandardData = objectStandardParams };                                                                // ab hier dynamische Erzeugung der Berechnungs-Parameter
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="VeraeusserungsgewinnPar16LandForstwirtschaftObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapVeraeusserungsgewinnPar16LandForstwirtschaftObParamsObjectId3(int yearIndex)
        {
            // ObjectId 3 goes with input variable 2613, and ObjectId 4 with 2614; the ObjectId and
            // the variable are paired per method.
            var veraeusserungsgewinnPar16LandForstwirtschaftObParams = CreateVeraeusserungsgewinnPar16LandForstwirtschaftObParams(3);

            veraeusserungsgewinnPar16LandForstwirtschaftObParams.Veraeusserungsgewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2613, yearIndex);  // MnemonikHoeheVeraeusserungsgewinn

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(veraeusserungsgewinnPar16LandForstwirtschaftObParams, new VeraeusserungsgewinnPar16LandForstwirtschaftObParams()))
            {
                // The two flags are set only after the empty check, because setting them before
                // would make the object differ from a default instance and it would always be
                // added.
                return;
            }

            // With ObjectId 3, neither the Freibetrag16Abs4 option nor taxation under
            // BesteuerungNachPar34Abs3 is requested.
            veraeusserungsgewinnPar16LandForstwirtschaftObParams.Freibetrag16Abs4Beantragt = false;
            veraeusserungsgewinnPar16LandForstwirtschaftObParams.BesteuerungNachPar34Abs3Beantragt = false;

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16LandForstwirtschaftObParams", veraeusserungsgewinnPar16LandForstwirtschaftObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="VeraeusserungsgewinnPar16LandForstwirtschaftObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapVeraeusserungsgewinnPar16LandForstwirtschaftObParamsObjectId3Ehegatte(int yearIndex)
        {
            // Spouse counterpart of ObjectId 3, read from 2785 instead of 2613.
            var veraeusserungsgewinnPar16LandForstwirtschaftObParams = CreateVeraeusserungsgewinnPar16LandForstwirtschaftObParams(3);

            veraeusserungsgewinnPar16LandForstwirtschaftObParams.Veraeusserungsgewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2785, yearIndex);  // MnemonikHoeheVeraeusserungsgewinn

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(veraeusserungsgewinnPar16LandForstwirtschaftObParams, new VeraeusserungsgewinnPar16LandForstwirtschaftObParams()))
            {
                // As for the taxpayer, the flags below are written only for a non-empty gain.
                return;
            }

            // The flags match the taxpayer's ObjectId 3 entry: both false.
            veraeusserungsgewinnPar16LandForstwirtschaftObParams.Freibetrag16Abs4Beantragt = false;
            veraeusserungsgewinnPar16LandForstwirtschaftObParams.BesteuerungNachPar34Abs3Beantragt = false;

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16LandForstwirtschaftObParams", veraeusserungsgewinnPar16LandForstwirtschaftObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ <see cref="VeraeusserungsgewinnPar16LandForstwirtschaftObParams"/>, setzt deren StandardData Eigenschaft ein und setzt die übergebene Objekt-Id.
        /// </summary>
        /// <param name="standardParamsObjectId">StandardData Id, die für die ObjektId der Param-Instanz verwendet wird</param>
        /// <returns>Ein eingehängtes Objekt vom Typ <see cref="VeraeusserungsgewinnPar16LandForstwirtschaftObParams"/>.</returns>
        private VeraeusserungsgewinnPar16LandForstwirtschaftObParams CreateVeraeusserungsgewinnPar16LandForstwirtschaftObParams(int standardParamsObjectId)
        {
            // Both ObjectId 3 and 4 callers go through here; the id passed in is the only
            // difference in the standard data.
            var objectStandardParams = CloneStandardParams();
            objectStandardParams.ObjectId = standardParamsObjectId;
            return new VeraeusserungsgewinnPar16LandForstwirtschaftObParams { StandardData = objectStandardParams };
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="VeraeusserungsgewinnPar16LandForstwirtschaftObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapVeraeusserungsgewinnPar16LandForstwirtschaftObParamsObjectId4(int yearIndex)
        {
            // ObjectId 4 pairs with input variable 2614 for the taxpayer.
            var veraeusserungsgewinnPar16LandForstwirtschaftObParams = CreateVeraeusserungsgewinnPar16LandForstwirtschaftObParams(4);

            veraeusserungsgewinnPar16LandForstwirtschaftObParams.Veraeusserungsgewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2614, yearIndex);  // MnemonikHoeheVeraeusserungsgewinn

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(veraeusserungsgewinnPar16LandForstwirtschaftObParams, new VeraeusserungsgewinnPar16LandForstwirtschaftObParams()))
            {
                // Leaving here before the flags keeps an empty gain from producing an entry that
                // has only flags set.
                return;
            }

            veraeusserungsgewinnPar16LandForstwirtschaftObParams.Freibetrag16Abs4Beantragt = false;
            // ObjectId 4 is the variant that requests taxation under BesteuerungNachPar34Abs3;
            // ObjectId 3 does not.
            veraeusserungsgewinnPar16LandForstwirtschaftObParams.BesteuerungNachPar34Abs3Beantragt = true;

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16LandForstwirtschaftObParams", veraeusserungsgewinnPar16LandForstwirtschaftObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="VeraeusserungsgewinnPar16LandForstwirtschaftObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapVeraeusserungsgewinnPar16LandForstwirtschaftObParamsObjectId4Ehegatte(int yearIndex)
        {
            // Spouse counterpart of ObjectId 4, read from 2786.
            var veraeusserungsgewinnPar16LandForstwirtschaftObParams = CreateVeraeusserungsgewinnPar16LandForstwirtschaftObParams(4);

            veraeusserungsgewinnPar16LandForstwirtschaftObParams.Veraeusserungsgewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2786, yearIndex);  // MnemonikHoeheVeraeusserungsgewinn

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(veraeusserungsgewinnPar16LandForstwirtschaftObParams, new VeraeusserungsgewinnPar16LandForstwirtschaftObParams()))
            {
                // The flags stay unset when the spouse's gain is empty.
                return;
            }

            veraeusserungsgewinnPar16LandForstwirtschaftObParams.Freibetrag16Abs4Beantragt = false;
            // Like the taxpayer's ObjectId 4 entry, BesteuerungNachPar34Abs3Beantragt is true.
            veraeusserungsgewinnPar16LandForstwirtschaftObParams.BesteuerungNachPar34Abs3Beantragt = true;

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16LandForstwirtschaftObParams", veraeusserungsgewinnPar16LandForstwirtschaftObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="GewerbebetriebObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapGewerbebetriebObParams(int yearIndex)
        {
            // GewerbebetriebObParams uses ObjectId 7, set in CreateGewerbebetriebObParams.
            var gewerbebetriebObParams = CreateGewerbebetriebObParams();

            // Four input variables feed this object. It counts as filled if any one of them leaves
            // its field different from the default.
            gewerbebetriebObParams.Gewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2606, yearIndex);                  // MnemonikGesamtbetragGewinn
            gewerbebetriebObParams.SteuerfreieTeileinkuenfte = (decimal?)TesterwProvider.DOUBLE_DVAR(2624, yearIndex);// MnemonikSteuerfreieTeileinkuenfteAllgemein
            gewerbebetriebObParams.Messbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2631, yearIndex);              // MnemonikMessbetrag
            // Gewerbesteuer alone is enough to add the object, even with no Gewinn.
            gewerbebetriebObParams.Gewerbesteuer = (decimal?)TesterwProvider.DOUBLE_DVAR(2500, yearIndex);           // MnemonikGewerbesteuer

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(gewerbebetriebObParams, new GewerbebetriebObParams()))
            {
                // Only an object whose four fields are all at their defaults is dropped.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.GewerbebetriebObParams", gewerbebetriebObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="GewerbebetriebObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapGewerbebetriebObParamsEhegatte(int yearIndex)
        {
            // Spouse variant; the four variable numbers differ from the taxpayer's, the field
            // mapping is the same.
            var gewerbebetriebObParams = CreateGewerbebetriebObParams();

            gewerbebetriebObParams.Gewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2778, yearIndex);                  // MnemonikGesamtbetragGewinn
            gewerbebetriebObParams.SteuerfreieTeileinkuenfte = (decimal?)TesterwProvider.DOUBLE_DVAR(2796, yearIndex);// MnemonikSteuerfreieTeileinkuenfteAllgemein
            gewerbebetriebObParams.Messbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2803, yearIndex);              // MnemonikMessbetrag
            // The spouse's Gewerbesteuer comes from 2540, the taxpayer's from 2500.
            gewerbebetriebObParams.Gewerbesteuer = (decimal?)TesterwProvider.DOUBLE_DVAR(2540, yearIndex);           // MnemonikGewerbesteuer

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(gewerbebetriebObParams, new GewerbebetriebObParams()))
            {
                // Same rule as for the taxpayer: all four fields at default means no entry.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.GewerbebetriebObParams", gewerbebetriebObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ <see cref="GewerbebetriebObParams"/> und setzt deren StandardData Eigenschaft ein.
        /// </summary>
        /// <returns>Das erzeugt Objekt vom Typ <see cref="GewerbebetriebObParams"/></returns>
        private GewerbebetriebObParams CreateGewerbebetriebObParams()
        {
            // ObjectId 7 is shared with the Gewerbebetrieb and SelbstaendigeArbeit sets; they are
            // told apart by their dictionary key and type.
            var objectStandardParams = CloneStandardParams();
            objectStandardParams.ObjectId = 7;                                                                                                              // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            return new GewerbebetriebObParams { StandardData = objectStandardParams };                                                                     // ab hier dynamische Erzeugung der Berechnungs-Parameter
        }

        /// <summary>
        /// Einlesen und Hinzufügen von Berechnungsparameter vom Typ <see cref="ThesaurierungsbeguenstigungObParams"/> für den Steuerpflichtigen für die Einkunftsart Gewerbebetrieb.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapThesaurierungsbeguenstigungObParamsGewerbebetrieb(int yearIndex)
        {
            // The Thesaurierung set for Gewerbebetrieb and the one for selbständige Arbeit are
            // added under the same key; Einkunftsart is what tells them apart.
            var thesaurierungsbeguenstigungObParams = CreateThesaurierungsbeguenstigungObParamsGewerbebetrieb();

            thesaurierungsbeguenstigungObParams.BeantragterBeguenstigungsbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2507, yearIndex);  // MnemonikBeantragterBeguenstigungsbetrag
            thesaurierungsbeguenstigungObParams.BeantragterNachversteuerungsbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2503, yearIndex);// MnemonikBeantragterNachversteuerungsbetrag
            // Einkunftsart is set before the empty check, so the check compares with a default
            // instance of the same Einkunftsart and skips the set when both amounts are empty.
            thesaurierungsbeguenstigungObParams.Einkunftsart = (short)1;                                                                     // in TOPOVERAGVG liegt feste Zuordnung auf Gewerbebetrieb vor

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(thesaurierungsbeguenstigungObParams, new ThesaurierungsbeguenstigungObParams { Einkunftsart = thesaurierungsbeguenstigungObParams.Einkunftsart }))
            {
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.ThesaurierungsbeguenstigungObParams", thesaurierungsbeguenstigungObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen von Berechnungsparameter vom Typ <see cref="ThesaurierungsbeguenstigungObParams"/> für den Ehegatten für die Einkunftsart Gewerbebetrieb.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapThesaurierungsbeguenstigungObParamsGewerbebetriebEhegatte(int yearIndex)
        {
            // Spouse variant of the Gewerbebetrieb Thesaurierung set, with its own variable
            // numbers 2547 and 2543.
            var thesaurierungsbeguenstigungObParams = CreateThesaurierungsbeguenstigungObParamsGewerbebetrieb();

            thesaurierungsbeguenstigungObParams.BeantragterBeguenstigungsbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2547, yearIndex);  // MnemonikBeantragterBeguenstigungsbetrag
            thesaurierungsbeguenstigungObParams.BeantragterNachversteuerungsbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2543, yearIndex);// MnemonikBeantragterNachversteuerungsbetrag
            // As above, the empty check compares with a default instance of the same Einkunftsart.
            thesaurierungsbeguenstigungObParams.Einkunftsart = (short)1;                                                                     // in TOPOVERAGVG liegt feste Zuordnung auf Gewerbebetrieb vor

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(thesaurierungsbeguenstigungObParams, new ThesaurierungsbeguenstigungObParams { Einkunftsart = thesaurierungsbeguenstigungObParams.Einkunftsart }))
            {
                // Skipped under the same condition as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.ThesaurierungsbeguenstigungObParams", thesaurierungsbeguenstigungObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ <see cref="ThesaurierungsbeguenstigungObParams"/> und setzt deren StandardData Eigenschaft ein.
        /// </summary>
        /// <returns>Das erzeugt Objekt vom Typ <see cref="ThesaurierungsbeguenstigungObParams"/></returns>
        private ThesaurierungsbeguenstigungObParams CreateThesaurierungsbeguenstigungObParamsGewerbebetrieb()
        {
            // Same fixed ObjectId 7 as for the income object this set belongs to.
            var objectStandardParams = CloneStandardParams();
            objectStandardParams.ObjectId = 7;                                                                             // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            return new ThesaurierungsbeguenstigungObParams { StandardData = objectStandardParams };                        // ab hier dynamische Erzeugung der Berechnungs-Parameter
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="VeraeusserungsgewinnPar16GewerbebetriebObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapVeraeusserungsgewinnPar16GewerbebetriebObParamsObjectId4(int yearIndex)
        {
            // For Gewerbebetrieb, ObjectId 4 pairs with variable 2609 and ObjectId 5 with 2610.
            var veraeusserungsgewinnPar16GewerbebetriebObParams = CreateVeraeusserungsgewinnPar16GewerbebetriebObParams(4);

            veraeusserungsgewinnPar16GewerbebetriebObParams.Veraeusserungsgewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2609, yearIndex);  // MnemonikHoeheVeraeusserungsgewinn

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(veraeusserungsgewinnPar16GewerbebetriebObParams, new VeraeusserungsgewinnPar16GewerbebetriebObParams()))
            {
                // The flags below are written only when a gain is present.
                return;
            }

            // ObjectId 4: neither flag is requested.
            veraeusserungsgewinnPar16GewerbebetriebObParams.Freibetrag16Abs4Beantragt = false;
            veraeusserungsgewinnPar16GewerbebetriebObParams.BesteuerungNachPar34Abs3Beantragt = false;

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16GewerbebetriebObParams", veraeusserungsgewinnPar16GewerbebetriebObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="VeraeusserungsgewinnPar16GewerbebetriebObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapVeraeusserungsgewinnPar16GewerbebetriebObParamsObjectId4Ehegatte(int yearIndex)
        {
            // Spouse counterpart of ObjectId 4, read from 2781.
            var veraeusserungsgewinnPar16GewerbebetriebObParams = CreateVeraeusserungsgewinnPar16GewerbebetriebObParams(4);

            veraeusserungsgewinnPar16GewerbebetriebObParams.Veraeusserungsgewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2781, yearIndex);  // MnemonikHoeheVeraeusserungsgewinn

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(veraeusserungsgewinnPar16GewerbebetriebObParams, new VeraeusserungsgewinnPar16GewerbebetriebObParams()))
            {
                // An empty spouse gain adds no entry and sets no flags.
                return;
            }

            // Same flag values as the taxpayer's ObjectId 4 entry.
            veraeusserungsgewinnPar16GewerbebetriebObParams.Freibetrag16Abs4Beantragt = false;
            veraeusserungsgewinnPar16GewerbebetriebObParams.BesteuerungNachPar34Abs3Beantragt = false;

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16GewerbebetriebObParams", veraeusserungsgewinnPar16GewerbebetriebObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ <see cref="VeraeusserungsgewinnPar16GewerbebetriebObParams"/>, setzt deren StandardData Eigenschaft ein und setzt die übergebene Objekt-Id.
        /// </summary>
        /// <param name="standardParamsObjectId">StandardData Id, die für die ObjektId der Param-Instanz verwendet wird</param>
        /// <returns>Ein eingehängtes Objekt vom Typ <see cref="VeraeusserungsgewinnPar16GewerbebetriebObParams"/>.</returns>
        private VeraeusserungsgewinnPar16GewerbebetriebObParams CreateVeraeusserungsgewinnPar16GewerbebetriebObParams(int standardParamsObjectId)
        {
            // The ObjectId comes from the caller: 4 or 5 for Gewerbebetrieb gains.
            var objectStandardParams = CloneStandardParams();
            objectStandardParams.ObjectId = standardParamsObjectId;                                                                                                         // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            return new VeraeusserungsgewinnPar16GewerbebetriebObParams { StandardData = objectStandardParams };                                                             // ab hier dynamische Erzeugung der Berechnungs-Parameter
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="VeraeusserungsgewinnPar16GewerbebetriebObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapVeraeusserungsgewinnPar16GewerbebetriebObParamsObjectId5(int yearIndex)
        {
            // ObjectId 5 is the Gewerbebetrieb variant with taxation under
            // BesteuerungNachPar34Abs3 requested.
            var veraeusserungsgewinnPar16GewerbebetriebObParams = CreateVeraeusserungsgewinnPar16GewerbebetriebObParams(5);

            veraeusserungsgewinnPar16GewerbebetriebObParams.Veraeusserungsgewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2610, yearIndex);  // MnemonikHoeheVeraeusserungsgewinn

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(veraeusserungsgewinnPar16GewerbebetriebObParams, new VeraeusserungsgewinnPar16GewerbebetriebObParams()))
            {
                // As with ObjectId 4, the flags are applied only to a non-empty gain.
                return;
            }

            veraeusserungsgewinnPar16GewerbebetriebObParams.Freibetrag16Abs4Beantragt = false;
            // This true is the only difference from the ObjectId 4 method apart from the variable
            // number.
            veraeusserungsgewinnPar16GewerbebetriebObParams.BesteuerungNachPar34Abs3Beantragt = true;

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16GewerbebetriebObParams", veraeusserungsgewinnPar16GewerbebetriebObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="VeraeusserungsgewinnPar16GewerbebetriebObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapVeraeusserungsgewinnPar16GewerbebetriebObParamsObjectId5Ehegatte(int yearIndex)
        {
            // Spouse counterpart of ObjectId 5, read from 2782.
            var veraeusserungsgewinnPar16GewerbebetriebObParams = CreateVeraeusserungsgewinnPar16GewerbebetriebObParams(5);

            veraeusserungsgewinnPar16GewerbebetriebObParams.Veraeusserungsgewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2782, yearIndex);  // MnemonikHoeheVeraeusserungsgewinn

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(veraeusserungsgewinnPar16GewerbebetriebObParams, new VeraeusserungsgewinnPar16GewerbebetriebObParams()))
            {
                // An empty spouse gain is skipped before the flags are set.
                return;
            }

            veraeusserungsgewinnPar16GewerbebetriebObParams.Freibetrag16Abs4Beantragt = false;
            // Like the taxpayer's ObjectId 5 entry, BesteuerungNachPar34Abs3Beantragt is true.
            veraeusserungsgewinnPar16GewerbebetriebObParams.BesteuerungNachPar34Abs3Beantragt = true;

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16GewerbebetriebObParams", veraeusserungsgewinnPar16GewerbebetriebObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="SelbstaendigeArbeitObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapSelbstaendigeArbeitObParams(int yearIndex)
        {
            // Created with ObjectId 7; the Kapitalgesellschaft variant of the same type uses 8.
            var selbstaendigeArbeitObParams = CreateSelbstaendigeArbeitObParams();

            // Either Gewinn or SteuerfreieTeileinkuenfte alone is enough to add the object.
            selbstaendigeArbeitObParams.Gewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2634, yearIndex);                  // MnemonikGesamtbetragGewinn
            selbstaendigeArbeitObParams.SteuerfreieTeileinkuenfte = (decimal?)TesterwProvider.DOUBLE_DVAR(2641, yearIndex);// MnemonikSteuerfreieTeileinkuenfteAllgemein

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(selbstaendigeArbeitObParams, new SelbstaendigeArbeitObParams()))
            {
                // Both fields at default means no entry for selbständige Arbeit with ObjectId 7.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", selbstaendigeArbeitObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="SelbstaendigeArbeitObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapSelbstaendigeArbeitObParamsEhegatte(int yearIndex)
        {
            // Spouse variant, read from 2806 and 2813.
            var selbstaendigeArbeitObParams = CreateSelbstaendigeArbeitObParams();

            selbstaendigeArbeitObParams.Gewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2806, yearIndex);                  // MnemonikGesamtbetragGewinn
            selbstaendigeArbeitObParams.SteuerfreieTeileinkuenfte = (decimal?)TesterwProvider.DOUBLE_DVAR(2813, yearIndex);// MnemonikSteuerfreieTeileinkuenfteAllgemein

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(selbstaendigeArbeitObParams, new SelbstaendigeArbeitObParams()))
            {
                // Same skip rule as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", selbstaendigeArbeitObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ <see cref="SelbstaendigeArbeitObParams"/> und setzt deren StandardData Eigenschaft ein.
        /// </summary>
        /// <returns>Das erzeugt Objekt vom Typ <see cref="SelbstaendigeArbeitObParams"/></returns>
        private SelbstaendigeArbeitObParams CreateSelbstaendigeArbeitObParams()
        {
            // Fixed ObjectId 7, as for Gewerbebetrieb; the dictionary key keeps the two apart.
            var objectStandardParams = CloneStandardParams();
            objectStandardParams.ObjectId = 7;                                                                                                              // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            return new SelbstaendigeArbeitObParams { StandardData = objectStandardParams };                                                                // ab hier dynamische Erzeugung der Berechnungs-Parameter
        }

        /// <summary>
        /// Einlesen und Hinzufügen von Berechnungsparameter vom Typ <see cref="ThesaurierungsbeguenstigungObParams"/> für den Steuerpflichtigen für die Einkunftsart selbständige Arbeit.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapThesaurierungsbeguenstigungObParamsSelbstaendig(int yearIndex)
        {
            // This goes under the same key as the Gewerbebetrieb Thesaurierung set, with
            // Einkunftsart 2 instead of 1.
            var thesaurierungsbeguenstigungObParams = CreateThesaurierungsbeguenstigungObParamsSelbstaendig();

            thesaurierungsbeguenstigungObParams.BeantragterBeguenstigungsbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2493, yearIndex);  // MnemonikBeantragterBeguenstigungsbetrag
            thesaurierungsbeguenstigungObParams.BeantragterNachversteuerungsbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2492, yearIndex);// MnemonikBeantragterNachversteuerungsbetrag
            // Set before the empty check, like Einkunftsart 1 in the Gewerbebetrieb variant; the
            // check compares with the same Einkunftsart, so empty amounts add no entry.
            thesaurierungsbeguenstigungObParams.Einkunftsart = (short)2;                                                                     // feste Zuordnung auf selbständige Arbeit

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(thesaurierungsbeguenstigungObParams, new ThesaurierungsbeguenstigungObParams { Einkunftsart = thesaurierungsbeguenstigungObParams.Einkunftsart }))
            {
                // Reached when both amounts are empty.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.ThesaurierungsbeguenstigungObParams", thesaurierungsbeguenstigungObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen von Berechnungsparameter vom Typ <see cref="ThesaurierungsbeguenstigungObParams"/> für den Ehegatten für die Einkunftsart selbständige Arbeit.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapThesaurierungsbeguenstigungObParamsSelbstaendigEhegatte(int yearIndex)
        {
            // Spouse variant, read from 2533 and 2532.
            var thesaurierungsbeguenstigungObParams = CreateThesaurierungsbeguenstigungObParamsSelbstaendig();

            thesaurierungsbeguenstigungObParams.BeantragterBeguenstigungsbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2533, yearIndex);  // MnemonikBeantragterBeguenstigungsbetrag
            thesaurierungsbeguenstigungObParams.BeantragterNachversteuerungsbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2532, yearIndex);// MnemonikBeantragterNachversteuerungsbetrag
            // Einkunftsart 2 marks selbständige Arbeit, as for the taxpayer.
            thesaurierungsbeguenstigungObParams.Einkunftsart = (short)2;                                                                     // feste Zuordnung auf selbständige Arbeit

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(thesaurierungsbeguenstigungObParams, new ThesaurierungsbeguenstigungObParams { Einkunftsart = thesaurierungsbeguenstigungObParams.Einkunftsart }))
            {
                // Same skip condition as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.ThesaurierungsbeguenstigungObParams", thesaurierungsbeguenstigungObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ <see cref="ThesaurierungsbeguenstigungObParams"/> und setzt deren StandardData Eigenschaft ein.
        /// </summary>
        /// <returns>Das erzeugt Objekt vom Typ <see cref="ThesaurierungsbeguenstigungObParams"/></returns>
        private ThesaurierungsbeguenstigungObParams CreateThesaurierungsbeguenstigungObParamsSelbstaendig()
        {
            // ObjectId 7 here too; Einkunftsart tells the two Thesaurierung entries apart, not the
            // id.
            var objectStandardParams = CloneStandardParams();
            objectStandardParams.ObjectId = 7;                                                                             // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            return new ThesaurierungsbeguenstigungObParams { StandardData = objectStandardParams };                        // ab hier dynamische Erzeugung der Berechnungs-Parameter
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="VeraeusserungsgewinnPar16SelbstaendigObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        /// <param name="standardParamsObjectId">StandardData Id, die für die ObjektId der Param-Instanz verwendet wird</param>
        private void MapVeraeusserungsgewinnPar16SelbstaendigObParams(int yearIndex, int standardParamsObjectId)
        {
            // Only ObjectId 4 and 5 read a value. Any other id leaves Veraeusserungsgewinn unset,
            // so the object stays empty and is not added.
            var veraeusserungsgewinnPar16SelbstaendigObParams = CreateVeraeusserungsgewinnPar16SelbstaendigeObParams(standardParamsObjectId);
            // ObjectId 4 pairs with variable 2611, ObjectId 5 with 2612.
            if (standardParamsObjectId == 4)
            {
                veraeusserungsgewinnPar16SelbstaendigObParams.Veraeusserungsgewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2611, yearIndex);  // MnemonikHoeheVeraeusserungsgewinn
            }
            else if (standardParamsObjectId == 5)
            {
                veraeusserungsgewinnPar16SelbstaendigObParams.Veraeusserungsgewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2612, yearIndex);  // MnemonikHoeheVeraeusserungsgewinn
            }

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(veraeusserungsgewinnPar16SelbstaendigObParams, new VeraeusserungsgewinnPar16GewerbebetriebObParams()))
            {
                return;
            }

            // Set only after the empty check so that the flag itself does not make the object
            // count as filled.
            veraeusserungsgewinnPar16SelbstaendigObParams.Freibetrag16Abs4Beantragt = false;

            // The id decides the flag: 4 gives false, 5 gives true. This matches the fixed pairs
            // used for Gewerbebetrieb.
            if (standardParamsObjectId == 4)
            {
                // wenn wenn Standardparam 4 dann BesteuerungNachPar34Abs3Beantragt = false
                veraeusserungsgewinnPar16SelbstaendigObParams.BesteuerungNachPar34Abs3Beantragt = false;
            }
            else if (standardParamsObjectId == 5)
            {
                // wenn wenn Standardparam 5 dann BesteuerungNachPar34Abs3Beantragt = true
                veraeusserungsgewinnPar16SelbstaendigObParams.BesteuerungNachPar34Abs3Beantragt = true;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16SelbstaendigObParams", veraeusserungsgewinnPar16SelbstaendigObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="VeraeusserungsgewinnPar16SelbstaendigObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        /// <param name="standardParamsObjectId">StandardData Id, die für die ObjektId der Param-Instanz verwendet wird</param>
        private void MapVeraeusserungsgewinnPar16SelbstaendigObParamsEhegatte(int yearIndex, int standardParamsObjectId)
        {
            // Spouse variant; only ObjectId 4 and 5 read a value.
            var veraeusserungsgewinnPar16SelbstaendigObParams = CreateVeraeusserungsgewinnPar16SelbstaendigeObParams(standardParamsObjectId);

            // ObjectId 4 reads 2783 and ObjectId 5 reads 2784 for the spouse.
            if (standardParamsObjectId == 4)
            {
                veraeusserungsgewinnPar16SelbstaendigObParams.Veraeusserungsgewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2783, yearIndex);      // MnemonikHoeheVeraeusserungsgewinn
            }
            else if (standardParamsObjectId == 5)
            {
                veraeusserungsgewinnPar16SelbstaendigObParams.Veraeusserungsgewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2784, yearIndex);      // MnemonikHoeheVeraeusserungsgewinn
            }

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(veraeusserungsgewinnPar16SelbstaendigObParams, new VeraeusserungsgewinnPar16GewerbebetriebObParams()))
            {
                return;
            }

            // As for the taxpayer, the flag is set only once a gain is present.
            veraeusserungsgewinnPar16SelbstaendigObParams.Freibetrag16Abs4Beantragt = false;

            // Same id-to-flag rule as the taxpayer: 4 gives false, 5 gives true.
            if (standardParamsObjectId == 4)
            {
                // wenn wenn Standardparam 4 dann BesteuerungNachPar34Abs3Beantragt = false
                veraeusserungsgewinnPar16SelbstaendigObParams.BesteuerungNachPar34Abs3Beantragt = false;
            }
            else if (standardParamsObjectId == 5)
            {
                // wenn wenn Standardparam 5 dann BesteuerungNachPar34Abs3Beantragt = true
                veraeusserungsgewinnPar16SelbstaendigObParams.BesteuerungNachPar34Abs3Beantragt = true;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16SelbstaendigObParams", veraeusserungsgewinnPar16SelbstaendigObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ <see cref="VeraeusserungsgewinnPar16SelbstaendigObParams"/>, setzt deren StandardData Eigenschaft ein und setzt die übergebene Objekt-Id.
        /// </summary>
        /// <param name="standardParamsObjectId">StandardData Id, die für die ObjektId der Param-Instanz verwendet wird</param>
        /// <returns>Ein eingehängtes Objekt vom Typ <see cref="VeraeusserungsgewinnPar16SelbstaendigObParams"/>.</returns>
        private VeraeusserungsgewinnPar16SelbstaendigObParams CreateVeraeusserungsgewinnPar16SelbstaendigeObParams(int standardParamsObjectId)
        {
            // The id passed in, 4 or 5, is written into this person's standard data copy.
            var objectStandardParams = CloneStandardParams();
            objectStandardParams.ObjectId = standardParamsObjectId;                                                                  // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            return new VeraeusserungsgewinnPar16SelbstaendigObParams { StandardData = objectStandardParams };                // ab hier dynamische Erzeugung der Berechnungs-Parameter
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="SelbstaendigeArbeitObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapSelbstaendigeArbeitObParamsKapitalgesellschaft(int yearIndex)
        {
            // This is the second SelbstaendigeArbeitObParams entry per person, set apart from the
            // first by ObjectId 8.
            var selbstaendigeArbeitObParams = CreateSelbstaendigeArbeitObParamsKapitalgesellschaft();

            // Only Gewinn is read here; SteuerfreieTeileinkuenfte stays at its default.
            selbstaendigeArbeitObParams.Gewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2717, yearIndex);   // MnemonikGesamtbetragGewinn

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(selbstaendigeArbeitObParams, new SelbstaendigeArbeitObParams()))
            {
                // No Gewinn means no ObjectId 8 entry.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", selbstaendigeArbeitObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="SelbstaendigeArbeitObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapSelbstaendigeArbeitObParamsKapitalgesellschaftEhegatte(int yearIndex)
        {
            // Spouse variant of the ObjectId 8 entry, read from 2865.
            var selbstaendigeArbeitObParams = CreateSelbstaendigeArbeitObParamsKapitalgesellschaft();

            selbstaendigeArbeitObParams.Gewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2865, yearIndex);   // MnemonikGesamtbetragGewinn

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(selbstaendigeArbeitObParams, new SelbstaendigeArbeitObParams()))
            {
                // Same skip rule as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.SelbstaendigeArbeitObParams", selbstaendigeArbeitObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ <see cref="SelbstaendigeArbeitObParams"/> und setzt deren StandardData Eigenschaft ein.
        /// </summary>
        /// <returns>Das erzeugt Objekt vom Typ <see cref="SelbstaendigeArbeitObParams"/></returns>
        private SelbstaendigeArbeitObParams CreateSelbstaendigeArbeitObParamsKapitalgesellschaft()
        {
            var objectStandardParams = StandardParamsObject.Clone() as StandardParams;
            objectStandardParams.ObjectId = 8;                                                                                                                              // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            return new SelbstaendigeArbeitObParams { StandardData = objectStandardParams };                                                                                 // ab hier dynamische Erzeugung der Berechnungs-Parameter
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="ArbeitslohnObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapArbeitslohnObParams(int yearIndex)
        {
            // ObjectId 3 is set in CreateArbeitslohnObParams.
            var arbeitslohnObParams = CreateArbeitslohnObParams();

            arbeitslohnObParams.LaufendeEinnahmeInklusiveVersorgungsbezug = (decimal?)TesterwProvider.DOUBLE_DVAR(2720, yearIndex);                      // MnemonikMonatlicheBruttoeinnahme
            // SelbstermittelteLohnsteuerVerwenden is set before the empty check. Whether an entry
            // without income is skipped therefore depends on the default of this flag in
            // ArbeitslohnObParams.
            arbeitslohnObParams.SelbstermittelteLohnsteuerVerwenden = true;                                                                                // Hardwert TOPOSPMONVG-913

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(arbeitslohnObParams, new ArbeitslohnObParams()))
            {
                // Skipped only when the instance matches a default instance, including the flag
                // set above.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.ArbeitslohnObParams", arbeitslohnObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="ArbeitslohnObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapArbeitslohnObParamsEhegatte(int yearIndex)
        {
            // Spouse variant; the flag is assigned first here, the same fields are set, and the
            // result is the same.
            var arbeitslohnObParams = CreateArbeitslohnObParams();

            arbeitslohnObParams.SelbstermittelteLohnsteuerVerwenden = true;                                                                                // Hardwert TOPOSPMONVG-913
            // The spouse's income comes from 2868.
            arbeitslohnObParams.LaufendeEinnahmeInklusiveVersorgungsbezug = (decimal?)TesterwProvider.DOUBLE_DVAR(2868, yearIndex);                      // MnemonikMonatlicheBruttoeinnahme

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(arbeitslohnObParams, new ArbeitslohnObParams()))
            {
                // Same skip condition as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.ArbeitslohnObParams", arbeitslohnObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ <see cref="ArbeitslohnObParams"/> und setzt deren StandardData Eigenschaft ein.
        /// </summary>
        /// <returns>Das erzeugt Objekt vom Typ <see cref="ArbeitslohnObParams"/></returns>
        private ArbeitslohnObParams CreateArbeitslohnObParams()
        {
            // ObjectId 3 is fixed for wage income.
            var objectStandardParams = CloneStandardParams();
            objectStandardParams.ObjectId = 3;                                                                                                              // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            return new ArbeitslohnObParams { StandardData = objectStandardParams };                                                                        // ab hier dynamische Erzeugung der Berechnungs-Parameter
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="NichtselbstaendigeArbeitWerbungskostenObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapNichtselbstaendigeArbeitWerbungskostenObParams(int yearIndex)
        {
            // Only SonstigeWerbungskosten is filled; the entry exists only when that value is
            // present.
            var nichtselbstaendigerArbeitWerbungskostenObParams = CreateNichtselbstaendigeArbeitWerbungskostenObParams();

            nichtselbstaendigerArbeitWerbungskostenObParams.SonstigeWerbungskosten = (decimal?)TesterwProvider.DOUBLE_DVAR(2721, yearIndex);  // MnemonikBeruflichVeranlassteAufwendungenFestgestellt

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(nichtselbstaendigerArbeitWerbungskostenObParams, new NichtselbstaendigeArbeitWerbungskostenObParams()))
            {
                // No value means no Werbungskosten entry for the person.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitWerbungskostenObParams", nichtselbstaendigerArbeitWerbungskostenObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="NichtselbstaendigeArbeitWerbungskostenObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapNichtselbstaendigeArbeitWerbungskostenObParamsEhegatte(int yearIndex)
        {
            // Spouse variant, read from 2869.
            var nichtselbstaendigerArbeitWerbungskostenObParams = CreateNichtselbstaendigeArbeitWerbungskostenObParams();

            nichtselbstaendigerArbeitWerbungskostenObParams.SonstigeWerbungskosten = (decimal?)TesterwProvider.DOUBLE_DVAR(2869, yearIndex);  // MnemonikBeruflichVeranlassteAufwendungenFestgestellt

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(nichtselbstaendigerArbeitWerbungskostenObParams, new NichtselbstaendigeArbeitWerbungskostenObParams()))
            {
                // Same skip rule as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitWerbungskostenObParams", nichtselbstaendigerArbeitWerbungskostenObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ <see cref="NichtselbstaendigeArbeitWerbungskostenObParams"/> und setzt deren StandardData Eigenschaft ein.
        /// </summary>
        /// <returns>Das erzeugt Objekt vom Typ <see cref="NichtselbstaendigeArbeitWerbungskostenObParams"/></returns>
        private NichtselbstaendigeArbeitWerbungskostenObParams CreateNichtselbstaendigeArbeitWerbungskostenObParams()
        {
            // ObjectId 2 is fixed for this type.
            var objectStandardParams = CloneStandardParams();
            objectStandardParams.ObjectId = 2;                                                                                                                              // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            return new NichtselbstaendigeArbeitWerbungskostenObParams { StandardData = objectStandardParams };                                                              // ab hier dynamische Erzeugung der Berechnungs-Parameter
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="VermietungVerpachtungObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapVermietungVerpachtungObParams(int yearIndex)
        {
            // AnteilAnImmobilie is always 100 here, so the full rental income is attributed to
            // this person.
            const int maxPercentage = 100;

            var vermietungVerpachtungObParams = CreateVermietungVerpachtungObParams();

            // Set before the empty check. Whether an entry with no income is skipped therefore
            // depends on the default AnteilAnImmobilie of VermietungVerpachtungObParams.
            vermietungVerpachtungObParams.AnteilAnImmobilie = maxPercentage;                                                                               // Hardwert TOPOSPMONVG-914
            // Einnahmen is the only value read from input for rental income.
            vermietungVerpachtungObParams.Einnahmen = (decimal?)TesterwProvider.DOUBLE_DVAR(2725, yearIndex);                                             // MnemonikMonatlicheMieteinnahmenNebenkosten

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(vermietungVerpachtungObParams, new VermietungVerpachtungObParams()))
            {
                // Reached only when the instance matches a default instance, including
                // AnteilAnImmobilie.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VermietungVerpachtungObParams", vermietungVerpachtungObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="VermietungVerpachtungObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapVermietungVerpachtungObParamsEhegatte(int yearIndex)
        {
            // The spouse is also given a 100 percent share.
            const int maxPercentage = 100;

            var vermietungVerpachtungObParams = CreateVermietungVerpachtungObParams();

            vermietungVerpachtungObParams.AnteilAnImmobilie = maxPercentage;                                                                        // Hardwert TOPOSPMONVG-914
            // The spouse's rental income comes from 2873.
            vermietungVerpachtungObParams.Einnahmen = (decimal?)TesterwProvider.DOUBLE_DVAR(2873, yearIndex);                                      // MnemonikMonatlicheMieteinnahmenNebenkosten

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(vermietungVerpachtungObParams, new VermietungVerpachtungObParams()))
            {
                // Same skip condition as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VermietungVerpachtungObParams", vermietungVerpachtungObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ <see cref="VermietungVerpachtungObParams"/> und setzt deren StandardData Eigenschaft ein.
        /// </summary>
        /// <returns>Das erzeugt Objekt vom Typ <see cref="VermietungVerpachtungObParams"/></returns>
        private VermietungVerpachtungObParams CreateVermietungVerpachtungObParams()
        {
            var objectStandardParams = CloneStandardParams();
            // ObjectId 13 is fixed for rental income.
            objectStandardParams.ObjectId = 13;                                                                                                              // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            return new VermietungVerpachtungObParams { StandardData = objectStandardParams };                                                               // ab hier dynamische Erzeugung der Berechnungs-Parameter
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ  <see cref="KapitalertraegeAndereEinkunftsarten2002ObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapKapitalertraegeAndereEinkunftsartenObParamsKapitalgesellschaft(int yearIndex)
        {
            // ObjectId 2 marks the Kapitalgesellschaft variant; the Personengesellschaft variant
            // uses 3 under the same key.
            const int objectId = 2;

            var kapitalertraegeAndereEinkunftsarten2002ObParams = CreateKapitalertraegeAndereEinkunftsartenObParams(objectId);

            // Kapitalertragsteuer or Solidaritaetszuschlag alone is enough to add the object.
            kapitalertraegeAndereEinkunftsarten2002ObParams.Kapitalertragsteuer = (decimal?)TesterwProvider.DOUBLE_DVAR(2712, yearIndex);             // MnemonikNochNichtAbgeltungsteuerproblematischeKapitalertragsteuer
            kapitalertraegeAndereEinkunftsarten2002ObParams.Solidaritaetszuschlag = (decimal?)TesterwProvider.DOUBLE_DVAR(2713, yearIndex);            // MnemonikNochNichtAbgeltungsteuerproblematischerSolidaritaetszuschlag

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(kapitalertraegeAndereEinkunftsarten2002ObParams, new KapitalertraegeAndereEinkunftsarten2002ObParams()))
            {
                // Both at default means no entry.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegeAndereEinkunftsarten2002ObParams", kapitalertraegeAndereEinkunftsarten2002ObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ  <see cref="KapitalertraegeAndereEinkunftsarten2002ObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapKapitalertraegeAndereEinkunftsartenObParamsKapitalgesellschaftEhegatte(int yearIndex)
        {
            // Spouse variant with ObjectId 2.
            const int objectId = 2;

            var kapitalertraegeAndereEinkunftsarten2002ObParams = CreateKapitalertraegeAndereEinkunftsartenObParams(objectId);

            // The spouse reads from 2860 and 2861.
            kapitalertraegeAndereEinkunftsarten2002ObParams.Kapitalertragsteuer = (decimal?)TesterwProvider.DOUBLE_DVAR(2860, yearIndex);          // MnemonikNochNichtAbgeltungsteuerproblematischeKapitalertragsteuer
            kapitalertraegeAndereEinkunftsarten2002ObParams.Solidaritaetszuschlag = (decimal?)TesterwProvider.DOUBLE_DVAR(2861, yearIndex);         // MnemonikNochNichtAbgeltungsteuerproblematischerSolidaritaetszuschlag

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(kapitalertraegeAndereEinkunftsarten2002ObParams, new KapitalertraegeAndereEinkunftsarten2002ObParams()))
            {
                // Same skip rule as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegeAndereEinkunftsarten2002ObParams", kapitalertraegeAndereEinkunftsarten2002ObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ  <see cref="KapitalertraegeAndereEinkunftsarten2002ObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapKapitalertraegeAndereEinkunftsartenObParamsPersonengesellschaft(int yearIndex)
        {
            // ObjectId 3 sets the Personengesellschaft entry apart from the Kapitalgesellschaft
            // entry under the same key.
            const int objectId = 3;

            var kapitalertraegeAndereEinkunftsarten2002ObParams = CreateKapitalertraegeAndereEinkunftsartenObParams(objectId);

            // The taxpayer reads from 2577 and 2578.
            kapitalertraegeAndereEinkunftsarten2002ObParams.Kapitalertragsteuer = (decimal?)TesterwProvider.DOUBLE_DVAR(2577, yearIndex);            // MnemonikNochNichtAbgeltungsteuerproblematischeKapitalertragsteuer
            kapitalertraegeAndereEinkunftsarten2002ObParams.Solidaritaetszuschlag = (decimal?)TesterwProvider.DOUBLE_DVAR(2578, yearIndex);           // MnemonikNochNichtAbgeltungsteuerproblematischerSolidaritaetszuschlag

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(kapitalertraegeAndereEinkunftsarten2002ObParams, new KapitalertraegeAndereEinkunftsarten2002ObParams()))
            {
                // Same skip rule as the Kapitalgesellschaft variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegeAndereEinkunftsarten2002ObParams", kapitalertraegeAndereEinkunftsarten2002ObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ  <see cref="KapitalertraegeAndereEinkunftsarten2002ObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapKapitalertraegeAndereEinkunftsartenObParamsPersonengesellschaftEhegatte(int yearIndex)
        {
            // Spouse variant with ObjectId 3.
            const int objectId = 3;

            var kapitalertraegeAndereEinkunftsarten2002ObParams = CreateKapitalertraegeAndereEinkunftsartenObParams(objectId);

            // The spouse reads from 2754 and 2755.
            kapitalertraegeAndereEinkunftsarten2002ObParams.Kapitalertragsteuer = (decimal?)TesterwProvider.DOUBLE_DVAR(2754, yearIndex);          // MnemonikNochNichtAbgeltungsteuerproblematischeKapitalertragsteuer
            kapitalertraegeAndereEinkunftsarten2002ObParams.Solidaritaetszuschlag = (decimal?)TesterwProvider.DOUBLE_DVAR(2755, yearIndex);         // MnemonikNochNichtAbgeltungsteuerproblematischerSolidaritaetszuschlag

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(kapitalertraegeAndereEinkunftsarten2002ObParams, new KapitalertraegeAndereEinkunftsarten2002ObParams()))
            {
                // Same skip rule as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegeAndereEinkunftsarten2002ObParams", kapitalertraegeAndereEinkunftsarten2002ObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ  <see cref="KapitalertraegeAndereEinkunftsarten2002ObParams"/> und setzt deren StandardData Eigenschaft ein.
        /// </summary>
        /// <param name="objectId">Die in der Param-Instanz zu verwendende Objekt-Id</param>
        /// <returns>Das erzeugt Objekt vom Typ <see cref="KapitalertraegeAndereEinkunftsarten2002ObParams"/></returns>
        private KapitalertraegeAndereEinkunftsarten2002ObParams CreateKapitalertraegeAndereEinkunftsartenObParams(int objectId)
        {
            // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            var objectStandardParams = CloneStandardParams();
            // The ObjectId is supplied by the caller: 2 or 3.
            objectStandardParams.ObjectId = objectId;

            // ab hier dynamische Erzeugung der Berechnungs-Parameter
            return new KapitalertraegeAndereEinkunftsarten2002ObParams { StandardData = objectStandardParams };
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ  <see cref="KapitalertraegePrivatkonto2009ObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapKapitalertraegePrivatkontoObParamsId2(int yearIndex)
        {
            // Three private account entries share one key and are set apart by ObjectId 2, 3 and
            // 4. Each reads a different set of fields.
            const int objectId = 2;

            var kapitalertraegePrivatkonto2009ObParams = CreateKapitalertraegePrivatkontoObParams(objectId);

            // For ObjectId 2, any one of the four fields read here makes the entry count as
            // filled.
            kapitalertraegePrivatkonto2009ObParams.Kapitalertrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2704, yearIndex);                                     // MnemonikHoeheKapitalertraege

            kapitalertraegePrivatkonto2009ObParams.Kapitalertragsteuer = (decimal?)TesterwProvider.DOUBLE_DVAR(2710, yearIndex);                               // MnemonikNochNichtAbgeltungsteuerproblematischeKapitalertragsteuer
            kapitalertraegePrivatkonto2009ObParams.Solidaritaetszuschlag = (decimal?)TesterwProvider.DOUBLE_DVAR(2711, yearIndex);                              // MnemonikNochNichtAbgeltungsteuerproblematischerSolidaritaetszuschlag

            // Kirchensteuer is read only for ObjectId 2.
            kapitalertraegePrivatkonto2009ObParams.Kirchensteuer = (decimal?)TesterwProvider.DOUBLE_DVAR(2714, yearIndex);                                     // MnemonikNochNichtAbgeltungsteuerpflichtigeKirchensteuerOhneEhegatten

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(kapitalertraegePrivatkonto2009ObParams, new KapitalertraegePrivatkonto2009ObParams()))
            {
                // All four fields at default means no entry.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegePrivatkonto2009ObParams", kapitalertraegePrivatkonto2009ObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ  <see cref="KapitalertraegePrivatkonto2009ObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapKapitalertraegePrivatkontoObParamsId2Ehegatte(int yearIndex)
        {
            // Spouse variant with ObjectId 2.
            const int objectId = 2;

            var kapitalertraegePrivatkonto2009ObParams = CreateKapitalertraegePrivatkontoObParams(objectId);

            // The spouse reads from 2852.
            kapitalertraegePrivatkonto2009ObParams.Kapitalertrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2852, yearIndex);                                    // MnemonikHoeheKapitalertraege

            kapitalertraegePrivatkonto2009ObParams.Kapitalertragsteuer = (decimal?)TesterwProvider.DOUBLE_DVAR(2858, yearIndex);                              // MnemonikNochNichtAbgeltungsteuerproblematischeKapitalertragsteuer
            kapitalertraegePrivatkonto2009ObParams.Solidaritaetszuschlag = (decimal?)TesterwProvider.DOUBLE_DVAR(2859, yearIndex);                             // MnemonikNochNichtAbgeltungsteuerproblematischerSolidaritaetszuschlag

            // The spouse's Kirchensteuer comes from 2862.
            kapitalertraegePrivatkonto2009ObParams.Kirchensteuer = (decimal?)TesterwProvider.DOUBLE_DVAR(2862, yearIndex);                                    // MnemonikNochNichtAbgeltungsteuerpflichtigeKirchensteuerOhneEhegatten

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(kapitalertraegePrivatkonto2009ObParams, new KapitalertraegePrivatkonto2009ObParams()))
            {
                // Same skip rule as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegePrivatkonto2009ObParams", kapitalertraegePrivatkonto2009ObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ  <see cref="KapitalertraegePrivatkonto2009ObParams"/> und setzt deren StandardData Eigenschaft ein.
        /// </summary>
        /// <param name="standardParamsObjectId">StandardData Id, die für die ObjektId der Param-Instanz verwendet wird</param>
        /// <returns>Das erzeugt Objekt vom Typ <see cref="KapitalertraegePrivatkonto2009ObParams"/></returns>
        private KapitalertraegePrivatkonto2009ObParams CreateKapitalertraegePrivatkontoObParams(int standardParamsObjectId)
        {
            // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            var objectStandardParams = CloneStandardParams();
            // The id is supplied by the caller: 2, 3 or 4.
            objectStandardParams.ObjectId = standardParamsObjectId;

            // Dynamische Erzeugung der Berechnungs-Parameter
            return new KapitalertraegePrivatkonto2009ObParams { StandardData = objectStandardParams };
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ  <see cref="KapitalertraegePrivatkonto2009ObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapKapitalertraegePrivatkontoObParamsId3(int yearIndex)
        {
            // ObjectId 3 reads only Kapitalertrag; the tax fields stay at their defaults.
            const int objectId = 3;

            var kapitalertraegePrivatkonto2009ObParams = CreateKapitalertraegePrivatkontoObParams(objectId);

            // The taxpayer reads from 2723.
            kapitalertraegePrivatkonto2009ObParams.Kapitalertrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2723, yearIndex);                          // MnemonikHoeheKapitalertraege

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(kapitalertraegePrivatkonto2009ObParams, new KapitalertraegePrivatkonto2009ObParams()))
            {
                // No Kapitalertrag means no ObjectId 3 entry.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegePrivatkonto2009ObParams", kapitalertraegePrivatkonto2009ObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ  <see cref="KapitalertraegePrivatkonto2009ObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapKapitalertraegePrivatkontoObParamsId3Ehegatte(int yearIndex)
        {
            // Spouse variant with ObjectId 3.
            const int objectId = 3;

            var kapitalertraegePrivatkonto2009ObParams = CreateKapitalertraegePrivatkontoObParams(objectId);

            // The spouse reads from 2871.
            kapitalertraegePrivatkonto2009ObParams.Kapitalertrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2871, yearIndex);                       // MnemonikHoeheKapitalertraege

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(kapitalertraegePrivatkonto2009ObParams, new KapitalertraegePrivatkonto2009ObParams()))
            {
                // Same skip rule as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegePrivatkonto2009ObParams", kapitalertraegePrivatkonto2009ObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ  <see cref="KapitalertraegePrivatkonto2009ObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapKapitalertraegePrivatkontoObParamsId4(int yearIndex)
        {
            // ObjectId 4 reads Kapitalertrag with Kapitalertragsteuer and Solidaritaetszuschlag,
            // without Kirchensteuer.
            const int objectId = 4;

            var kapitalertraegePrivatkonto2009ObParams = CreateKapitalertraegePrivatkontoObParams(objectId);

            // The taxpayer reads from 2616, 2618 and 2615.
            kapitalertraegePrivatkonto2009ObParams.Kapitalertrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2616, yearIndex);                                     // MnemonikHoeheKapitalertraege
            kapitalertraegePrivatkonto2009ObParams.Kapitalertragsteuer = (decimal?)TesterwProvider.DOUBLE_DVAR(2618, yearIndex);                               // MnemonikNochNichtAbgeltungsteuerproblematischeKapitalertragsteuer
            kapitalertraegePrivatkonto2009ObParams.Solidaritaetszuschlag = (decimal?)TesterwProvider.DOUBLE_DVAR(2615, yearIndex);                              // MnemonikNochNichtAbgeltungsteuerproblematischerSolidaritaetszuschlag

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(kapitalertraegePrivatkonto2009ObParams, new KapitalertraegePrivatkonto2009ObParams()))
            {
                // All three fields at default means no entry.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegePrivatkonto2009ObParams", kapitalertraegePrivatkonto2009ObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ  <see cref="KapitalertraegePrivatkonto2009ObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapKapitalertraegePrivatkontoObParamsId4Ehegatte(int yearIndex)
        {
            // Spouse variant with ObjectId 4.
            const int objectId = 4;

            var kapitalertraegePrivatkonto2009ObParams = CreateKapitalertraegePrivatkontoObParams(objectId);

            // The spouse reads from 2788, 2790 and 2787.
            kapitalertraegePrivatkonto2009ObParams.Kapitalertrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2788, yearIndex);                                    // MnemonikHoeheKapitalertraege
            kapitalertraegePrivatkonto2009ObParams.Kapitalertragsteuer = (decimal?)TesterwProvider.DOUBLE_DVAR(2790, yearIndex);                              // MnemonikNochNichtAbgeltungsteuerproblematischeKapitalertragsteuer
            kapitalertraegePrivatkonto2009ObParams.Solidaritaetszuschlag = (decimal?)TesterwProvider.DOUBLE_DVAR(2787, yearIndex);                             // MnemonikNochNichtAbgeltungsteuerproblematischerSolidaritaetszuschlag

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(kapitalertraegePrivatkonto2009ObParams, new KapitalertraegePrivatkonto2009ObParams()))
            {
                // Same skip rule as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegePrivatkonto2009ObParams", kapitalertraegePrivatkonto2009ObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ  <see cref="KapitalertraegeTariflicheBesteuerung2009ObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapKapitalertraegeTariflicheBesteuerungObParamsId2(int yearIndex)
        {
            // ObjectId 2 fills only the UnternehmerischeBeteiligung fields; ObjectId 3 fills the
            // SonstigeKapitalforderung fields under the same key.
            const int objectId = 2;

            var kapitalertraegeTariflicheBesteuerung2009ObParams = CreateKapitalertraegeTariflicheBesteuerungObParams(objectId);

            // Either field alone is enough to add the entry.
            kapitalertraegeTariflicheBesteuerung2009ObParams.UnternehmerischeBeteiligung = (decimal?)TesterwProvider.DOUBLE_DVAR(2705, yearIndex);            // MnemonikKeinesfallsAbgeltungsteuerfaehigeKapitalertraegeUnternehmerischeBeteiligung
            kapitalertraegeTariflicheBesteuerung2009ObParams.WerbungkostenUnternehmerischeBeteiligung = (decimal?)TesterwProvider.DOUBLE_DVAR(2706, yearIndex); // MnemonikKeinesfallsAbgeltungsteuerfaehigeKapitalertraegeUnternehmerischeBeteiligungWerbungskosten

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(kapitalertraegeTariflicheBesteuerung2009ObParams, new KapitalertraegeTariflicheBesteuerung2009ObParams()))
            {
                // Both fields at default means no entry.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegeTariflicheBesteuerung2009ObParams", kapitalertraegeTariflicheBesteuerung2009ObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ  <see cref="KapitalertraegeTariflicheBesteuerung2009ObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapKapitalertraegeTariflicheBesteuerungObParamsId2Ehegatte(int yearIndex)
        {
            // Spouse variant with ObjectId 2.
            const int objectId = 2;

            var kapitalertraegeTariflicheBesteuerung2009ObParams = CreateKapitalertraegeTariflicheBesteuerungObParams(objectId);

            // The spouse reads from 2853 and 2854.
            kapitalertraegeTariflicheBesteuerung2009ObParams.UnternehmerischeBeteiligung = (decimal?)TesterwProvider.DOUBLE_DVAR(2853, yearIndex);        // MnemonikKeinesfallsAbgeltungsteuerfaehigeKapitalertraegeUnternehmerischeBeteiligung
            kapitalertraegeTariflicheBesteuerung2009ObParams.WerbungkostenUnternehmerischeBeteiligung = (decimal?)TesterwProvider.DOUBLE_DVAR(2854, yearIndex); // MnemonikKeinesfallsAbgeltungsteuerfaehigeKapitalertraegeUnternehmerischeBeteiligungWerbungskosten

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(kapitalertraegeTariflicheBesteuerung2009ObParams, new KapitalertraegeTariflicheBesteuerung2009ObParams()))
            {
                // Same skip rule as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegeTariflicheBesteuerung2009ObParams", kapitalertraegeTariflicheBesteuerung2009ObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ  <see cref="KapitalertraegeTariflicheBesteuerung2009ObParams"/> und setzt deren StandardData Eigenschaft ein.
        /// </summary>
        /// <param name="standardParamsObjectId">StandardData Id, die für die ObjektId der Param-Instanz verwendet wird</param>
        /// <returns>Das erzeugt Objekt vom Typ <see cref="KapitalertraegeTariflicheBesteuerung2009ObParams"/></returns>
        private KapitalertraegeTariflicheBesteuerung2009ObParams CreateKapitalertraegeTariflicheBesteuerungObParams(int standardParamsObjectId)
        {
            // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            var objectStandardParams = CloneStandardParams();
            // The id is supplied by the caller: 2 or 3.
            objectStandardParams.ObjectId = standardParamsObjectId;

            // Dynamische Erzeugung der Berechnungs-Parameter
            return new KapitalertraegeTariflicheBesteuerung2009ObParams { StandardData = objectStandardParams };
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ  <see cref="KapitalertraegeTariflicheBesteuerung2009ObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapKapitalertraegeTariflicheBesteuerungObParamsId3(int yearIndex)
        {
            // ObjectId 3 carries only the SonstigeKapitalforderung amounts.
            const int objectId = 3;

            var kapitalertraegeTariflicheBesteuerung2009ObParams = CreateKapitalertraegeTariflicheBesteuerungObParams(objectId);

            // The taxpayer reads from 2699 and 2700.
            kapitalertraegeTariflicheBesteuerung2009ObParams.SonstigeKapitalforderung = (decimal?)TesterwProvider.DOUBLE_DVAR(2699, yearIndex);             // MnemonikKeinesfallsAbgeltungsteuerfaehigeKapitalertraegeSonstigeKapitalforderung
            kapitalertraegeTariflicheBesteuerung2009ObParams.WerbungkostenSonstigeKapitalforderung = (decimal?)TesterwProvider.DOUBLE_DVAR(2700, yearIndex); // MnemonikKeinesfallsAbgeltungsteuerfaehigeKapitalertraegeSonstigeKapitalforderungWerbungskosten

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(kapitalertraegeTariflicheBesteuerung2009ObParams, new KapitalertraegeTariflicheBesteuerung2009ObParams()))
            {
                // Both fields at default means no entry.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegeTariflicheBesteuerung2009ObParams", kapitalertraegeTariflicheBesteuerung2009ObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ  <see cref="KapitalertraegeTariflicheBesteuerung2009ObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapKapitalertraegeTariflicheBesteuerungObParamsId3Ehegatte(int yearIndex)
        {
            // Spouse variant with ObjectId 3.
            const int objectId = 3;

            var kapitalertraegeTariflicheBesteuerung2009ObParams = CreateKapitalertraegeTariflicheBesteuerungObParams(objectId);

            // The spouse reads from 2847 and 2848.
            kapitalertraegeTariflicheBesteuerung2009ObParams.SonstigeKapitalforderung = (decimal?)TesterwProvider.DOUBLE_DVAR(2847, yearIndex);            // MnemonikKeinesfallsAbgeltungsteuerfaehigeKapitalertraegeSonstigeKapitalforderung
            kapitalertraegeTariflicheBesteuerung2009ObParams.WerbungkostenSonstigeKapitalforderung = (decimal?)TesterwProvider.DOUBLE_DVAR(2848, yearIndex);// MnemonikKeinesfallsAbgeltungsteuerfaehigeKapitalertraegeSonstigeKapitalforderungWerbungskosten

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(kapitalertraegeTariflicheBesteuerung2009ObParams, new KapitalertraegeTariflicheBesteuerung2009ObParams()))
            {
                // Same skip rule as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.KapitalertraegeTariflicheBesteuerung2009ObParams", kapitalertraegeTariflicheBesteuerung2009ObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="Spenden2008ObParams"/> für den Steuerpflichtigen.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapSpenden2008ObParams(int yearIndex)
        {
            // ObjectId 2 is fixed for donations.
            var spenden2008ObParams = CreateSpenden2008ObParams();

            // SteuerbeguenstigterZweck is the only donation field filled.
            spenden2008ObParams.SteuerbeguenstigterZweck = (decimal?)TesterwProvider.DOUBLE_DVAR(2579, yearIndex);  // MnemonikSummeSteuerbeguenstigterZweck

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(spenden2008ObParams, new Spenden2008ObParams()))
            {
                // An empty value means no donations entry.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.Spenden2008ObParams", spenden2008ObParams);
        }

        /// <summary>
        /// Einlesen und Hinzufügen der Berechnungsparameter vom Typ <see cref="Spenden2008ObParams"/> für den Ehegatten.
        /// Die Felder werden gemappt, hinzugefügt, wenn das Mapping-Ergebnis Berechnungswirksame Werte beinhaltet.
        /// </summary>
        /// <param name="yearIndex">Berechnungsjahr (0-basiert)</param>
        private void MapSpenden2008ObParamsEhegatte(int yearIndex)
        {
            // Spouse variant.
            var spenden2008ObParams = CreateSpenden2008ObParams();

            // The spouse reads from 2756.
            spenden2008ObParams.SteuerbeguenstigterZweck = (decimal?)TesterwProvider.DOUBLE_DVAR(2756, yearIndex);      // MnemonikSummeSteuerbeguenstigterZweck

            // wenn Parameter nicht gefüllt, diesen nicht in SteuerberechnungParams hinzufügen
            if (MappingHelper.CheckParamIsEmpty(spenden2008ObParams, new Spenden2008ObParams()))
            {
                // Same skip rule as the taxpayer variant.
                return;
            }

            // In Objekt einfügen
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.Spenden2008ObParams", spenden2008ObParams);
        }

        /// <summary>
        /// Erzeugt ein Objekt vom Typ <see cref="Spenden2008ObParams"/> und setzt deren StandardData Eigenschaft ein.
        /// </summary>
        /// <returns>Das erzeugt Objekt vom Typ <see cref="Spenden2008ObParams"/></returns>
        private Spenden2008ObParams CreateSpenden2008ObParams()
        {
            var objectStandardParams = CloneStandardParams();
            // ObjectId 2 is fixed for donations; the dictionary key sets this entry apart from
            // other ObjectId 2 entries.
            objectStandardParams.ObjectId = 2;                                                                   // Objekt-Id mit fix hinterlegtem Wert in StandardParams
            return new Spenden2008ObParams { StandardData = objectStandardParams };               // ab hier dynamische Erzeugung der Berechnungs-Parameter
        }
    }
}
