/*
 * Builds a package's XML file from its applications and receipts, stores it as the package's blob
 * and publishes the transmission data; Uebertrage later reads that blob, so ErstellePaketDatei
 * must run first. The upload checks the usage control, the stored records and the certificate
 * password (through puttygen). It then sends the file with Elma5Client and marks the package,
 * applications and receipts sent, recomputing positions in the same order the file used. Other
 * handlers fetch, show or delete the BZSt protocol, and one stores the certificate wizard's files.
 * All results and progress go to the work item's state under the keys below.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;
    using Torderel.Framework.StateModel;
    using Torderel.Ixrenex.VVpro.Data;
    using Torderel.Ixrenex.VVpro.Interface;

    /// <summary>
    /// Transmission of a package to the BZSt and the certificate wizard's result: the package file
    /// is created (XML blob of the package) and the transmission screen gets its data (size); the
    /// upload itself, and storing a certificate, run only when the usage control allows them.
    /// </summary>
    public partial class VVproBusinessLogic
    {
        public const string UebertragungsInfosKey = KeyPrefix + "Uebertragung.UebertragungsInfos";
        public const string UebertragungsStatusKey = KeyPrefix + "Uebertragung.UebertragungsStatus";
        /// <summary>
        /// Every exit path of Uebertrage copies the status text here, so a screen can watch this
        /// single key for the end of a transmission.
        /// </summary>
        public const string UebertragungBeendetKey = KeyPrefix + "Uebertragung.UebertragungBeendet";
        public const string UebertragungFortschrittKey = KeyPrefix + "Uebertragung.UebertragungFortschritt";

        /// <summary>
        /// This key is spelled out in full rather than built from KeyPrefix.
        /// </summary>
        [StateChanged("Torderel.Ixrenex.VVpro.Events.Antragspaket.XMLErstellen")]
        public void OnXmlErstellen(object sender, StateChangedEventArgs e)
        {
            // Only an int package id triggers the build, and the returned blob is discarded.
            if (e.NewValue is int)
            {
                this.ErstellePaketDatei((int)e.NewValue);
            }
        }

        /// <summary>
        /// Creates the package file of a valid, unsent package (its applications with their receipts,
        /// numbered by position) as the package's XML blob, replacing an earlier one, and publishes
        /// the transmission data (package, representative, certificate). Returns null when the
        /// package is not valid.
        /// </summary>
        public IVATRefundApplicationPackageBlob ErstellePaketDatei(int idPaket)
        {
            var data = this.Data;
            var validation = this.Services.Get<IVVproValidationServiceExtended>(true);
            var paket = data.ReadSingleVATRefundApplicationPackage(idPaket);
            // The checks short-circuit: a missing or already-sent package reports WithErrors
            // without running validation. Any validation result other than WithErrors lets the
            // file be built.
            if (paket == null || paket.SentDateTime.HasValue || validation.DoPaketValidation(idPaket, true) == validationResults.WithErrors)
            {
                this.WorkItemOrFail.State[ValidationResultKey] = validationResults.WithErrors;
                return null;
            }

            // The package is read again after validation, so the name and representative come from
            // the stored record as it is now.
            paket = data.ReadSingleVATRefundApplicationPackage(idPaket);
            // Erstellt holds local time in the sortable yyyy-MM-ddTHH:mm:ss pattern, independent
            // of the current culture.
            var root = new XElement("UStVMassenantrag", new XAttribute("Paket", paket.PaketName ?? string.Empty), new XAttribute("Erstellt", DateTime.Now.ToString("s", CultureInfo.InvariantCulture)));
            int antragPosition = 0;
            // Both tables are keyed by record id and hold 1-based positions. Receipt positions
            // restart at 1 for each application, so different applications' receipts share
            // position numbers.
            var belegPositions = new Hashtable();
            var antragPositions = new Hashtable();
            // Positions follow application id order. Example: applications with ids 7 and 3 get
            // positions 2 and 1.
            foreach (var antrag in data.ReadAntraegeFuerPaket(idPaket).OrderBy(a => a.IdVatRefundApplication))
            {
                antragPositions[antrag.IdVatRefundApplication] = ++antragPosition;
                var element = new XElement("Antrag",
                    new XAttribute("Position", antragPosition),
                    new XAttribute("Land", antrag.IdCountryIsoCode ?? string.Empty),
                    new XAttribute("Beginn", antrag.RefundPeriodStart?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? string.Empty),
                    new XAttribute("Ende", antrag.RefundPeriodEnd?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? string.Empty),
                    new XAttribute("Art", antrag.Typ ?? string.Empty),
                    new XAttribute("Referenznummer", antrag.ReferenceNumber ?? string.Empty),
                    new XAttribute("Unternehmensaktivitaet", antrag.BusinessDescriptionList ?? string.Empty));
                int belegPosition = 0;
                // Receipts are ordered by issuing date, then by id; receipts without a date sort
                // first, since null orders lowest.
                foreach (var beleg in data.ReadBelegeFuerAntrag(antrag.IdVatRefundApplication).OrderBy(b => b.IssuingDate).ThenBy(b => b.IdVVBeleg))
                {
                    belegPositions[beleg.IdVVBeleg] = ++belegPosition;
                    // Missing amounts are written as 0, while a missing pro-rata rate is written
                    // as an empty string. Invariant culture keeps the decimal point, so 19.5m
                    // becomes "19.5" in any locale.
                    element.Add(new XElement("Beleg",
                        new XAttribute("Position", belegPosition),
                        new XAttribute("Datum", beleg.IssuingDate?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? string.Empty),
                        new XAttribute("Nummer", beleg.ReferenceNumber ?? string.Empty),
                        new XAttribute("Waehrung", beleg.CurrencyDocument ?? string.Empty),
                        new XAttribute("Bemessungsgrundlage", (beleg.TaxableAmount ?? 0m).ToString(CultureInfo.InvariantCulture)),
                        new XAttribute("Steuer", (beleg.VatAmount ?? 0m).ToString(CultureInfo.InvariantCulture)),
                        new XAttribute("Abziehbar", (beleg.DeductibleVatAmount ?? 0m).ToString(CultureInfo.InvariantCulture)),
                        new XAttribute("ProRata", beleg.ProRataRate?.ToString(CultureInfo.InvariantCulture) ?? string.Empty),
                        new XAttribute("Lieferant", this.Copy.GetSupplierString(beleg.IdSupplier))));
                }

                root.Add(element);
            }

            // Earlier package files are deleted first, so the FirstOrDefault lookup in Uebertrage
            // finds only the new one.
            foreach (var old in data.ReadPaketBlobFuerPaket(idPaket).Where(b => b.FileTyp == UebermittlungsProtokollVerwaltung.PackageFileType))
            {
                data.DeleteSingleVATRefundApplicationPackageBlob(old);
            }

            var blob = data.CreateInstance<IVATRefundApplicationPackageBlob>();
            blob.IdVatRefundApplicationPackage = idPaket;
            blob.FileTyp = UebermittlungsProtokollVerwaltung.PackageFileType;
            // Example: package 42 gets "UStVMA_42_" followed by the local time in yyyyMMddHHmmss
            // and ".xml".
            blob.FileName = string.Format(CultureInfo.InvariantCulture, "UStVMA_{0}_{1:yyyyMMddHHmmss}.xml", idPaket, DateTime.Now);
            using (var stream = new MemoryStream())
            {
                new XDocument(root).Save(stream);
                blob.FileBinary = stream.ToArray();
            }

            blob = data.WriteVATRefundApplicationPackageBlob(blob) ?? blob;
            // Without a representative, both published ids are 0.
            var representative = paket.IdRepresentative.HasValue ? data.ReadSingleRepresentative(paket.IdRepresentative.Value) : null;
            this.WorkItemOrFail.State[UebertragungsInfosKey] = new structUebertragungsInfos
            {
                IdVATRefundApplicationPackage = idPaket,
                IdZustellvertreter = representative?.IdRepresentative ?? 0,
                IdZertifikat = representative?.IdZertifikatBlob ?? 0,
                AntragSendPositions = antragPositions,
                BelegSendPositions = belegPositions,
                Uebertragungsvolumen = ((byte[])blob.FileBinary).Length / 1024m / 1024m
            };
            return blob;
        }

        [StateChanged(KeyPrefix + "Uebertragung.StarteUebertragung")]
        public void OnStarteUebertragung(object sender, StateChangedEventArgs e)
        {
            if (e.NewValue is structLoginInfos)
            {
                this.Uebertrage((structLoginInfos)e.NewValue);
            }
        }

        /// <summary>
        /// Sends the package file to the BZSt, when the usage control allows transmissions and the
        /// password opens the representative's certificate key; then the package, its applications
        /// and receipts are marked sent with their positions. Publishes status, progress and end.
        /// </summary>
        public bool Uebertrage(structLoginInfos login)
        {
            var state = this.WorkItemOrFail.State;
            // The usage control is checked before any data is read. The message helper may be
            // null, but the status is set either way.
            if (!this.Torderel.IstUebermittlungErlaubt(true))
            {
                this.Meldungen()?.ZeigeUebermittlungVerbotenMeldung(this.Torderel.IRWPlugInModeEnabled);
                state[UebertragungsStatusKey] = "Übermittlung nicht erlaubt. Übertragung abgebrochen.";
                state[UebertragungBeendetKey] = state[UebertragungsStatusKey];
                return false;
            }

            var data = this.Data;
            var paket = data.ReadSingleVATRefundApplicationPackage(login.IdVATRefundApplicationPackage);
            var representative = data.ReadSingleRepresentative(login.IdZustellvertreter);
            var zertifikat = data.ReadSingleZertifikatBlob(login.IdZertifikat);
            var xml = data.ReadPaketBlobFuerPaket(login.IdVATRefundApplicationPackage).FirstOrDefault(b => b.FileTyp == UebermittlungsProtokollVerwaltung.PackageFileType);
            // All five records must exist and the package must be unsent. A missing XML blob means
            // ErstellePaketDatei has not run, so a package already sent cannot be sent twice.
            if (paket == null || paket.SentDateTime.HasValue || representative == null || zertifikat == null || xml == null)
            {
                state[UebertragungsStatusKey] = "Paket, Zustellvertreter oder Zertifikat fehlt. Übertragung abgebrochen.";
                state[UebertragungBeendetKey] = state[UebertragungsStatusKey];
                return false;
            }

            // A PPK stored as anything other than a byte array arrives as null and takes the
            // wrong-password path.
            if (!KeyOpensWith(zertifikat.PpkFileBinary as byte[], login.Passwort))
            {
                this.Services.Get<IMessageService>()?.ShowModal(this.Torderel.IRWPlugInModeEnabled, "EVV00051");
                state[UebertragungsStatusKey] = "Passwort falsch. Übertragung abgebrochen.";
                state[UebertragungBeendetKey] = state[UebertragungsStatusKey];
                return false;
            }

            // Progress jumps from 10 to 90 around the upload. If Upload throws, the exception
            // leaves the method with progress at 10, no end state set and nothing marked sent.
            state[UebertragungFortschrittKey] = 10;
            new Elma5Client(this.Services.Get<IVVproEinstellungenManager>()).Upload(representative.BZStAccountId, xml.FileName, (byte[])xml.FileBinary);
            state[UebertragungFortschrittKey] = 90;

            // A single timestamp is used, so the package, its applications and its receipts all
            // carry the same sent time.
            DateTime sent = DateTime.Now;
            // The positions are those of the package file: applications by id, receipts by date.
            int antragPosition = 0;
            foreach (var antrag in data.ReadAntraegeFuerPaket(paket.IdVatRefundApplicationPackage).OrderBy(a => a.IdVatRefundApplication))
            {
                antrag.SentPosition = ++antragPosition;
                data.WriteVATRefundApplication(antrag, sent);
                int belegPosition = 0;
                foreach (var beleg in data.ReadBelegeFuerAntrag(antrag.IdVatRefundApplication).OrderBy(b => b.IssuingDate).ThenBy(b => b.IdVVBeleg))
                {
                    beleg.SentPosition = ++belegPosition;
                    data.WriteVVBeleg(beleg, sent);
                }
            }

            // The representative used for this transmission is stored on the package, replacing
            // any other one.
            paket.IdRepresentative = representative.IdRepresentative;
            data.WriteVATRefundApplicationPackage(paket, sent);
            state[UebertragungFortschrittKey] = 100;
            // The transmission screen ends its work item on the success text, so the packages are read before.
            this.RefreshPakete();
            state[UebertragungsStatusKey] = "Übertragung zum BZSt erfolgreich beendet.";
            state[UebertragungBeendetKey] = state[UebertragungsStatusKey];
            return true;
        }

        [StateChanged(KeyPrefix + "Uebertragung.ProtokollLoeschen")]
        public void OnProtokollLoeschen(object sender, StateChangedEventArgs e)
        {
            if (e.NewValue is int)
            {
                this.Services.Get<IUebermittlungsProtokollVerwaltung>(true).DeleteProtokollFromBzstServer((int)e.NewValue);
            }
        }

        [StateChanged(KeyPrefix + "Protokoll.UebernehmeProtokollInhalt")]
        public void OnUebernehmeProtokollInhalt(object sender, StateChangedEventArgs e)
        {
            if (e.NewValue is int)
            {
                var verwaltung = this.Services.Get<IUebermittlungsProtokollVerwaltung>(true);
                // The protocol is downloaded, the reference numbers are updated, and then
                // applications and packages are reread so the screens show the new numbers.
                verwaltung.DownloadProtocol(new[] { (int)e.NewValue });
                verwaltung.UpdateReferenceNumbers((int)e.NewValue);
                this.RefreshAntraege();
                this.RefreshPakete();
            }
        }

        /// <summary>
        /// Fetches the package's protocol (from the BZSt when not yet stored) and publishes it for
        /// the package screen (ShowProtokoll) and the protocol view (ProtokollUtf8).
        /// </summary>
        [StateChanged(KeyPrefix + "Protokoll.RunProtokollAufruf")]
        public void OnRunProtokollAufruf(object sender, StateChangedEventArgs e)
        {
            if (!(e.NewValue is int))
            {
                return;
            }

            int idPaket = (int)e.NewValue;
            var data = this.Data;
            // A download happens only when no protocol blob exists; the blobs are then read again,
            // because the download stores the protocol as a blob.
            if (data.ReadPaketBlobFuerPaket(idPaket).All(b => b.FileTyp != UebermittlungsProtokollVerwaltung.ProtocolFileType))
            {
                this.Services.Get<IUebermittlungsProtokollVerwaltung>(true).DownloadProtocol(new[] { idPaket });
            }

            var blob = data.ReadPaketBlobFuerPaket(idPaket).FirstOrDefault(b => b.FileTyp == UebermittlungsProtokollVerwaltung.ProtocolFileType);
            // If the download stored no protocol, a message is shown and nothing is published.
            if (blob == null)
            {
                this.Services.Get<IMessageService>()?.ShowInToolwindow("EVV00103");
                return;
            }

            var abruf = new BZStProtokollAbruf { fileName = blob.FileName, Inhalt = blob.FileBinary as byte[] };
            // The same object is published under both keys.
            this.WorkItemOrFail.State[KeyPrefix + "Protokoll.ShowProtokoll"] = abruf;
            this.WorkItemOrFail.State[KeyPrefix + "Protokoll.ProtokollUtf8"] = abruf;
        }

        // ------------------------------------------------------------------ certificate

        [StateChanged(KeyPrefix + "ZertifikatWizard.WizardFertigstellen")]
        public void OnWizardFertigstellen(object sender, StateChangedEventArgs e)
        {
            // The mask comes from the state, not from the event, and the event value must be the
            // boolean true.
            var maske = this.WorkItemOrFail.State[KeyPrefix + "GUIAnbindung.ZertifikatMaske"];
            if (true.Equals(e.NewValue) && maske is structZertifikatWizardMaske)
            {
                this.SaveZertifikat((structZertifikatWizardMaske)maske);
            }
        }

        /// <summary>
        /// Stores the wizard's certificate (name, PEM and PPK files as blobs; a new one or the
        /// changed files of an existing one) when the usage control allows adding and changing
        /// certificates. Returns the stored certificate, null when refused.
        /// </summary>
        public IZertifikatBlob SaveZertifikat(structZertifikatWizardMaske maske)
        {
            if (!this.Torderel.IstZertifikatHinzuAendernErlaubt(true))
            {
                this.Meldungen()?.ZeigeZertifikatHinzufuegenUndAendernVerbotenMeldung(this.Torderel.IRWPlugInModeEnabled);
                return null;
            }

            var data = this.Data;
            // An ID of 0 or less, or an id with no stored certificate, yields a new instance.
            var zertifikat = (maske.ID > 0 ? data.ReadSingleZertifikatBlob(maske.ID) : null) ?? data.CreateInstance<IZertifikatBlob>();
            zertifikat.ZertifikatNameFree = maske.ZertifikatNameFree;
            // A file is replaced only when it is flagged as changed or not yet stored. A blob from
            // the mask wins over reading the file; a missing file leaves null, and an empty path
            // name becomes "".
            if (maske.PEMChanged || zertifikat.PemFileBinary == null)
            {
                zertifikat.PemZertifikatName = Path.GetFileName(maske.PEMDateiname ?? string.Empty);
                zertifikat.PemFileBinary = maske.PEMBlob ?? (File.Exists(maske.PEMDateiname) ? File.ReadAllBytes(maske.PEMDateiname) : null);
            }

            if (maske.PPKChanged || zertifikat.PpkFileBinary == null)
            {
                zertifikat.PpkZertifikatName = Path.GetFileName(maske.PPKDateiname ?? string.Empty);
                zertifikat.PpkFileBinary = maske.PPKBlob ?? (File.Exists(maske.PPKDateiname) ? File.ReadAllBytes(maske.PPKDateiname) : null);
            }

            zertifikat = data.WriteZertifikatBlob(zertifikat) ?? zertifikat;
            // The certificate id is published so the wizard can pick up the stored record.
            this.WorkItemOrFail.State[KeyPrefix + "GUIAnbindung.ZertifikatGespeichert"] = zertifikat.IdZertifikatBlob;
            return zertifikat;
        }

        /// <summary>Whether the password opens the PuTTY key (puttygen of the tools checks the passphrase).</summary>
        private static bool KeyOpensWith(byte[] ppk, string password)
        {
            // A missing key fails without starting a process.
            if (ppk == null)
            {
                return false;
            }

            // A GUID-named folder per call keeps concurrent checks from sharing key or password
            // files.
            string folder = Path.Combine(Path.GetTempPath(), "vvpro-key-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string key = Path.Combine(folder, "key.ppk");
                string pass = Path.Combine(folder, "pass");
                File.WriteAllBytes(key, ppk);
                // The passphrase file holds the password followed by a newline; a null password
                // becomes an empty passphrase.
                File.WriteAllText(pass, (password ?? string.Empty) + "\n");
                // puttygen loads the key with the passphrase from the file and writes the public
                // key, so exit code 0 means the passphrase opened the key. Paths are quoted
                // because the temp path may contain spaces.
                var start = new ProcessStartInfo("puttygen", "\"" + key + "\" --old-passphrase \"" + pass + "\" -O public -o \"" + Path.Combine(folder, "key.pub") + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    RedirectStandardInput = true
                };
                using (var process = Process.Start(start))
                {
                    // Closing stdin keeps puttygen from waiting for console input, and both output
                    // streams are drained before WaitForExit.
                    process.StandardInput.Close();
                    process.StandardOutput.ReadToEnd();
                    process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    return process.ExitCode == 0;
                }
            }
            finally
            {
                // The folder, including the key and password files, is deleted in every case, also
                // when Process.Start throws.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Context numbers that fail to parse stay 0. The method returns null when no creator
        /// service is registered.
        /// </summary>
        private INutzungskontrolleMeldungen Meldungen()
        {
            var context = this.Torderel.CurrentContext;
            int berater, mandant, jahr;
            int.TryParse(context.BeraterNummer, out berater);
            int.TryParse(context.MandantNummer, out mandant);
            int.TryParse(context.Jahr, out jahr);
            return this.Services.Get<INutzungskontrolleCreator>()?.CreateNutzungskontrolleMeldungen(new NuzungskontrolleKontext { BeraterNummer = berater, MandantNummer = mandant, VeranlagungsJahr = jahr });
        }
    }
}
