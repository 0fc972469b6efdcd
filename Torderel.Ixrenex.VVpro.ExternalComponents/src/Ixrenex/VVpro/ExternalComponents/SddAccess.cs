namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Torderel.Framework.PlugInModel;
    using System.Globalization;
    using Torderel.Sdd.Data.ClientInterfaces;
    using Torderel.Sdd.Data.ClientPlugIn;

    /// <summary>
    /// Finder class to access the Sdd
    /// </summary>
    [Service(typeof(ISddAccess))]
    public class SddAccess : ISddAccess
    {
        /// <summary>
        /// DataEnvironmentName of SDD access
        /// </summary>
        private const string DATA_ENVIRONMENT_DEFAULT = "Torderel.DataEnvironment.Default";

        /// <summary>
        /// DataContractName of SDD access
        /// </summary>
        private const string DATA_CONTRACT_BROWSE_SDD = "Torderel.Sdd.Contract.Browse.1.2";

        /// <summary>
        /// FilterExpression of SDD access
        /// </summary>
        private const string filterExpressionManBz = @"
                            <FilterExpression>  
                              <ComparisonExpression operator=""Equals"">
                                    <LeftOperand>
                                      <Field name=""MandantID""/>
                                    </LeftOperand>
                                    <RightOperand>
                                      <Literal type=""Guid"" value=""{0}""/>
                                    </RightOperand>
                                  </ComparisonExpression>
                            </FilterExpression>";

        /// <summary>
        /// FilterExpression of SDD access
        /// </summary>
        private const string filterExpressionManAdr = @"
                                    <FilterExpression>  
                                      <InExpression>
                                        <Value>
                                            <Field name=""@ID""/>
                                        </Value>
                                        <In>
                                            <Literal type=""Guid"" value=""{0}""/>
                                        </In>
                                      </InExpression>  
                                      <ShowColumns list=""@ID,Bezeichnung,Person,Unternehmen,Beziehungen""/>                              
                                    </FilterExpression>";

        /// <summary>
        /// indexExpression of SDD access
        /// </summary>
        private const string IDFILTER_FORMAT = "<idfilter>{0}</idfilter>";

        /// <summary>
        /// FilterExpression of SDD access
        /// </summary>
        private const string filterExpressionEmpty = "";

        /// <summary>
        /// Name of Data Objekt Sdd Element
        /// </summary>
        private const string elementNameMan = "Mandant";

        /// <summary>
        /// FilterExpression of SDD access
        /// </summary>
        private const string filterExpressionMan = @"
                            <FilterExpression>  
                              <ComparisonExpression operator=""Equals"">
                                    <LeftOperand>
                                      <Field name=""Mandantennummer""/>
                                    </LeftOperand>
                                    <RightOperand>
                                      <Literal type=""String"" value=""{0}""/>
                                    </RightOperand>
                                  </ComparisonExpression>
                            </FilterExpression>";

        /// <summary>
        /// Name of Data Objekt Sdd Element
        /// </summary>
        private const string elementNameNf = "RedundanzEintrag";

        /// <summary>
        /// FilterExpression of SDD access
        /// </summary>
        private const string filterExpressionNfGuid = @"
                            <FilterExpression>  
                              <ComparisonExpression operator=""Equals"">
                                    <LeftOperand>
                                      <Field name=""VorgaengerID""/>
                                    </LeftOperand>
                                    <RightOperand>
                                      <Literal type=""String"" value=""{0}""/>
                                    </RightOperand>
                                  </ComparisonExpression>
                                  <ShowColumns list=""@ID,VorgaengerID,NachfolgerID""/>
                            </FilterExpression>";

        /// <summary>
        /// FilterExpression of SDD access
        /// </summary>
        private const string filterExpressionNfWC = @"
                            <FilterExpression>  
                              <ComparisonExpression operator=""Like"">
                                <LeftOperand>
                                    <Field name=""VorgaengerID""/>
                                </LeftOperand>
                                <RightOperand>
                                    <Literal type=""String"" value=""%-9aad-%""/>
                                </RightOperand>
                              </ComparisonExpression>                                
                              <ShowColumns list=""@ID,VorgaengerID,NachfolgerID""/>
                            </FilterExpression>";

        /// <summary>
        /// Name of Data Objekt Sdd Element
        /// </summary>
        private const string elementNameKon = "Kontakt";

        /// <summary>
        /// FilterExpression of SDD access
        /// </summary>
        private const string filterExpressionKon = @"
                    <FilterExpression>  
                      <ComparisonExpression operator=""Equals"">
                            <LeftOperand>
                              <Field name=""@ID""/>
                            </LeftOperand>
                            <RightOperand>
                              <Literal type=""String"" value=""{0}""/>
                            </RightOperand>
                          </ComparisonExpression>
                          <ShowColumns list=""@ID,@AenderungsTimestamp""/>
                    </FilterExpression>";

        /// <summary>
        /// Contract of the SDD core data
        /// </summary>
        private const string DATA_CONTRACT_CORE_SDD = "Torderel.PFT.DataModelSdd.Contract.Core.1.2";

        /// <summary>
        /// Name of Data Objekt Sdd core data Element
        /// </summary>
        private const string elementNameBankkonto = "Bankkonto";

        /// <summary>
        /// FilterExpression of SDD access: a bank account by its IBAN, with its additional data
        /// </summary>
        private const string filterExpressionBankkonto = @"
                    <FilterExpression>
                      <ComparisonExpression operator=""Equals"">
                            <LeftOperand>
                              <Field name=""IBAN""/>
                            </LeftOperand>
                            <RightOperand>
                              <Literal type=""String"" value=""{0}""/>
                            </RightOperand>
                          </ComparisonExpression>
                          <ShowColumns list=""@ID,IBAN,Zusatzdaten""/>
                    </FilterExpression>";

        /// <summary>
        /// Name of Data Objekt Sdd Element
        /// </summary>
        private const string elementName = "SchnellInformation";

        /// <summary>
        /// FilterExpression of SDD access
        /// </summary>
        private const string filterExpressionAdrGuid = @"
                                    <FilterExpression>  
                                      <InExpression>
                                        <Value>
                                            <Field name=""@ID""/>
                                        </Value>
                                        <In>
                                            <Literal type=""Guid"" value=""{0}""/>
                                        </In>
                                      </InExpression>                                
                                      <ShowColumns list=""@ID,Bezeichnung,Person,Unternehmen,USt-IdNr,Anschriften,Kommunikationsverbindungen,Bankverbindungen,IBAN,BIC,Finanzamtsbeziehungen""/>

                                    </FilterExpression>";

        /// <summary>
        /// FilterExpression of SDD access
        /// </summary>
        private const string filterExpressionAdrfxGuid = @"
                            <FilterExpression>  
                              <InExpression>
                                <Value>
                                    <Field name=""@ID""/>
                                </Value>
                                <In>
                                    <Literal type=""Guid"" value=""e2063e52-9aad-455a-97a0-0d3d0fc0201d""/>
                                </In>
                              </InExpression>                                
                                      <ShowColumns list=""@ID,Bezeichnung,Person,Unternehmen,USt-IdNr,Anschriften,Kommunikationsverbindungen,Bankverbindungen,IBAN,BIC""/>
                            </FilterExpression>";

        /// <summary>
        /// FilterExpression of SDD access
        /// </summary>
        private const string filterExpressionAdrName = @"
                                    <FilterExpression>  
                                      <InExpression>
                                        <Value>
                                            <Field name=""Bezeichnung""/>
                                        </Value>
                                        <In>
                                            <Literal type=""String"" value=""MusterGmbH""/>
                                        </In>
                                      </InExpression>                                
                                      <ShowColumns list=""@ID,Bezeichnung,Person,Unternehmen,USt-IdNr,Anschriften,Kommunikationsverbindungen,Bankverbindungen,IBAN,BIC""/>
                                    </FilterExpression>";

        /// <summary>
        /// FilterExpression of SDD access
        /// </summary>
        private const string filterExpressionAdrWC = @"
                            <FilterExpression>  
                              <ComparisonExpression operator=""Like"">
                                <LeftOperand>
                                    <Field name=""Bezeichnung""/>
                                </LeftOperand>
                                <RightOperand>
                                    <Literal type=""String"" value=""%Mustermann%""/>
                                </RightOperand>
                              </ComparisonExpression>                                
                                      <ShowColumns list=""@ID,Bezeichnung,Person,Unternehmen,USt-IdNr,Anschriften,Kommunikationsverbindungen,Bankverbindungen,IBAN,BIC""/>
                            </FilterExpression>";

        /// <summary>
        /// FilterExpression of SDD access
        /// </summary>
        private const string filterExpressionAdrVorname = @"
                            <FilterExpression>  
                              <InExpression>
                                <Value>
                                    <Field name=""Person/Vorname""/>
                                </Value>
                                <In>
                                    <Literal type=""String"" value=""Max""/>
                                </In>
                              </InExpression>                                
                                      <ShowColumns list=""@ID,Bezeichnung,Person,Unternehmen,USt-IdNr,Anschriften,Kommunikationsverbindungen,Bankverbindungen,IBAN,BIC""/>
                            </FilterExpression>";

        /// <summary>
        /// Converts a <see cref="Browse"/> object to a <see cref="List"/> of
        /// <see cref="Adressat"/>en.
        /// </summary>
        /// <param name="browse">The <see cref="Browse"/> object containing the
        /// information.</param>
        /// <returns>An <see cref="IEnumerable"/> containing the constructed
        /// <see cref="Adressat"/>en.</returns>
        public static IEnumerable Adressaten(Browse browse)
        {
            // Null browse and null list both give an empty sequence. One Adressat is yielded per
            // quick-information record, even when it has neither a Person nor an Unternehmen part;
            // AdressatId and AdressatBezeichnung are then left unset.
            if (browse != null)
            {
                if (browse.SchnellInformationen == null)
                {
                    yield break;
                }

                foreach (SchnellInformationenKontakt schnellInformation in browse.SchnellInformationen)
                {
                    Adressat adressat = new Adressat();
                    if (schnellInformation.Person != null)
                    {
                        adressat.AdressatId = schnellInformation.ID;
                        adressat.AdressatBezeichnung = schnellInformation.Bezeichnung;
                        adressat.Vorname = schnellInformation.Person.Vorname;
                        adressat.Nachname = schnellInformation.Person.Nachname;
                        adressat.Steuernummer = schnellInformation.Person.ETIN;
                    }

                    // A record with both parts keeps the person names and adds the company name,
                    // so callers treat it as a company because Firmenname is set.
                    if (schnellInformation.Unternehmen != null)
                    {
                        adressat.AdressatId = schnellInformation.ID;
                        adressat.AdressatBezeichnung = schnellInformation.Bezeichnung;
                        adressat.Firmenname = schnellInformation.Unternehmen.Unternehmensbezeichnung;
                        adressat.UStIdNummer = schnellInformation.UStIdNr;
                    }

                    // The Steuernummer from the first finance-office relation with a purpose of
                    // Art 1 replaces the ETIN taken from the person part. The break leaves only
                    // the purpose loop, so a later relation with Art 1 overwrites the earlier
                    // values.
                    if (schnellInformation.Finanzamtsbeziehungen != null && schnellInformation.Finanzamtsbeziehungen.Count > 0)
                    {
                        foreach (BrowseFinanzamtsbeziehungBasis finanzamtsbeziehung in schnellInformation.Finanzamtsbeziehungen)
                        {
                            foreach (BrowseFinanzamtsbeziehungVerwendungszweckBasis verwendungszweck in finanzamtsbeziehung.Verwendungszwecke)
                            {
                                if (verwendungszweck.Art == 1)
                                {
                                    adressat.Steuernummer = finanzamtsbeziehung.Steuernummer;
                                    // Without a finance office, only the tax number is taken and
                                    // FinanzamtNummer keeps any earlier value.
                                    if (finanzamtsbeziehung.Finanzamt == null)
                                    {
                                        break;
                                    }

                                    adressat.FinanzamtNummer = finanzamtsbeziehung.Finanzamt.Nummer.ToString();
                                    break;
                                }
                            }
                        }
                    }

                    yield return adressat;
                }
            }
        }

        /// <summary>
        /// Converts a <see cref="Browse"/> object to a <see cref="List"/> of
        /// <see cref="Kontakt"/>e.
        /// </summary>
        /// <param name="browse">The <see cref="Browse"/> object containing the
        /// information.</param>
        /// <returns>An <see cref="IEnumerable"/> containing the constructed
        /// <see cref="Kontakt"/>e.</returns>
        public static IEnumerable Kontakt(Browse browse)
        {
            if (browse != null)
            {
                if (browse.Kontakte == null)
                {
                    yield break;
                }

                foreach (BrowseKontakt kontakt in browse.Kontakte)
                {
                    Kontakt k = new Kontakt();
                    k.Timestamp = kontakt.AenderungsTimestamp;
                    yield return k;
                }
            }
        }

        /// <summary>
        /// Converts a <see cref="Browse"/> object to a <see cref="List"/> of
        /// <see cref="Adresse"/>n.
        /// </summary>
        /// <param name="browse">The <see cref="Browse"/> object containing the
        /// information.</param>
        /// <returns>An <see cref="IEnumerable"/> containing the constructed
        /// <see cref="Adresse"/>n.</returns>
        public static IEnumerable Adressen(Browse browse)
        {
            if (browse != null)
            {
                if (browse.SchnellInformationen == null)
                {
                    yield break;
                }

                foreach (SchnellInformationenKontakt sik in browse.SchnellInformationen)
                {
                    if (sik.Anschriften != null)
                    {
                        foreach (BrowseAnschriftBasis adrBasis in sik.Anschriften)
                        {
                            if (adrBasis.Verwendungszwecke != null)
                            {
                                foreach (BrowseAnschriftVerwendungszweckBasis anvz in adrBasis.Verwendungszwecke)
                                {
                                    // Only purpose Art 2 produces an address. An address listing
                                    // purpose 2 more than once is yielded once per occurrence.
                                    if (anvz.Art == 2)
                                    {
                                        Adresse adress = new Adresse();
                                        // The purpose is rebuilt by name from its numeric text;
                                        // Enum.Parse accepts a numeric string and yields that
                                        // value, e.g. "2" maps to the enum member with value 2.
                                        adress.Zwecke.Add((AdressVerwendungszweck)Enum.Parse(typeof(AdressVerwendungszweck), anvz.Art.ToString()));
                                        adress.AdressatId = sik.ID;
                                        adress.AdressatBezeichnung = sik.Bezeichnung;
                                        adress.Art = adrBasis.Art;
                                        adress.Plz = adrBasis.PLZ;
                                        adress.Ort = adrBasis.Ort;
                                        adress.Strasse = adrBasis.Strasse;
                                        adress.Timestamp = adrBasis.AenderungsTimestamp;
                                        adress.Land = adrBasis.Land;
                                        yield return adress;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts a <see cref="Browse"/> object to a <see cref="List"/> of
        /// <see cref="Telefonverbindung"/>en.
        /// </summary>
        /// <param name="browse">The <see cref="Browse"/> object containing the
        /// information.</param>
        /// <returns>An <see cref="IEnumerable"/> containing the constructed
        /// <see cref="Telefonverbindung"/>en for phone and mail.</returns>
        public static IEnumerable Telefonverbindungen(Browse browse)
        {
            if (browse != null)
            {
                if (browse.SchnellInformationen == null)
                {
                    yield break;
                }

                foreach (SchnellInformationenKontakt sik in browse.SchnellInformationen)
                {
                    if (sik.Kommunikationsverbindungen != null)
                    {
                        foreach (BrowseKommunikationsverbindungBasis kom in sik.Kommunikationsverbindungen)
                        {
                            // Medium 1 yields a phone entry and medium 2 a mail entry, both of the
                            // same type; entries with any other medium are skipped.
                            if (kom.Medium == 1)
                            {
                                Telefonverbindung telefon = new Telefonverbindung();
                                telefon.AdressatId = sik.ID;
                                telefon.AdressatBezeichnung = sik.Bezeichnung;
                                telefon.Nummer = kom.Nummer;
                                telefon.SchnellInfoTimestamp = sik.AenderungsTimestamp;
                                telefon.KommunikationTimestamp = kom.AenderungsTimestamp;

                                if (kom.Verwendungszwecke != null)
                                {
                                    foreach (BrowseKommunikationsVerwendungszweckBasis kvz in kom.Verwendungszwecke)
                                    {
                                        // Enum.Parse on the numeric text maps every Art value to
                                        // KommunikationZweck, including values no member is
                                        // defined for; callers only react to Standardtelefon and
                                        // Standardmail.
                                        telefon.Zwecke.Add((KommunikationZweck)Enum.Parse(typeof(KommunikationZweck), kvz.Art.ToString()));
                                    }
                                }

                                yield return telefon;
                            }

                            if (kom.Medium == 2)
                            {
                                Telefonverbindung email = new Telefonverbindung();
                                email.AdressatId = sik.ID;
                                email.AdressatBezeichnung = sik.Bezeichnung;
                                email.Nummer = kom.Nummer;
                                email.SchnellInfoTimestamp = sik.AenderungsTimestamp;
                                email.KommunikationTimestamp = kom.AenderungsTimestamp;

                                if (kom.Verwendungszwecke != null)
                                {
                                    foreach (BrowseKommunikationsVerwendungszweckBasis kvz in kom.Verwendungszwecke)
                                    {
                                        email.Zwecke.Add((KommunikationZweck)Enum.Parse(typeof(KommunikationZweck), kvz.Art.ToString()));
                                    }
                                }

                                yield return email;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts a <see cref="Browse"/> object to a <see cref="List"/> of
        /// <see cref="Bankverbindung"/>en.
        /// </summary>
        /// <param name="browse">The <see cref="Browse"/> object containing the
        /// information.</param>
        /// <returns>An <see cref="IEnumerable"/> containing the constructed
        /// <see cref="Bankverbindung"/>en.</returns>
        public static IEnumerable Bankverbindungen(Browse browse)
        {
            if (browse != null)
            {
                if (browse.SchnellInformationen == null)
                {
                    yield break;
                }

                foreach (SchnellInformationenKontakt sik in browse.SchnellInformationen)
                {
                    if (sik.Bankverbindungen != null && sik.Bankverbindungen.Count > 0)
                    {
                        foreach (BrowseBankverbindungBasis bank in sik.Bankverbindungen)
                        {
                            Bankverbindung bv = new Bankverbindung();
                            bv.AdressatId = sik.ID;
                            bv.AdressatBezeichnung = sik.Bezeichnung;
                            // AbwKontoinhaber arrives as untyped XML content; only the text of the
                            // first node is used, and anything that is not an XmlNode array leaves
                            // the field unset.
                            System.Xml.XmlNode[] textNode = bank.AbwKontoinhaber as System.Xml.XmlNode[];
                            if (textNode != null && textNode.Length > 0)
                            {
                                bv.AbwKontoinhaber = textNode[0].InnerText;
                            }

                            // A bank connection without an account or bank leaves those fields unset.
                            bv.Bankkonto = bank.Bankkonto?.Kontonummer;
                            bv.IBAN = bank.Bankkonto?.IBAN;
                            bv.BIC = bank.Bankkonto?.Bank?.BIC;
                            bv.Notiz = bank.Notiz;
                            bv.KontoTimestamp = bank.Bankkonto?.AenderungsTimestamp ?? default(DateTime);
                            bv.BankverbindungTimestamp = bank.AenderungsTimestamp;
                            bv.BLZ = bank.Bankkonto?.Bank?.Nummer.ToString();
                            bv.Land = bank.Bankkonto?.Bank?.Land;
                            bv.Waehrung = GetWaehrung(bv.IBAN);

                            yield return bv;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts a <see cref="Browse"/> object to a <see cref="List"/> of
        /// <see cref="Nachfolger"/>n.
        /// </summary>
        /// <param name="browse">The <see cref="Browse"/> object containing the
        /// redundancy entries.</param>
        /// <returns>An <see cref="IEnumerable"/> containing the constructed
        /// <see cref="Nachfolger"/>n.</returns>
        public static IEnumerable Nachfolger(Browse browse)
        {
            if (browse != null)
            {
                if (browse.RedundanzListe == null)
                {
                    yield break;
                }

                foreach (BrowseRedundanzEintrag rew in browse.RedundanzListe)
                {
                    Nachfolger n = new Nachfolger();
                    n.NachfolgerId = rew.NachfolgerID;
                    n.VorgaengerId = rew.VorgaengerID;
                    n.Bemerkung = rew.Bemerkung;

                    yield return n;
                }
            }
        }

        /// <summary>
        /// Gets the SDD adressaten.
        /// </summary>
        /// <param name="adressatenIds">The new adressatenIds</param>
        /// <returns>Returns the adressaten</returns>
        public IList<ISddAdressat> GetSddAdressaten(IList<Guid> adressatenIds)
        {
            Guid emptyGuid = new Guid();
            Guid replacedAdressId = new Guid();
            Guid adressIdFinding = new Guid();
            DateTime kontaktTimeStamp;

            IList<ISddAdressat> adressaten = new List<ISddAdressat>();
            if (adressatenIds == null)
            {
                return adressaten;
            }

            IRequestHelper requestHelper = Proxy.Instance.RequestHelper;
            IRequestHandler requestHandler = Proxy.Instance.RequestHandler;

            foreach (Guid guidAdressID in adressatenIds)
            {
                ISddAdressat adressat = new SddAdressat();
                // The entry is added before any request, so the result holds exactly one entry per
                // input id, in input order, duplicates included, even when the service returns
                // nothing for that id.
                adressaten.Add(adressat);

                adressIdFinding = guidAdressID;
                adressat.AdressatId = guidAdressID;
                replacedAdressId = CheckNachfolgerId(guidAdressID);
                // A result of Guid.Empty (empty input id) or the id itself means no successor
                // exists; only a different, non-empty id redirects the lookup and is reported as
                // ReplacedByAdressatId, while AdressatId keeps the id the caller asked for.
                if (replacedAdressId != emptyGuid && replacedAdressId != guidAdressID)
                {
                    adressIdFinding = replacedAdressId;
                    adressat.ReplacedByAdressatId = replacedAdressId;
                }

                // Create browse request for all data of person with the guid of the adress
                Request requestBrowse = requestHelper.CreateDataObjectCollectionAccessReadRequest(elementName, DATA_CONTRACT_BROWSE_SDD, DATA_ENVIRONMENT_DEFAULT, string.Format(CultureInfo.InvariantCulture, filterExpressionAdrGuid, adressIdFinding));
                using (Response response = requestHandler.Execute(requestBrowse))
                {
                    if (response.HasData)
                    {
                        Browse browsing = response.Get<Browse>();

                        // Each quick-information record overwrites the same fields, so when the
                        // browse holds several records the last one determines name, type and
                        // timestamp.
                        foreach (Adressat ad in SddAccess.Adressaten(browsing))
                        {
                            // The timestamp comes from a separate Kontakt request per record;
                            // GetKontaktTimeStamp falls back to DateTime.Today when that request
                            // has no data.
                            kontaktTimeStamp = GetKontaktTimeStamp(ad.AdressatId);
                            adressat.AdressatTimestamp = kontaktTimeStamp;
                            adressat.State = SddAdressatState.Active;
                            adressat.Vorname = ad.Vorname;
                            adressat.Nachname = ad.Nachname;
                            adressat.Firmenname = ad.Firmenname;
                            // Type is decided only by whether a company name was set; Adressaten
                            // sets Firmenname only when the record has an Unternehmen part, so
                            // everything else counts as a person.
                            if (ad.Firmenname != null)
                            {
                                adressat.Type = SddAdressatType.Firma;
                            }
                            else
                            {
                                adressat.Type = SddAdressatType.Person;
                            }
                        }

                        // Adressen yields only postal addresses whose purpose Art is 2, and each
                        // one overwrites the previous, so the last matching address is kept.
                        foreach (Adresse adr in SddAccess.Adressen(browsing))
                        {
                            adressat.Plz = adr.Plz;
                            adressat.Ortsname = adr.Ort;
                            adressat.Strasse = adr.Strasse;
                            adressat.AnschriftTimestamp = adr.Timestamp;
                        }

                        foreach (Telefonverbindung tle in SddAccess.Telefonverbindungen(browsing))
                        {
                            // A communication entry can carry both purposes; each matching purpose
                            // copies the number, and a later entry with the same purpose
                            // overwrites an earlier one. KommunikationTimestamp ends up as the
                            // timestamp of whichever phone or mail entry matched last.
                            if (tle.Zwecke.Count > 0)
                            {
                                foreach (KommunikationZweck zwe in tle.Zwecke)
                                {
                                    if (zwe == KommunikationZweck.Standardtelefon)
                                    {
                                        adressat.Telefonnummer = tle.Nummer;
                                        adressat.KommunikationTimestamp = tle.KommunikationTimestamp;
                                    }

                                    if (zwe == KommunikationZweck.Standardmail)
                                    {
                                        adressat.EMailAdresse = tle.Nummer;
                                        adressat.KommunikationTimestamp = tle.KommunikationTimestamp;
                                    }
                                }
                            }
                        }

                        foreach (Bankverbindung ba in SddAccess.Bankverbindungen(browsing))
                        {
                            Bankverbindung bv = new Bankverbindung();
                            bv.AdressatId = ba.AdressatId;
                            bv.AdressatBezeichnung = ba.AdressatBezeichnung;
                            bv.IBAN = ba.IBAN;
                            bv.BIC = ba.BIC;
                            bv.Waehrung = ba.Waehrung;
                        }
                    }
                    else
                    {
                        Console.WriteLine("Response has no mandant data");
                        Console.WriteLine("State: Deleted");
                        adressat.State = SddAdressatState.Deleted;
                    }
                }

                Console.WriteLine(string.Empty);
                Console.WriteLine("AdressatId: " + adressat.AdressatId);
                Console.WriteLine("============================");
                Console.WriteLine("State: " + adressat.State);
                Console.WriteLine("ReplacedByAdressatId: " + adressat.ReplacedByAdressatId);
                Console.WriteLine("Vorname: " + adressat.Vorname);
                Console.WriteLine("Nachname: " + adressat.Nachname);
                Console.WriteLine("Firmenname: " + adressat.Firmenname);
                Console.WriteLine("Type: " + adressat.Type);
                Console.WriteLine("Plz: " + adressat.Plz);
                Console.WriteLine("Ortsname: " + adressat.Ortsname);
                Console.WriteLine("Strasse: " + adressat.Strasse);
                Console.WriteLine("Telefonnummer: " + adressat.Telefonnummer);
            }

            return adressaten;
        }

        /// <summary>
        /// Gets the data of an existing SDD adressat including bank connections.
        /// </summary>
        /// <param name="sddMandantId">Guid of the adressat</param>
        /// <returns>A list holding the adressat</returns>
        public IList<ISddAdressat> GetExistingSddAdressatenFromBrowsing(Guid sddMandantId)
        {
            Guid adressIdFinding = new Guid();

            DateTime kontaktTimeStamp;
            IList<ISddAdressat> adressaten = new List<ISddAdressat>();
            // The result always holds exactly one entry for the given id; a response without data
            // marks it as deleted. Successors are not followed here.
            ISddAdressat adressat = new SddAdressat();
            adressaten.Add(adressat);
            IRequestHelper requestHelper = Proxy.Instance.RequestHelper;
            IRequestHandler requestHandler = Proxy.Instance.RequestHandler;

            adressIdFinding = sddMandantId;
            adressat.AdressatId = sddMandantId;

            // Create browse request for all data of person with the guid of the adress
            Request requestBrowse = requestHelper.CreateDataObjectCollectionAccessReadRequest(elementName, DATA_CONTRACT_BROWSE_SDD, DATA_ENVIRONMENT_DEFAULT, string.Format(CultureInfo.InvariantCulture, filterExpressionAdrGuid, adressIdFinding));
            using (Response response = requestHandler.Execute(requestBrowse))
            {
                if (response.HasData)
                {
                    Browse browsing = response.Get<Browse>();

                    foreach (Adressat ad in SddAccess.Adressaten(browsing))
                    {
                        kontaktTimeStamp = GetKontaktTimeStamp(ad.AdressatId);
                        adressat.AdressatTimestamp = kontaktTimeStamp;
                        adressat.State = SddAdressatState.Active;
                        adressat.Vorname = ad.Vorname;
                        adressat.Nachname = ad.Nachname;
                        adressat.Firmenname = ad.Firmenname;
                        adressat.Steuernummer = ad.Steuernummer;
                        adressat.UStIdNummer = ad.UStIdNummer;
                        adressat.FinanzamtNummer = ad.FinanzamtNummer;
                        if (ad.Firmenname != null)
                        {
                            adressat.Type = SddAdressatType.Firma;
                        }
                        else
                        {
                            adressat.Type = SddAdressatType.Person;
                        }
                    }

                    foreach (Adresse adr in SddAccess.Adressen(browsing))
                    {
                        adressat.Plz = adr.Plz;
                        adressat.Ortsname = adr.Ort;
                        adressat.Strasse = adr.Strasse;
                        adressat.Land = adr.Land;
                        adressat.AnschriftTimestamp = adr.Timestamp;
                    }

                    foreach (Telefonverbindung tle in SddAccess.Telefonverbindungen(browsing))
                    {
                        if (tle.Zwecke.Count > 0)
                        {
                            foreach (KommunikationZweck zwe in tle.Zwecke)
                            {
                                if (zwe == KommunikationZweck.Standardtelefon)
                                {
                                    adressat.Telefonnummer = tle.Nummer;
                                    adressat.KommunikationTimestamp = tle.KommunikationTimestamp;
                                }

                                if (zwe == KommunikationZweck.Standardmail)
                                {
                                    adressat.EMailAdresse = tle.Nummer;
                                    adressat.KommunikationTimestamp = tle.KommunikationTimestamp;
                                }
                            }
                        }
                    }

                    foreach (Bankverbindung ba in SddAccess.Bankverbindungen(browsing))
                    {
                        Bankverbindung bv = new Bankverbindung();
                        bv.AdressatId = ba.AdressatId;
                        bv.AdressatBezeichnung = ba.AdressatBezeichnung;
                        bv.IBAN = ba.IBAN;
                        bv.BIC = ba.BIC;
                        bv.Waehrung = ba.Waehrung;
                        bv.Bankkonto = ba.Bankkonto;
                        bv.AbwKontoinhaber = ba.AbwKontoinhaber;
                        bv.Notiz = ba.Notiz;
                        bv.Land = ba.Land;
                        bv.BLZ = ba.BLZ;
                        // The list is created on the first bank connection, so an addressee
                        // without any keeps Bankverbindungen as null rather than empty.
                        if (adressat.Bankverbindungen == null)
                        {
                            adressat.Bankverbindungen = new List<Bankverbindung>();
                        }

                        adressat.Bankverbindungen.Add(bv);
                    }
                }
                else
                {
                    Console.WriteLine("Response has no mandant data");
                    Console.WriteLine("State: Deleted");
                    adressat.State = SddAdressatState.Deleted;
                }
            }

            Console.WriteLine(string.Empty);
            Console.WriteLine("AdressatId: " + adressat.AdressatId);
            Console.WriteLine("============================");
            Console.WriteLine("State: " + adressat.State);
            Console.WriteLine("ReplacedByAdressatId: " + adressat.ReplacedByAdressatId);
            Console.WriteLine("Vorname: " + adressat.Vorname);
            Console.WriteLine("Nachname: " + adressat.Nachname);
            Console.WriteLine("Firmenname: " + adressat.Firmenname);
            Console.WriteLine("Type: " + adressat.Type);
            Console.WriteLine("Plz: " + adressat.Plz);
            Console.WriteLine("Ortsname: " + adressat.Ortsname);
            Console.WriteLine("Strasse: " + adressat.Strasse);
            Console.WriteLine("Telefonnummer: " + adressat.Telefonnummer);
            return adressaten;
        }

        /// <summary>
        /// Gets the adressaten related to the given adressat.
        /// </summary>
        /// <param name="adressatId">adressatId</param>
        /// <returns>The related adressaten</returns>
        public IList<ISddAdressat> GetSddAdressatenFromMandantBz(Guid adressatId)
        {
            IList<ISddAdressat> bezgewTabelle = new List<ISddAdressat>();
            ISddAdressat adressatBez = new SddAdressat();
            IRequestHelper requestHelper = Proxy.Instance.RequestHelper;
            IRequestHandler requestHandler = Proxy.Instance.RequestHandler;

            // Create browse request for the relations of the adressat with the given guid
            Request requestBrowseBz = requestHelper.CreateDataObjectCollectionAccessReadRequest(elementName, DATA_CONTRACT_BROWSE_SDD, DATA_ENVIRONMENT_DEFAULT, string.Format(CultureInfo.InvariantCulture, filterExpressionManAdr, adressatId));
            using (Response responceBz = requestHandler.Execute(requestBrowseBz))
            {
                if (responceBz.HasData)
                {
                    Browse browsingBez = responceBz.Get<Browse>();

                    if (browsingBez == null || browsingBez.SchnellInformationen == null)
                    {
                        return bezgewTabelle;
                    }

                    foreach (SchnellInformationenKontakt sik in browsingBez.SchnellInformationen)
                    {
                        if (sik.Beziehungen != null)
                        {
                            foreach (BrowseBeziehungBasis beku in sik.Beziehungen)
                            {
                                // Each relation yields its own entry with the partner id and name;
                                // the object is replaced after adding so entries do not share one
                                // instance. The list is returned empty when the browse has no
                                // quick information.
                                adressatBez.AdressatId = beku.PartnerId;
                                adressatBez.Nachname = beku.Name;
                                Console.WriteLine("AdressatId: " + adressatBez.AdressatId);
                                Console.WriteLine("Name: " + adressatBez.Nachname);
                                bezgewTabelle.Add(adressatBez);
                                adressatBez = new SddAdressat();
                            }
                        }
                    }
                }
                else
                {
                    Console.WriteLine("Response has no data");
                }
            }

            return bezgewTabelle;
        }

        /// <summary>
        /// AdressatenFromMan
        /// </summary>
        /// <param name="browse">Data in SDD</param>
        /// <returns>An <see cref="IEnumerable"/> containing the constructed
        /// <see cref="Adressat"/>.</returns>
        public static IEnumerable AdressatenFromMan(Browse browse)
        {
            // All mandant records are folded into one Adressat: a record with a natural person
            // sets Nachname, one with a company sets Firmenname, later records overwrite earlier
            // ones. At least one result is yielded whenever Mandanten is not null, even if empty.
            // AdressatId is taken from the person or company id of the record.
            if (browse == null || browse.Mandanten == null)
            {
                yield break;
            }

            Adressat adressat = new Adressat();
            foreach (BrowseMandant man in browse.Mandanten)
            {
                if (man.NatuerlichePersonID != System.Guid.Empty)
                {
                    adressat.AdressatId = man.NatuerlichePersonID;
                    adressat.Nachname = man.Name;
                }

                if (man.UnternehmenID != System.Guid.Empty)
                {
                    adressat.AdressatId = man.UnternehmenID;
                    adressat.Firmenname = man.Name;
                }
            }

            yield return adressat;
        }

        /// <summary>
        /// Gets the SddAdressen from Mandanten
        /// </summary>
        /// <param name="mandantId">mandantId</param>
        /// <returns>Returns the adressaten</returns>
        public IList<ISddAdressat> GetSddAdressatenFromMandant(Guid mandantId)
        {
            IList<ISddAdressat> adressatentabelle = new List<ISddAdressat>();
            ISddAdressat adressat = new SddAdressat();
            IRequestHelper requestHelper = Proxy.Instance.RequestHelper;
            IRequestHandler requestHandler = Proxy.Instance.RequestHandler;

            // Create browse request for all data of mandant with the guid of the mandant
            Request requestBrowse = requestHelper.CreateDataObjectCollectionAccessReadRequest(elementNameMan, DATA_CONTRACT_BROWSE_SDD, DATA_ENVIRONMENT_DEFAULT, string.Format(CultureInfo.InvariantCulture, filterExpressionManBz, mandantId));

            using (Response response = requestHandler.Execute(requestBrowse))
            {
                if (response.HasData)
                {
                    Browse browsing = response.Get<Browse>();
                    // The entry is added first and filled afterwards; since it is the same object,
                    // the list sees the values.
                    foreach (Adressat adressInMa in AdressatenFromMan(browsing))
                    {
                        adressatentabelle.Add(adressat);
                        adressat.AdressatId = adressInMa.AdressatId;
                        adressat.Nachname = adressInMa.Nachname;
                        adressat.Firmenname = adressInMa.Firmenname;

                        adressat = new SddAdressat();
                        foreach (ISddAdressat adressatBez in this.GetSddAdressatenFromMandantBz(adressInMa.AdressatId))
                        {
                            // Relations pointing back to the mandant id itself are excluded from
                            // the result.
                            if (adressatBez.AdressatId != mandantId)
                            {
                                adressatentabelle.Add(adressat);
                                adressat.AdressatId = adressatBez.AdressatId;
                                adressat.Nachname = adressatBez.Nachname;
                                adressat.Firmenname = adressatBez.Firmenname;
                                adressat = new SddAdressat();
                            }
                        }
                    }
                }
                else
                {
                    Console.WriteLine("Response has no data");
                }
            }

            Console.WriteLine("Mandant: " + mandantId.ToString());
            return adressatentabelle;
        }

        /// <summary>
        /// Gets the SDD check adressaten.
        /// </summary>
        /// <param name="adressatenIds">The new adressatenIds</param>
        /// <returns>Returns the adressaten</returns>
        public IList<ISddAdressat> CheckSddAdressaten(IList<Guid> adressatenIds)
        {
            Guid emptyGuid = new Guid();
            Guid replacedAdressId = new Guid();
            Guid adressIdFinding = new Guid();
            DateTime kontaktTimeStamp = DateTime.Now;
            IList<ISddAdressat> adressaten = new List<ISddAdressat>();
            if (adressatenIds == null)
            {
                return adressaten;
            }

            IRequestHelper requestHelper = Proxy.Instance.RequestHelper;
            IRequestHandler requestHandler = Proxy.Instance.RequestHandler;

            foreach (Guid guidAdressID in adressatenIds)
            {
                ISddAdressat adressat = new SddAdressat();
                adressaten.Add(adressat);

                adressIdFinding = guidAdressID;
                adressat.AdressatId = guidAdressID;
                replacedAdressId = CheckNachfolgerId(guidAdressID);
                // Same rule as in GetSddAdressaten: only a different, non-empty successor
                // redirects the lookup and is recorded in ReplacedByAdressatId.
                if (replacedAdressId != emptyGuid && replacedAdressId != guidAdressID)
                {
                    adressIdFinding = replacedAdressId;
                    adressat.ReplacedByAdressatId = replacedAdressId;
                }

                // Create browse request for all data of person with the guid of the adress
                Request requestBrowse = requestHelper.CreateDataObjectCollectionAccessReadRequest(elementName, DATA_CONTRACT_BROWSE_SDD, DATA_ENVIRONMENT_DEFAULT, string.Format(CultureInfo.InvariantCulture, filterExpressionAdrGuid, adressIdFinding));
                using (Response response = requestHandler.Execute(requestBrowse))
                {
                    if (response.HasData)
                    {
                        Browse browsing = response.Get<Browse>();

                        foreach (Adressat ad in SddAccess.Adressaten(browsing))
                        {
                            kontaktTimeStamp = GetKontaktTimeStamp(ad.AdressatId);
                            // A fresh SddAdressat is compared here, so the fields are copied
                            // whenever the kontakt timestamp differs from the initial value of
                            // AdressatTimestamp. State is not set in this method and stays at its
                            // initial value.
                            if (adressat.AdressatTimestamp != kontaktTimeStamp)
                            {
                                adressat.Vorname = ad.Vorname;
                                adressat.Nachname = ad.Nachname;
                                adressat.Firmenname = ad.Firmenname;
                                if (ad.Firmenname != null)
                                {
                                    adressat.Type = SddAdressatType.Firma;
                                }
                                else
                                {
                                    adressat.Type = SddAdressatType.Person;
                                }

                                adressat.AdressatTimestamp = kontaktTimeStamp;
                            }
                        }

                        foreach (Adresse adr in SddAccess.Adressen(browsing))
                        {
                            // Fields are copied only when the address timestamp differs from the
                            // one already held, so of several addresses with equal timestamps only
                            // the first is taken.
                            if (adressat.AnschriftTimestamp != adr.Timestamp)
                            {
                                adressat.Plz = adr.Plz;
                                adressat.Ortsname = adr.Ort;
                                adressat.Strasse = adr.Strasse;
                                adressat.AnschriftTimestamp = adr.Timestamp;
                            }
                        }

                        foreach (Telefonverbindung tle in SddAccess.Telefonverbindungen(browsing))
                        {
                            if (tle.Zwecke.Count > 0)
                            {
                                // The comparison uses the timestamp of the previously matched
                                // entry, so an entry whose timestamp equals that one is skipped
                                // even if its number differs.
                                if (adressat.KommunikationTimestamp != tle.KommunikationTimestamp)
                                {
                                    foreach (KommunikationZweck zwe in tle.Zwecke)
                                    {
                                        if (zwe == KommunikationZweck.Standardtelefon)
                                        {
                                            adressat.Telefonnummer = tle.Nummer;
                                            adressat.KommunikationTimestamp = tle.KommunikationTimestamp;
                                        }

                                        if (zwe == KommunikationZweck.Standardmail)
                                        {
                                            adressat.EMailAdresse = tle.Nummer;
                                            adressat.KommunikationTimestamp = tle.KommunikationTimestamp;
                                        }
                                    }
                                }
                            }
                        }

                        foreach (Bankverbindung ba in SddAccess.Bankverbindungen(browsing))
                        {
                            Bankverbindung bv = new Bankverbindung();
                            bv.AdressatId = ba.AdressatId;
                            bv.AdressatBezeichnung = ba.AdressatBezeichnung;
                            bv.IBAN = ba.IBAN;
                            bv.BIC = ba.BIC;
                            bv.Waehrung = ba.Waehrung;
                        }
                    }
                    else
                    {
                        Console.WriteLine("Response has no mandant data");
                    }
                }

                Console.WriteLine("AdressatId: " + adressat.AdressatId);
                Console.WriteLine("State: " + adressat.State);
                Console.WriteLine("ReplacedByAdressatId: " + adressat.ReplacedByAdressatId);
                Console.WriteLine("Vorname: " + adressat.Vorname);
                Console.WriteLine("Nachname: " + adressat.Nachname);
                Console.WriteLine("Firmenname: " + adressat.Firmenname);
                Console.WriteLine("Type: " + adressat.Type);
                Console.WriteLine("Plz: " + adressat.Plz);
                Console.WriteLine("Ortsname: " + adressat.Ortsname);
                Console.WriteLine("Strasse: " + adressat.Strasse);
                Console.WriteLine("Telefonnummer: " + adressat.Telefonnummer);
            }

            return adressaten;
        }

        /// <summary>
        /// Browsing types of the SDD.
        /// </summary>
        private static class BrowsingTypes
        {
            /// <summary>
            /// Browsing type for addressees.
            /// </summary>
            public const string Addressee = "BrowsingType://Torderel.Sdd.Ui.Browsing/Addressee";
        }

        /// <summary>
        /// Gets the timestamp of the person linked with the adress
        /// </summary>
        /// <param name="guidAdressID">The new guidAdressID</param>
        /// <returns>Returns the TimeSTamp</returns>
        private static DateTime GetKontaktTimeStamp(Guid guidAdressID)
        {
            // DateTime.Today is returned when no Kontakt record is found; with several records the
            // last timestamp wins.
            DateTime kontaktTimestamp = DateTime.Today;

            IRequestHelper requestHelper = Proxy.Instance.RequestHelper;
            IRequestHandler requestHandler = Proxy.Instance.RequestHandler;

            // Create browse request for all data of person with the guid of the adress
            Request requestBrowseKon = requestHelper.CreateDataObjectCollectionAccessReadRequest(elementNameKon, DATA_CONTRACT_BROWSE_SDD, DATA_ENVIRONMENT_DEFAULT, string.Format(CultureInfo.InvariantCulture, filterExpressionKon, guidAdressID));
            using (Response responcKon = requestHandler.Execute(requestBrowseKon))
            {
                if (responcKon.HasData)
                {
                    Browse browsingKon = responcKon.Get<Browse>();

                    foreach (Kontakt kontakt in SddAccess.Kontakt(browsingKon))
                    {
                        kontaktTimestamp = kontakt.Timestamp;
                    }
                }
                else
                {
                    Console.WriteLine("Response has no TimeStamp");
                    Console.WriteLine("Kein Datum gefunden");
                }
            }

            return kontaktTimestamp;
        }

        /// <summary>
        /// Gets the currency of a bank account from the SDD core data.
        /// </summary>
        /// <param name="iban">The IBAN of the bank account</param>
        /// <returns>The ISO 4217 code of the account's currency (data element 2719), null when none is stored</returns>
        private static string GetWaehrung(string iban)
        {
            IRequestHelper requestHelper = Proxy.Instance.RequestHelper;
            IRequestHandler requestHandler = Proxy.Instance.RequestHandler;

            // Create core data request for the bank account with the IBAN
            Request requestKonto = requestHelper.CreateDataObjectCollectionAccessReadRequest(elementNameBankkonto, DATA_CONTRACT_CORE_SDD, DATA_ENVIRONMENT_DEFAULT, string.Format(CultureInfo.InvariantCulture, filterExpressionBankkonto, iban));
            using (Response response = requestHandler.Execute(requestKonto))
            {
                if (response.HasData)
                {
                    foreach (Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BankkontoTyp konto in response.Get<Torderel.PFT.DataModelSdd.Contract.Core.V1_2.SDD>().Bankkonten)
                    {
                        if (konto.Zusatzdaten != null && !string.IsNullOrEmpty(konto.Zusatzdaten.Waehrung))
                        {
                            return konto.Zusatzdaten.Waehrung;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Follows the chain of successors of an adress.
        /// </summary>
        /// <param name="guidAdressID">Guid des aktuellen </param>
        /// <returns> letzte Guid der Kette, bei Empty Empty </returns>
        private static Guid CheckNachfolgerId(Guid guidAdressID)
        {
            Guid lastAdressId = new Guid();
            // Walks the successor chain until a lookup yields Guid.Empty and returns the last
            // non-empty id. Example: A→B, B→C, C has no entry gives C; if A has no entry, A itself
            // is returned; an empty input returns Guid.Empty without any request. Each step issues
            // one request, and the loop only ends when some id has no successor, so a chain that
            // leads back to an earlier id keeps requesting without end.
            while (guidAdressID != Guid.Empty)
            {
                lastAdressId = guidAdressID;
                guidAdressID = GetNachfolgerId(guidAdressID);
            }

            return lastAdressId;
        }

        /// <summary>
        /// Gets the successor of an adress.
        /// </summary>
        /// <param name="guidAdressID">Guid des aktuellen </param>
        /// <returns> nach Guid, Ggf. Empty </returns>
        private static Guid GetNachfolgerId(Guid guidAdressID)
        {
            // Guid.Empty signals "no successor" to CheckNachfolgerId and is returned when the
            // response has no data or no entries.
            Guid nachfolgerId = new Guid();

            IRequestHelper requestHelper = Proxy.Instance.RequestHelper;
            IRequestHandler requestHandler = Proxy.Instance.RequestHandler;

            // Create browse request for the redundancy entries of the adress
            Request requestBrowse = requestHelper.CreateDataObjectCollectionAccessReadRequest(elementNameNf, DATA_CONTRACT_BROWSE_SDD, DATA_ENVIRONMENT_DEFAULT, string.Format(CultureInfo.InvariantCulture, filterExpressionNfGuid, guidAdressID));
            using (Response response = requestHandler.Execute(requestBrowse))
            {
                if (response.HasData)
                {
                    Browse browsing = response.Get<Browse>();

                    // When several redundancy entries share the same predecessor, the last one
                    // enumerated wins; with none, Guid.Empty is returned, which ends the walk in
                    // CheckNachfolgerId.
                    foreach (Nachfolger nf in SddAccess.Nachfolger(browsing))
                    {
                        nachfolgerId = nf.NachfolgerId;
                    }
                }
                else
                {
                    Console.WriteLine("Response has no mandant data");
                    Console.WriteLine("Kein Nachfolger gefunden");
                }
            }

            return nachfolgerId;
        }
    }
}
