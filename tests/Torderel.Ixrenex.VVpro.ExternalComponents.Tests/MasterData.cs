/*
 * Builds the test master data and writes it, once per test process, as two XML files in the
 * relative folder SddData. The browse file holds three contacts, their change timestamps, one
 * replacement entry and two Mandanten. The core file holds one bank account's currency.
 * EnsureWritten guards the writing with a lock and a flag and calls Create for the browse part,
 * which uses Anschrift and Kommunikation for the repeated address and contact entries. The public
 * ids and timestamp are shared with the tests, which compare what they read back against them.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Torderel.Ixrenex.VVpro.ExternalComponents;
using Torderel.PFT.DataModelSdd.Contract.Core.V1_2;

namespace Torderel.Ixrenex.VVpro.ExternalComponents.Tests
{
    /// <summary>
    /// The master data the SDD data service stand-in serves in the tests: a browse document of the
    /// contract "Torderel.Sdd.Contract.Browse.1.2" and a core data document of the contract
    /// "Torderel.PFT.DataModelSdd.Contract.Core.1.2" (the bank account's currency), written as the
    /// contracts' own XML into the data folder of app.config (SddData).
    /// </summary>
    internal static class MasterData
    {
        /// <summary>
        /// The tests look each contact up by these ids; FormerPersonId appears only as the
        /// predecessor in the replacement list, never as a contact of its own.
        /// </summary>
        public static readonly Guid PersonId = new Guid("6f1b8a52-1c3e-4a8e-9f65-0b2d7d1e4a01");
        public static readonly Guid FormerPersonId = new Guid("6f1b8a52-1c3e-4a8e-9f65-0b2d7d1e4a00");
        public static readonly Guid CompanyId = new Guid("7a2c9b63-2d4f-4b9f-8a76-1c3e8e2f5b02");
        public static readonly Guid PartnerId = new Guid("7a2c9b63-2d4f-4b9f-8a76-1c3e8e2f5b03");
        public static readonly Guid EoClientId = new Guid("8b3d0c74-3e50-4ca0-9b87-2d4f9f306c03");
        public static readonly Guid OtherClientId = new Guid("9c4e1d85-4f61-4db1-8c98-3e50a0417d04");
        /// <summary>
        /// Change timestamp of the person's Kontakte entry and of every communication entry; the
        /// company's entry is one day later.
        /// </summary>
        public static readonly DateTime KontaktTimestamp = new DateTime(2026, 3, 4, 10, 11, 12);

        private static readonly object Sync = new object();
        /// <summary>
        /// Set only after both files are written, so an exception while writing leaves it false and
        /// the next call writes them again.
        /// </summary>
        private static bool written;

        public static void EnsureWritten()
        {
            // Each MasterDataTests instance calls this; the lock keeps tests run in parallel from
            // writing the same files at once, and once the flag is set every later call returns
            // straight away.
            lock (Sync)
            {
                if (written)
                {
                    return;
                }

                // The folder is relative to the process's current directory and is left as it is
                // if it exists; each StreamWriter below replaces any file of that name.
                Directory.CreateDirectory("SddData");
                using (var writer = new StreamWriter(Path.Combine("SddData", "Torderel.Sdd.Contract.Browse.1.2.xml")))
                {
                    new XmlSerializer(typeof(Browse), new XmlAttributeOverrides()).Serialize(writer, Create());
                }

                var core = new SDD { Bankkonten = new BankkontoTypCollection() };
                // Same IBAN as the company's account in the browse document; CHF is held nowhere
                // else, so the company test's currency can only come from this entry.
                core.Bankkonten.Add(new BankkontoTyp { IBAN = "DE02120300000000202051", Zusatzdaten = new BankkontoTypZusatzdaten { Waehrung = "CHF" } });
                using (var writer = new StreamWriter(Path.Combine("SddData", "Torderel.PFT.DataModelSdd.Contract.Core.1.2.xml")))
                {
                    new XmlSerializer(typeof(SDD), new XmlAttributeOverrides()).Serialize(writer, core);
                }

                written = true;
            }
        }

        private static Browse Create()
        {
            var browse = new Browse();

            var person = new SchnellInformationenKontakt { ID = PersonId, Bezeichnung = "Mustermann, Max" };
            person.Person = new BrowsePersonBasis { Vorname = "Max", Nachname = "Mustermann", ETIN = "MSTRMXXX01" };
            person.Anschriften = new BrowseAnschriftBasisCollection();
            // Listed first and with purpose 1; the test expects the purpose-2 Berlin address, so a
            // reader that took the first entry would fail it.
            person.Anschriften.Add(Anschrift(1, "12345", "Musterstadt", "Nebenweg 2", new DateTime(2026, 1, 1)));
            person.Anschriften.Add(Anschrift(2, "10115", "Berlin", "Hauptstrasse 1", new DateTime(2026, 2, 2)));
            person.Kommunikationsverbindungen = new BrowseKommunikationsverbindungBasisCollection();
            // The purpose is the enum value cast to byte, the type the Art field is given here;
            // medium 1 carries the phone number, medium 2 the mail address.
            person.Kommunikationsverbindungen.Add(Kommunikation(1, "+49 30 123456", (byte)KommunikationZweck.Standardtelefon));
            person.Kommunikationsverbindungen.Add(Kommunikation(2, "max@example.org", (byte)KommunikationZweck.Standardmail));

            var company = new SchnellInformationenKontakt { ID = CompanyId, Bezeichnung = "Muster GmbH", UStIdNr = "DE123456789" };
            company.Unternehmen = new BrowseUnternehmenBasis { Unternehmensbezeichnung = "Muster GmbH" };
            company.Bankverbindungen = new BrowseBankverbindungBasisCollection();
            // The bank number is an int here; the company test expects it back as the text BLZ
            // "12030000".
            company.Bankverbindungen.Add(new BrowseBankverbindungBasis
            {
                Notiz = "Hauptkonto",
                Bankkonto = new BrowseBankkontoBasis
                {
                    Kontonummer = "1234567890",
                    IBAN = "DE02120300000000202051",
                    Bank = new BrowseBankBasis { BIC = "BYLADEM1001", Nummer = 12030000, Land = "DE" }
                }
            });

            var partner = new SchnellInformationenKontakt { ID = PartnerId, Bezeichnung = "Musterfrau, Erika" };
            partner.Person = new BrowsePersonBasis { Vorname = "Erika", Nachname = "Musterfrau" };
            partner.Bankverbindungen = new BrowseBankverbindungBasisCollection();
            // A bank connection with only a note and no Bankkonto, for the test that expects such
            // a partner to still be read as active.
            partner.Bankverbindungen.Add(new BrowseBankverbindungBasis { Notiz = "Konto folgt" });

            browse.SchnellInformationen = new SchnellInformationenKontaktCollection();
            browse.SchnellInformationen.Add(person);
            browse.SchnellInformationen.Add(company);
            browse.SchnellInformationen.Add(partner);

            browse.Kontakte = new BrowseKontaktCollection();
            browse.Kontakte.Add(new BrowseKontakt { ID = PersonId, AenderungsTimestamp = KontaktTimestamp });
            browse.Kontakte.Add(new BrowseKontakt { ID = CompanyId, AenderungsTimestamp = KontaktTimestamp.AddDays(1) });

            browse.RedundanzListe = new BrowseRedundanzEintragCollection();
            // Maps FormerPersonId to PersonId; the entry's own ID is a new Guid on every write.
            browse.RedundanzListe.Add(new BrowseRedundanzEintrag { ID = Guid.NewGuid(), VorgaengerID = FormerPersonId, NachfolgerID = PersonId, Bemerkung = "zusammengefuehrt" });

            browse.Mandanten = new BrowseMandantCollection();
            browse.Mandanten.Add(new BrowseMandant { ID = EoClientId, Nummer = 10001, Name = "EO-Mandant Muster", IstEOMandant = 1 });
            browse.Mandanten.Add(new BrowseMandant { ID = OtherClientId, Nummer = 10002, Name = "Anderer Mandant", IstEOMandant = 0 });
            return browse;
        }

        /// <summary>
        /// Builds an address in DE with exactly one purpose entry of the given kind.
        /// </summary>
        private static BrowseAnschriftBasis Anschrift(byte zweck, string plz, string ort, string strasse, DateTime timestamp)
        {
            var anschrift = new BrowseAnschriftBasis { PLZ = plz, Ort = ort, Strasse = strasse, Land = "DE", AenderungsTimestamp = timestamp };
            anschrift.Verwendungszwecke = new BrowseAnschriftVerwendungszweckBasisCollection();
            anschrift.Verwendungszwecke.Add(new BrowseAnschriftVerwendungszweckBasis { Art = zweck });
            return anschrift;
        }

        private static BrowseKommunikationsverbindungBasis Kommunikation(byte medium, string nummer, byte zweck)
        {
            var kommunikation = new BrowseKommunikationsverbindungBasis { Medium = medium, Nummer = nummer, AenderungsTimestamp = KontaktTimestamp };
            kommunikation.Verwendungszwecke = new BrowseKommunikationsVerwendungszweckBasisCollection();
            kommunikation.Verwendungszwecke.Add(new BrowseKommunikationsVerwendungszweckBasis { Art = zweck });
            return kommunikation;
        }
    }
}
