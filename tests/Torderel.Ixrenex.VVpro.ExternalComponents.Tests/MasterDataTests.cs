/*
 * Reads the master data through SddAccess and checks the results against MasterData's ids and
 * values. It covers a replaced person, a company with its account and currency, and a partner
 * whose bank connection lacks an account. It also covers a Mandant mapped in memory and an id no
 * file holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Ixrenex.VVpro.ExternalComponents;
using Xunit;

namespace Torderel.Ixrenex.VVpro.ExternalComponents.Tests
{
    /// <summary>Master data through SddAccess, read from the SDD data service with XML filter expressions.</summary>
    public class MasterDataTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test first makes sure the data files
        /// exist; MasterData writes them only once.
        /// </summary>
        public MasterDataTests()
        {
            MasterData.EnsureWritten();
        }

        [Fact]
        public void A_replaced_addressee_is_read_from_its_successor_with_address_phone_and_mail()
        {
            // Asked for the former id, the single result keeps that id as AdressatId while
            // ReplacedByAdressatId and all its data come from the successor PersonId.
            ISddAdressat adressat = new SddAccess().GetSddAdressaten(new List<Guid> { MasterData.FormerPersonId }).Single();

            Assert.Equal(MasterData.FormerPersonId, adressat.AdressatId);
            Assert.Equal(MasterData.PersonId, adressat.ReplacedByAdressatId);
            Assert.Equal(SddAdressatState.Active, adressat.State);
            Assert.Equal(SddAdressatType.Person, adressat.Type);
            Assert.Equal("Max", adressat.Vorname);
            Assert.Equal("Mustermann", adressat.Nachname);
            // The timestamp of the successor's Kontakte entry, not one of its addresses'
            // timestamps.
            Assert.Equal(MasterData.KontaktTimestamp, adressat.AdressatTimestamp);
            // only the address whose purpose is 2 counts
            Assert.Equal("10115", adressat.Plz);
            Assert.Equal("Berlin", adressat.Ortsname);
            Assert.Equal("Hauptstrasse 1", adressat.Strasse);
            Assert.Equal("+49 30 123456", adressat.Telefonnummer);
            Assert.Equal("max@example.org", adressat.EMailAdresse);
        }

        [Fact]
        public void A_company_is_read_with_its_bank_accounts_and_their_currency()
        {
            ISddAdressat adressat = new SddAccess().GetExistingSddAdressatenFromBrowsing(MasterData.CompanyId).Single();

            Assert.Equal(SddAdressatType.Firma, adressat.Type);
            Assert.Equal("Muster GmbH", adressat.Firmenname);
            Assert.Equal("DE123456789", adressat.UStIdNummer);
            Bankverbindung konto = adressat.Bankverbindungen.Single();
            Assert.Equal("DE02120300000000202051", konto.IBAN);
            Assert.Equal("BYLADEM1001", konto.BIC);
            // The browse document holds the bank number as the int 12030000; it comes back as
            // text.
            Assert.Equal("12030000", konto.BLZ);
            Assert.Equal("1234567890", konto.Bankkonto);
            Assert.Equal("DE", konto.Land);
            Assert.Equal("CHF", konto.Waehrung);
        }

        [Fact]
        public void An_addressee_whose_bank_connection_has_no_account_yet_is_read()
        {
            // Passes if a bank connection without Bankkonto does not stop the read and the partner
            // stays active.
            ISddAdressat adressat = new SddAccess().GetSddAdressaten(new List<Guid> { MasterData.PartnerId }).Single();

            Assert.Equal(SddAdressatState.Active, adressat.State);
            Assert.Equal("Musterfrau", adressat.Nachname);
        }

        [Fact]
        public void A_mandant_record_gives_its_person_as_the_addressee()
        {
            // Built in memory, so this test reads no files; the Mandant's own ID is EoClientId.
            var browse = new Browse { Mandanten = new BrowseMandantCollection() };
            browse.Mandanten.Add(new BrowseMandant { ID = MasterData.EoClientId, Name = "Mustermann", NatuerlichePersonID = MasterData.PersonId });

            Adressat adressat = SddAccess.AdressatenFromMan(browse).Cast<Adressat>().Single();

            // AdressatId is the Mandant's NatuerlichePersonID rather than its ID, and the
            // Mandant's Name becomes Nachname.
            Assert.Equal(MasterData.PersonId, adressat.AdressatId);
            Assert.Equal("Mustermann", adressat.Nachname);
        }

        [Fact]
        public void An_addressee_the_service_does_not_know_is_reported_deleted()
        {
            // A fresh Guid that no file holds; one result still comes back for it, marked Deleted
            // and without a name.
            Guid unknown = Guid.NewGuid();

            ISddAdressat adressat = new SddAccess().GetSddAdressaten(new List<Guid> { unknown }).Single();

            Assert.Equal(unknown, adressat.AdressatId);
            Assert.Equal(SddAdressatState.Deleted, adressat.State);
            Assert.Null(adressat.Nachname);
        }
    }
}
