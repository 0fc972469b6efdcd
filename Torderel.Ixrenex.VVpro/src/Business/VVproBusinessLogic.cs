/*
 * Turns requests that screens publish into their work item's state into changes to stored
 * applications, receipts, suppliers and packages. The results go back into state as overview lists
 * and masks. Handlers tagged StateChanged or EventSubscription receive a mask, an id or a list of
 * ids. Each hands it to a public method, which reads and writes through the data layer, then calls
 * RefreshAntraege, RefreshBelege or RefreshPakete to republish the affected overview. Overview
 * filters and the source of a pending correction live in the root work item's state, so they
 * outlast this work item's refreshes. Anything with a sending date is left unchanged by the save
 * methods.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Torderel.Framework.EventModel;
    using Torderel.Framework.PresentationModel;
    using Torderel.Framework.StateModel;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Ixrenex.VVpro.Data;
    using Torderel.Ixrenex.VVpro.Interface;
    using Torderel.Ixrenex.VVpro.Interface.States;

    /// <summary>
    /// The business side of the screens of a work item: the screens' controllers publish their
    /// requests as state of their work item (save, delete, duplicate, correct, validate, link,
    /// reference numbers); this component, added to the work item, carries them out through the
    /// data layer and the managers and publishes the results as the state the screens show
    /// (masks and overviews). Data that is already sent is deleted only when the usage control
    /// allows it.
    /// </summary>
    public partial class VVproBusinessLogic : Controller
    {
        /// <summary>
        /// Every state key below is built on this prefix; the screens must publish and read under
        /// exactly these strings for the handlers to fire and the results to show.
        /// </summary>
        public const string KeyPrefix = "Torderel.Ixrenex.VVpro.StateKeys.";
        public const string AntragUebersichtKey = KeyPrefix + "GUIAnbindung.AntragUebersicht";
        public const string AntragMaskeKey = KeyPrefix + "GUIAnbindung.AntragMaske";
        public const string BelegMaskeKey = KeyPrefix + "GUIAnbindung.BelegMaske";
        public const string BelegUebersichtKey = KeyPrefix + "GUIAnbindung.BelegUebersicht";
        public const string PaketUebersichtKey = KeyPrefix + "GUIAnbindung.AntragsPaketUebersicht";
        public const string PaketMaskeKey = KeyPrefix + "AntragPaketMaske.Daten";
        public const string PaketAntraegeKey = KeyPrefix + "AntragPaketMaske.Antraege";
        public const string ValidationResultKey = KeyPrefix + "Validierung.Ergebnis";
        /// <summary>
        /// Private because only this class reads it: it holds the id of the sent application
        /// between the correction event and the later state change that creates the correction.
        /// </summary>
        private const string KorrekturQuelleKey = KeyPrefix + "Korrektur.IdVATRefundApplication";
        /// <summary>
        /// Each overview's filter is stored under this prefix followed by that overview's own key,
        /// for example the prefix plus AntragUebersichtKey.
        /// </summary>
        private const string FilterKeyPrefix = KeyPrefix + "Filter.";

        /// <summary>
        /// Each access resolves the service from the work item anew, so nothing is cached between
        /// calls.
        /// </summary>
        private IDataManager Data => this.Services.Get<IDataManager>(true);

        private ITorderelManager Torderel => this.Services.Get<ITorderelManager>(true);

        private IObjectCopyManager Copy => this.Services.Get<IObjectCopyManager>(true);

        /// <summary>
        /// All services come from the current work item; WorkItemOrFail is used throughout, so
        /// every member here needs the component to be attached to a work item.
        /// </summary>
        private Torderel.Framework.ServiceModel.ServiceCollection Services => this.WorkItemOrFail.Services;

        /// <summary>
        /// The client id new records are stamped with and the overviews are listed for; it is read
        /// from the current context on every access.
        /// </summary>
        private int Mandant => this.Torderel.CurrentContext.InternalMandantId;

        // ------------------------------------------------------------------ applications

        [StateChanged(KeyPrefix + "GUIAnbindung.AntragSpeichern")]
        public void OnAntragSpeichern(object sender, StateChangedEventArgs e)
        {
            // Anything other than an application mask, including null, is ignored.
            var maske = e.NewValue as IAntragMaske;
            if (maske != null)
            {
                this.SaveAntrag(maske);
            }
        }

        /// <summary>Writes the application of the mask (new ones for the current client); a sent application is not changed.</summary>
        public IVATRefundApplication SaveAntrag(IAntragMaske maske)
        {
            // Id 0 means a new mask; an id that no longer reads back also falls through to
            // creating a new application.
            var data = this.Data;
            var antrag = maske.idVatRefundApplication == 0 ? null : data.ReadSingleVATRefundApplication(maske.idVatRefundApplication);
            // A sent application is returned unchanged after the message, so the mask's edits are
            // not stored.
            if (antrag != null && antrag.SentDateTime.HasValue)
            {
                this.Services.Get<IMessageService>()?.ShowInToolwindow("EVV00020");
                return antrag;
            }

            if (antrag == null)
            {
                // Only a new application gets the client, a type (defaulting to "Antrag" when the
                // mask gives none) and the applicant id, 0 when there is no applicant; an existing
                // one keeps these.
                antrag = data.CreateInstance<IVATRefundApplication>();
                antrag.IdMandant = this.Mandant;
                antrag.Typ = string.IsNullOrEmpty(maske.Antragsart) ? "Antrag" : maske.Antragsart;
                antrag.IdApplicant = this.Torderel.Applicant?.IdApplicant ?? 0;
            }

            antrag.IdCountryIsoCode = maske.RefundCountry;
            // With no period start, the validity date falls back to 1 January of the current year,
            // while RefundPeriodStart itself stays null.
            antrag.GueltigAB = maske.RefundPeriodStart ?? new DateTime(DateTime.Today.Year, 1, 1);
            antrag.RefundPeriodStart = maske.RefundPeriodStart;
            antrag.RefundPeriodEnd = maske.RefundPeriodEnd;
            antrag.ReferenceNumber = maske.ReferenceNumber;
            antrag.Notiz = maske.Notiz;
            antrag.UserState = maske.Status;
            antrag.IdDetailedBankAccount = maske.IdDetailedBankAccount;
            // Representative and tax reference are replaced only when the mask has a value; a null
            // in the mask keeps the stored one.
            antrag.IdRepresentative = maske.IdRepresentative ?? antrag.IdRepresentative;
            antrag.TaxReferenceNumber = maske.ApplicantTaxReferenceNumber ?? antrag.TaxReferenceNumber;
            antrag.ErklaerungKeineLeistungen = maske.erklaerungKeineLieferungen;
            antrag.ErklaerungBestLeistungen1 = maske.erklaerungBefoerderung;
            antrag.ErklaerungBestLeistungen2 = maske.erklaerungErwerbe;
            antrag.ErklaerungNurUmsaetze = maske.erklaerungUmsaetze;
            if (maske.NaceCodes != null)
            {
                // The codes are stored as one semicolon-joined string, e.g. codes "A" and "B" give
                // "A;B"; a null list keeps the stored string, while an empty list clears it.
                antrag.BusinessDescriptionList = string.Join(";", maske.NaceCodes.Select(n => n.Code));
            }

            // A changed application has to be validated again.
            antrag.AntragValidierungErfolgreichMitVersion = null;
            // The write may return null, in which case the local object, with whatever id it
            // holds, is kept.
            antrag = data.WriteVATRefundApplication(antrag, null) ?? antrag;
            // Writing the new id back into the mask makes the next save of the same mask update
            // this row instead of creating another.
            maske.idVatRefundApplication = antrag.IdVatRefundApplication;
            this.WorkItemOrFail.State[AntragMaskeKey] = maske;
            this.RefreshAntraege();
            return antrag;
        }

        /// <summary>
        /// Unlinks the receipts of the deleted applications instead of deleting them.
        /// </summary>
        [StateChanged(KeyPrefix + "GUIAnbindung.AntragLoeschen")]
        public void OnAntragLoeschen(object sender, StateChangedEventArgs e) => this.DeleteAntraege(e.NewValue as List<int>, false);

        /// <summary>
        /// Deletes the unsent receipts of the deleted applications; sent ones are only unlinked.
        /// </summary>
        [StateChanged(KeyPrefix + "GUIAnbindung.AntragBelegeLoeschen")]
        public void OnAntragBelegeLoeschen(object sender, StateChangedEventArgs e) => this.DeleteAntraege(e.NewValue as List<int>, true);

        /// <summary>
        /// Deletes the applications; their receipts are deleted with them or freed (no application).
        /// A sent application is deleted only when the usage control allows deleting sent data.
        /// Returns the ids deleted.
        /// </summary>
        public List<int> DeleteAntraege(List<int> ids, bool mitBelegen)
        {
            // A null list gives an empty result and no refresh.
            var deleted = new List<int>();
            if (ids == null)
            {
                return deleted;
            }

            var data = this.Data;
            foreach (int id in ids)
            {
                var antrag = data.ReadSingleVATRefundApplication(id);
                // Missing ids are skipped silently, and so are sent applications unless the usage
                // control allows deleting sent data.
                if (antrag == null || (antrag.SentDateTime.HasValue && !this.Torderel.IstLoeschenUebermittelterDatenErlaubt(true)))
                {
                    continue;
                }

                foreach (var beleg in data.ReadBelegeFuerAntrag(id))
                {
                    // Only unsent receipts are deleted with their application; a sent one is
                    // always kept, even with mitBelegen, and is detached below.
                    if (mitBelegen && (!beleg.SentDateTime.HasValue))
                    {
                        this.DeleteBelegData(beleg);
                    }
                    else
                    {
                        beleg.IdVatRefundApplication = null;
                        // The detached receipt is written with its own sending date passed back,
                        // as the package deletion does for applications.
                        data.WriteVVBeleg(beleg, beleg.SentDateTime);
                    }
                }

                data.DeleteSingleVATRefundApplication(antrag);
                deleted.Add(id);
            }

            // Both overviews are refreshed once after the loop, since receipts may have been
            // deleted or detached.
            this.RefreshAntraege();
            this.RefreshBelege();
            return deleted;
        }

        /// <summary>
        /// Only an int id triggers the duplication; other values are ignored.
        /// </summary>
        [StateChanged(KeyPrefix + "AntragDuplizieren")]
        public void OnAntragDuplizieren(object sender, StateChangedEventArgs e)
        {
            if (e.NewValue is int)
            {
                this.DuplicateAntrag((int)e.NewValue);
            }
        }

        /// <summary>
        /// The copy manager creates and returns the copy through its out parameter; the overview is
        /// refreshed so the copy shows.
        /// </summary>
        public IVATRefundApplication DuplicateAntrag(int id)
        {
            IVATRefundApplication copy;
            this.Copy.DuplicateVatRefundApplication(id, out copy);
            this.RefreshAntraege();
            return copy;
        }

        /// <summary>The sent application a correction is asked for (the overview's event), kept for the reference number query.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Antrag.KorrekturAntragErzeugen")]
        public void OnKorrekturAntragErzeugen(object sender, DataEventArgs<int> e)
        {
            // Stored in the root work item's state so that the later ErzeugeKorrekturantrag state
            // change, which carries only the reference number, can find which application to
            // correct.
            this.WorkItemOrFail.RootWorkItem.State[KorrekturQuelleKey] = e.Data;
        }

        /// <summary>
        /// Does nothing unless OnKorrekturAntragErzeugen has stored an int id beforehand; the new
        /// value is taken as the reference number.
        /// </summary>
        [StateChanged(KeyPrefix + "ErzeugeKorrekturantrag")]
        public void OnErzeugeKorrekturantrag(object sender, StateChangedEventArgs e)
        {
            var source = this.WorkItemOrFail.RootWorkItem.State[KorrekturQuelleKey];
            if (source is int)
            {
                this.CreateKorrekturantrag((int)source, e.NewValue as string);
            }
        }

        /// <summary>
        /// A correction of a sent application: a new application of type "Korrektur" with the
        /// original as parent, the data of the original and the reference number given; refused
        /// for an application not sent or without a valid reference number.
        /// </summary>
        public IVATRefundApplication CreateKorrekturantrag(int idSentApplication, string referenznummer)
        {
            var data = this.Data;
            var original = data.ReadSingleVATRefundApplication(idSentApplication);
            // The validation service is optional: without it, only a non-blank reference number is
            // required.
            var validation = this.Services.Get<IVVproValidationServiceExtended>();
            if (original == null || !original.SentDateTime.HasValue || string.IsNullOrWhiteSpace(referenznummer)
                || (validation != null && !validation.IsReferenzNummerValid(referenznummer)))
            {
                this.Services.Get<IMessageService>()?.ShowInToolwindow("EVV00022");
                return null;
            }

            IVATRefundApplication korrektur;
            // The correction starts as a full duplicate of the original; only its type, parent and
            // reference number are then changed and written again.
            this.Copy.DuplicateVatRefundApplication(idSentApplication, out korrektur);
            korrektur.Typ = "Korrektur";
            korrektur.IdVatRefundApplicationParent = original.IdVatRefundApplication;
            // The reference number is checked untrimmed but stored trimmed, e.g. " 123 " is stored
            // as "123".
            korrektur.ReferenceNumber = referenznummer.Trim();
            korrektur = data.WriteVATRefundApplication(korrektur, null) ?? korrektur;
            this.RefreshAntraege();
            return korrektur;
        }

        /// <summary>The evaluation report of the application of the screen into the file chosen.</summary>
        [StateChanged(KeyPrefix + "GUIAnbindung.AntragAuswertung")]
        public void OnAntragAuswertung(object sender, StateChangedEventArgs e)
        {
            // The report needs an application that is already stored (id not 0) in this work
            // item's mask and a non-empty file name; otherwise nothing happens.
            var maske = this.WorkItemOrFail.State[AntragMaskeKey] as IAntragMaske;
            var file = e.NewValue as string;
            if (maske != null && maske.idVatRefundApplication != 0 && !string.IsNullOrEmpty(file))
            {
                this.Services.Get<IAuswertungen>(true).ErzeugeAuswertungFuerAntrag(file, maske.idVatRefundApplication);
            }
        }

        [StateChanged(KeyPrefix + "GUIAnbindung.AntragUebersichtAktualisieren")]
        public void OnAntragUebersichtAktualisieren(object sender, StateChangedEventArgs e) => this.RefreshAntraege();

        /// <summary>Publishes the current client's applications as overview rows.</summary>
        public List<IAntragUebersicht> RefreshAntraege()
        {
            // The client's applications are mapped to overview rows, and the overview's filter
            // then uses each row's SentDate to keep all, sent or unsent rows.
            var list = this.Filtered(AntragUebersichtKey, this.Data.ReadAntraegeFuerMandant(this.Mandant).Select(a => this.Copy.CopyApplicationToIAntragUebersicht(a)), a => a.SentDate);
            this.WorkItemOrFail.State[AntragUebersichtKey] = list;
            return list;
        }

        [StateChanged(KeyPrefix + "Beleg.DoMultiAntragValidation")]
        public void OnDoMultiAntragValidation(object sender, StateChangedEventArgs e)
        {
            var ids = e.NewValue as List<int>;
            var validation = this.Services.Get<IVVproValidationServiceExtended>(true);
            if (ids != null)
            {
                // Each id is validated, and the largest validationResults value among them is
                // published; an empty list publishes validationResults.Nothing.
                this.WorkItemOrFail.State[ValidationResultKey] = ids.Select(id => validation.DoAntragValidation(id, false)).DefaultIfEmpty(validationResults.Nothing).Max();
                this.RefreshAntraege();
            }
        }

        // ------------------------------------------------------------------ receipts

        [StateChanged(KeyPrefix + "Beleg.SaveBeleg")]
        public void OnSaveBeleg(object sender, StateChangedEventArgs e)
        {
            // Anything other than a receipt mask is ignored.
            var maske = e.NewValue as IBelegMaske;
            if (maske != null)
            {
                this.SaveBeleg(maske);
            }
        }

        /// <summary>
        /// Writes the receipt of the mask: its supplier (a new one from the free text when none is
        /// chosen), amounts in the document's currency, exchange rate, goods descriptions and the
        /// digital receipt (its file stored as blob). A sent receipt is not changed.
        /// </summary>
        public IVVBeleg SaveBeleg(IBelegMaske maske)
        {
            var data = this.Data;
            // Id 0 or an id that no longer reads back leads to a new receipt.
            var beleg = maske.IdBeleg == 0 ? null : data.ReadSingleVVBeleg(maske.IdBeleg);
            if (beleg != null && beleg.SentDateTime.HasValue)
            {
                this.Services.Get<IMessageService>()?.ShowInToolwindow("EVV00019");
                return beleg;
            }

            if (beleg == null)
            {
                beleg = data.CreateInstance<IVVBeleg>();
                beleg.IdMandant = this.Mandant;
                beleg.Herkunft = "Manuell";
                // A new receipt is linked to the application open in this work item's mask, if
                // that application is already stored.
                var antragMaske = this.WorkItemOrFail.State[AntragMaskeKey] as IAntragMaske;
                if (antragMaske != null && antragMaske.idVatRefundApplication != 0)
                {
                    beleg.IdVatRefundApplication = antragMaske.idVatRefundApplication;
                }
            }

            // A supplier typed as free text with no chosen id is stored first, so the receipt can
            // reference its id.
            if (maske.IdSupplier <= 0 && !string.IsNullOrWhiteSpace(maske.NameFree))
            {
                maske.IdSupplier = this.SaveLieferant(maske).IdSupplier;
            }

            // The optional recalculation runs on the mask before its values are copied, so the
            // stored rate is whatever the mask holds after it.
            this.Services.Get<ICalculationManager>()?.RecalculateExchangeRate(maske);
            // Supplier ids of 0 or below are stored as no supplier.
            beleg.IdSupplier = maske.IdSupplier <= 0 ? (int?)null : maske.IdSupplier;
            beleg.BelegArt = maske.BelegArt;
            beleg.IdCountryIsoCode = maske.RefundCountry;
            beleg.GueltigAB = maske.IssuingDate;
            beleg.IssuingDate = maske.IssuingDate;
            beleg.ReferenceNumber = maske.ReferenceNumber;
            beleg.CurrencyDocument = maske.CurrencyDocument;
            beleg.CurrencyRefundCountry = maske.CurrencyRefundCountry;
            beleg.ExchangeRateDocumentToRefundCountry = maske.ExchangeRate;
            beleg.TaxableAmount = maske.TaxableAmountDocument;
            beleg.VatAmount = maske.VATAmountDocument;
            beleg.DeductibleVatAmount = maske.DeductibleVATAmountDocument;
            // The pro-rata rate is kept only when the mask uses pro rata; otherwise null is
            // stored.
            beleg.ProRataRate = maske.UseProRata ? maske.ProRataRate : null;
            // An empty Guid in the mask means no linked booking and is stored as null.
            beleg.ReferenzIdIrwBuchung = maske.ReferenzIdIRWBuchung == Guid.Empty ? (Guid?)null : maske.ReferenzIdIRWBuchung;
            beleg.ReferenzIdIrwBuchungGeneralumkehr = maske.ReferenzIdIrwBuchungGeneralumkehr == Guid.Empty ? (Guid?)null : maske.ReferenzIdIrwBuchungGeneralumkehr;
            beleg.DigitalenBelegMitsenden = maske.MaskeDigitalerBeleg != null;
            // Any change to a receipt clears its validation mark, so it has to be validated again.
            beleg.BelegValidierungErfolgreichMitVersion = null;
            beleg = data.WriteVVBeleg(beleg, null) ?? beleg;
            // The id goes back into the mask, so the goods descriptions and the digital receipt
            // below attach to the stored receipt.
            maske.IdBeleg = beleg.IdVVBeleg;

            // Goods descriptions: the mask's list replaces the stored one.
            foreach (var stored in data.ReadGoodsdescriptionFuerBeleg(beleg.IdVVBeleg))
            {
                // All stored descriptions are deleted first, so that a row removed from the mask
                // does not stay in storage.
                data.DeleteSingleGoodsDescription(stored);
            }

            // Descriptions are renumbered from 0 in the mask's order, e.g. three rows get
            // positions 0, 1 and 2; a null list stores none.
            short position = 0;
            foreach (var lb in maske.LBListe ?? new List<IImportLBList>())
            {
                var goods = data.CreateInstance<Torderel.Ixrenex.VVpro.Data.IGoodsDescription>();
                goods.IdVVBeleg = beleg.IdVVBeleg;
                goods.Code = lb.Code;
                goods.AdditionalText = lb.Ergaenzung;
                goods.Language = lb.Sprache;
                goods.HintText = lb.Beschreibung;
                goods.SortPosition = position++;
                // The stored id is written back into the mask's row.
                lb.Id = (data.WriteGoodsDescription(goods) ?? goods).IdGoodsDescription;
            }

            // Runs after the receipt is written because the digital receipt references the
            // receipt's id.
            this.SaveDigitalerBeleg(beleg, maske);
            this.WorkItemOrFail.State[BelegMaskeKey] = maske;
            this.RefreshBelege();
            return beleg;
        }

        /// <summary>
        /// Keeps at most the mask's digital receipt for the receipt: the others are deleted
        /// together with their blobs, and a new one is written with its blob.
        /// </summary>
        private void SaveDigitalerBeleg(IVVBeleg beleg, IBelegMaske maske)
        {
            var data = this.Data;
            var storedDigital = data.ReadDigiBelegeFuerBeleg(beleg.IdVVBeleg);
            var dm = maske.MaskeDigitalerBeleg;
            // With no digital receipt in the mask, all stored ones go; a new one in the mask has
            // no positive id and matches none, so it also replaces every stored one. For example,
            // stored id 5 with mask id 0 deletes 5.
            foreach (var old in storedDigital.Where(d => dm == null || d.IdDigitalerBeleg != dm.IdDigitalerBeleg))
            {
                // The blob is read before its record is deleted, because the record holds the
                // blob's id.
                var blob = data.ReadSingleDigitalerBelegBlob(old.IdDigitalerBelegBlob);
                data.DeleteSingleDigitalerBeleg(old);
                if (blob != null)
                {
                    data.DeleteSingleDigitalerBelegBlob(blob);
                }
            }

            // A new digital receipt of the mask has no ids yet (0, or -1 as the data layer creates it).
            if (dm == null || dm.IdDigitalerBeleg > 0)
            {
                // A positive id means the mask's digital receipt is already stored and kept by the
                // loop above, so there is nothing more to write.
                return;
            }

            var bytes = dm.GetBelegBlob();
            // A blob is written only when the mask has none stored and has bytes; the size falls
            // back to the byte count only when the mask has no size.
            if (dm.IdDigitalerBelegBlob <= 0 && bytes != null)
            {
                var blob = data.CreateInstance<IDigitalerBelegBlob>();
                blob.FileBinary = bytes;
                dm.IdDigitalerBelegBlob = (data.WriteDigitalerBelegBlob(blob) ?? blob).IdDigitalerBelegBlob;
                dm.GroesseBlob = dm.GroesseBlob ?? bytes.Length;
            }

            var digital = data.CreateInstance<IDigitalerBeleg>();
            digital.IdVVBeleg = beleg.IdVVBeleg;
            digital.IdDigitalerBelegBlob = dm.IdDigitalerBelegBlob;
            digital.Dateiname = dm.Dateiname;
            digital.Dateityp = dm.Dateityp;
            digital.GroesseBlob = dm.GroesseBlob;
            digital.Quelle = dm.Quelle;
            digital.QuelleReferenzId = dm.QuelleReferenzId;
            // The new id goes back into the mask, so the next save sees it as stored and keeps it.
            dm.IdDigitalerBeleg = (data.WriteDigitalerBeleg(digital) ?? digital).IdDigitalerBeleg;
        }

        /// <summary>The translation list's languages ("de;en"): the stored texts of the first with their translation into the second.</summary>
        [StateChanged(KeyPrefix + "Uebersetzungsliste.GetUebersetzungsliste")]
        public void OnGetUebersetzungsliste(object sender, StateChangedEventArgs e)
        {
            // The new value is split into two language codes, e.g. "de;en" gives the columns Id,
            // de and en.
            var sprachen = ((string)e.NewValue).Split(';');
            var texte = this.Data.ReadAllUebersetzung();
            var table = new System.Data.DataTable("DataTable");
            table.Columns.Add("Id");
            table.Columns.Add(sprachen[0]);
            table.Columns.Add(sprachen[1]);
            foreach (var text in texte.Where(t => t.IdCountryIsoCode == sprachen[0]))
            {
                // One row for each text in the first language; the second column holds the text
                // with the same Id in the second language, or null when there is none.
                table.Rows.Add(text.Id, text.Text, texte.FirstOrDefault(t => t.Id == text.Id && t.IdCountryIsoCode == sprachen[1])?.Text);
            }

            var liste = new System.Data.DataSet();
            liste.Tables.Add(table);
            // The finished list is published under a different key from the request, which the
            // screen reads.
            this.WorkItemOrFail.State[KeyPrefix + "Uebersetzungsliste.SetUebersetzungsliste"] = liste;
        }

        /// <summary>
        /// This key has no prefix; the handler recalculates the mask and publishes it again as the
        /// receipt mask.
        /// </summary>
        [StateChanged("RecalculateExchangeRate")]
        public void OnRecalculateExchangeRate(object sender, StateChangedEventArgs e)
        {
            var maske = e.NewValue as IBelegMaske;
            if (maske != null)
            {
                this.Services.Get<ICalculationManager>(true).RecalculateExchangeRate(maske);
                this.WorkItemOrFail.State[BelegMaskeKey] = maske;
            }
        }

        [StateChanged(KeyPrefix + "Beleg.SaveLieferant")]
        public void OnSaveLieferant(object sender, StateChangedEventArgs e)
        {
            var maske = e.NewValue as IBelegMaske;
            if (maske != null)
            {
                // The supplier's id goes into the mask, and republishing the mask shows the
                // refreshed supplier list.
                maske.IdSupplier = this.SaveLieferant(maske).IdSupplier;
                this.WorkItemOrFail.State[BelegMaskeKey] = maske;
            }
        }

        /// <summary>Writes the supplier of the receipt mask (a new one when the mask names none) for the current client; the mask lists the client's suppliers as stored.</summary>
        public ISupplier SaveLieferant(IBelegMaske maske)
        {
            var data = this.Data;
            // Id 0 or below, or an id that no longer reads back, creates a new supplier; an
            // existing one is overwritten with the mask's fields.
            var supplier = (maske.IdSupplier <= 0 ? null : data.ReadSingleSupplier(maske.IdSupplier)) ?? data.CreateInstance<ISupplier>();
            supplier.IdMandant = this.Mandant;
            supplier.NameFree = maske.NameFree;
            supplier.VatIdentificationNumber = maske.VATIdentificationNumber;
            supplier.CountryCode = maske.EUSupplierCountry;
            supplier.Street = maske.Street;
            supplier.BuildingIdentifier = maske.BuildingIdentifier;
            supplier.PostCode = maske.PostCode;
            supplier.City = maske.City;
            supplier.IsFavorite = maske.Favorit;
            // Saving always makes the supplier active again, including one that was set inactive
            // by a deletion.
            supplier.IsActive = true;
            supplier = data.WriteSupplier(supplier) ?? supplier;
            // The mask's list is rebuilt from storage, so the saved supplier appears in it.
            maske.SupplierList = ObjectCopyManager.ActiveSuppliers(data, this.Mandant);
            return supplier;
        }

        /// <summary>A supplier in use by a receipt is set inactive, otherwise deleted.</summary>
        [StateChanged(KeyPrefix + "Beleg.DeleteLieferant")]
        public void OnDeleteLieferant(object sender, StateChangedEventArgs e)
        {
            var maske = e.NewValue as IBelegMaske;
            var data = this.Data;
            // Needs a mask with a chosen supplier that still reads back; otherwise nothing
            // changes.
            var supplier = maske == null || maske.IdSupplier <= 0 ? null : data.ReadSingleSupplier(maske.IdSupplier);
            if (supplier == null)
            {
                return;
            }

            // Receipts of the supplier's client other than the mask's own count as use; with any
            // such receipt, the supplier is only set inactive.
            if (data.ReadBelegeFuerMandant(supplier.IdMandant).Any(b => b.IdSupplier == supplier.IdSupplier && b.IdVVBeleg != maske.IdBeleg))
            {
                supplier.IsActive = false;
                data.WriteSupplier(supplier);
            }
            else
            {
                data.DeleteSingleSupplier(supplier);
            }

            // Either way, the mask no longer names a supplier.
            maske.IdSupplier = 0;
            this.WorkItemOrFail.State[BelegMaskeKey] = maske;
        }

        [StateChanged(KeyPrefix + "AuswahlBelege.AddThisVVBelegeToApplication")]
        public void OnAddThisVVBelegeToApplication(object sender, StateChangedEventArgs e)
        {
            // Works on the application mask of this work item; the new value is the list of
            // receipt ids.
            var antragMaske = this.WorkItemOrFail.State[AntragMaskeKey] as IAntragMaske;
            var ids = e.NewValue as List<int>;
            if (antragMaske != null && ids != null)
            {
                // The receipts are linked to a stored application: a new one is stored first.
                if (antragMaske.idVatRefundApplication == 0)
                {
                    // SaveAntrag writes the new id back into this same mask object, which the next
                    // line reads.
                    this.SaveAntrag(antragMaske);
                }

                this.AddBelegeToAntrag(antragMaske.idVatRefundApplication, ids);
            }
        }

        /// <summary>Links the chosen receipts (not sent, of no other application) to the application; publishes its receipts.</summary>
        public List<IBelegUebersicht> AddBelegeToAntrag(int idAntrag, List<int> ids)
        {
            var data = this.Data;
            foreach (int id in ids)
            {
                var beleg = data.ReadSingleVVBeleg(id);
                // Skipped: missing receipts, sent ones and ones linked to another application; a
                // receipt already linked to this application is written again.
                if (beleg == null || beleg.SentDateTime.HasValue || (beleg.IdVatRefundApplication.HasValue && beleg.IdVatRefundApplication != idAntrag))
                {
                    continue;
                }

                beleg.IdVatRefundApplication = idAntrag;
                data.WriteVVBeleg(beleg, null);
                // The optional manager drops the receipt's temporary link once it is linked for
                // real.
                this.Services.Get<IVVBelegManager>()?.RemoveTemporaryVVBelegLink(id);
            }

            // Publishes this application's receipts, not the client's, under the receipt overview
            // key.
            var belege = data.ReadBelegeFuerAntrag(idAntrag).Select(b => this.Copy.CopyVVBelegToIBelegUebersicht(b)).ToList();
            this.WorkItemOrFail.State[BelegUebersichtKey] = belege;
            return belege;
        }

        /// <summary>
        /// Each id is duplicated by the copy manager; a null list copies nothing, but the overview
        /// is still refreshed.
        /// </summary>
        [StateChanged(KeyPrefix + "GUIAnbindung.BelegCopy")]
        public void OnBelegCopy(object sender, StateChangedEventArgs e)
        {
            foreach (int id in (e.NewValue as List<int>) ?? new List<int>())
            {
                this.Copy.DuplicateVVBeleg(id, out _);
            }

            this.RefreshBelege();
        }

        [StateChanged(KeyPrefix + "GUIAnbindung.BelegLoeschen")]
        public void OnBelegLoeschen(object sender, StateChangedEventArgs e) => this.DeleteBelege(e.NewValue as List<int>);

        /// <summary>Deletes receipts with their goods descriptions and digital receipts; a sent one only when the usage control allows it.</summary>
        public List<int> DeleteBelege(List<int> ids)
        {
            // A null list deletes nothing and still refreshes the overview.
            var deleted = new List<int>();
            var data = this.Data;
            foreach (int id in ids ?? new List<int>())
            {
                var beleg = data.ReadSingleVVBeleg(id);
                if (beleg == null || (beleg.SentDateTime.HasValue && !this.Torderel.IstLoeschenUebermittelterDatenErlaubt(true)))
                {
                    continue;
                }

                this.DeleteBelegData(beleg);
                deleted.Add(id);
            }

            this.RefreshBelege();
            return deleted;
        }

        /// <summary>
        /// Deletes in dependency order: goods descriptions, then digital receipts with their blobs,
        /// and the receipt last.
        /// </summary>
        private void DeleteBelegData(IVVBeleg beleg)
        {
            var data = this.Data;
            foreach (var goods in data.ReadGoodsdescriptionFuerBeleg(beleg.IdVVBeleg))
            {
                data.DeleteSingleGoodsDescription(goods);
            }

            foreach (var digital in data.ReadDigiBelegeFuerBeleg(beleg.IdVVBeleg))
            {
                // The blob id comes from the record, so the blob is read before the record is
                // deleted.
                var blob = data.ReadSingleDigitalerBelegBlob(digital.IdDigitalerBelegBlob);
                data.DeleteSingleDigitalerBeleg(digital);
                if (blob != null)
                {
                    data.DeleteSingleDigitalerBelegBlob(blob);
                }
            }

            data.DeleteSingleVVBeleg(beleg);
        }

        [StateChanged(KeyPrefix + "Beleg.DoBelegValidation")]
        public void OnDoBelegValidation(object sender, StateChangedEventArgs e)
        {
            if (e.NewValue is int)
            {
                // The id is validated with true as the second argument, and the result is
                // published under the shared validation key.
                this.WorkItemOrFail.State[ValidationResultKey] = this.Services.Get<IVVproValidationServiceExtended>(true).DoBelegValidation((int)e.NewValue, true);
            }
        }

        /// <summary>Publishes the current client's receipts as overview rows.</summary>
        public List<IBelegUebersicht> RefreshBelege()
        {
            // The client's receipts as rows, filtered by each row's SentDate.
            var list = this.Filtered(BelegUebersichtKey, this.Data.ReadBelegeFuerMandant(this.Mandant).Select(b => this.Copy.CopyVVBelegToIBelegUebersicht(b)), b => b.SentDate);
            // While an application mask is in this work item, the key holds that application's
            // receipts as AddBelegeToAntrag publishes them, and this client-wide list would
            // replace them; the list is still returned.
            if (!(this.WorkItemOrFail.State[AntragMaskeKey] is IAntragMaske))
            {
                this.WorkItemOrFail.State[BelegUebersichtKey] = list;
            }

            return list;
        }

        // ------------------------------------------------------------------ packages

        [StateChanged(KeyPrefix + "AntragPaket.SaveAntragPaket")]
        public void OnSaveAntragPaket(object sender, StateChangedEventArgs e)
        {
            var maske = e.NewValue as IAntragspaketMaske;
            if (maske != null)
            {
                this.SavePaket(maske);
            }
        }

        /// <summary>Writes the package of the mask for the current client; a sent package is not changed.</summary>
        public IVATRefundApplicationPackage SavePaket(IAntragspaketMaske maske)
        {
            var data = this.Data;
            // Id 0 or an id that no longer reads back creates a new package.
            var paket = maske.Id == 0 ? null : data.ReadSingleVATRefundApplicationPackage(maske.Id);
            if (paket != null && paket.SentDateTime.HasValue)
            {
                // A sent package is returned unchanged, with no message, unlike applications and
                // receipts.
                return paket;
            }

            paket = paket ?? data.CreateInstance<IVATRefundApplicationPackage>();
            paket.IdMandant = this.Mandant;
            paket.PaketName = maske.Name;
            paket.Notiz = maske.Notiz;
            // Saving clears the validation mark, so the package has to be validated again.
            paket.PaketValidierungErfolgreichMitVersion = null;
            paket = data.WriteVATRefundApplicationPackage(paket, null) ?? paket;
            // The id goes back into the mask so that later saves update this package.
            maske.Id = paket.IdVatRefundApplicationPackage;
            this.WorkItemOrFail.State[PaketMaskeKey] = maske;
            this.RefreshPakete();
            return paket;
        }

        [StateChanged(KeyPrefix + "AntragPaket.SaveAntragPaketAntraege")]
        public void OnSaveAntragPaketAntraege(object sender, StateChangedEventArgs e)
        {
            // The package must be in this work item's mask; a new package still has id 0 here, so
            // the ids would be linked to package 0.
            var maske = this.WorkItemOrFail.State[PaketMaskeKey] as IAntragspaketMaske;
            var ids = e.NewValue as List<int>;
            if (maske != null && ids != null)
            {
                this.SetPaketAntraege(maske.Id, ids);
            }
        }

        /// <summary>The package holds exactly the given (unsent) applications: others are taken out of it.</summary>
        public void SetPaketAntraege(int idPaket, List<int> ids)
        {
            var data = this.Data;
            // Unsent applications of the package that are not in the list are taken out; sent ones
            // stay linked even when left out.
            foreach (var antrag in data.ReadAntraegeFuerPaket(idPaket).Where(a => !ids.Contains(a.IdVatRefundApplication) && !a.SentDateTime.HasValue))
            {
                antrag.IdVatRefundApplicationPackage = null;
                data.WriteVATRefundApplication(antrag, null);
            }

            foreach (int id in ids)
            {
                var antrag = data.ReadSingleVATRefundApplication(id);
                // Missing, sent or already linked applications are not written again.
                if (antrag != null && !antrag.SentDateTime.HasValue && antrag.IdVatRefundApplicationPackage != idPaket)
                {
                    antrag.IdVatRefundApplicationPackage = idPaket;
                    data.WriteVATRefundApplication(antrag, null);
                }

                // The temporary link is removed for every id in the list, including ones skipped
                // above.
                this.Services.Get<IVATRefundApplicationPackageManager>()?.RemoveTemporaryVATRefundApplicationLink(id);
            }

            this.RefreshPakete();
        }

        [StateChanged(KeyPrefix + "AntragPaketMaske.AddThisApplicationsToPackage")]
        public void OnAddThisApplicationsToPackage(object sender, StateChangedEventArgs e)
        {
            // A null value changes nothing.
            var ids = e.NewValue as List<int>;
            if (ids == null)
            {
                return;
            }

            var current = (this.WorkItemOrFail.State[PaketAntraegeKey] as List<int>) ?? new List<int>();
            // Merges the new ids into the pending list without duplicates, e.g. [1, 2] plus [2, 3]
            // gives [1, 2, 3], and stores a new list.
            this.WorkItemOrFail.State[PaketAntraegeKey] = current.Concat(ids).Distinct().ToList();
        }

        [StateChanged(KeyPrefix + "AntragPaketMaske.VerknuepfteAntraegeLoeschen")]
        public void OnVerknuepfteAntraegeLoeschen(object sender, StateChangedEventArgs e)
        {
            var ids = e.NewValue as List<int>;
            // Nothing is removed until a pending list exists; Except also removes duplicates from
            // what remains.
            var current = this.WorkItemOrFail.State[PaketAntraegeKey] as List<int>;
            if (ids != null && current != null)
            {
                this.WorkItemOrFail.State[PaketAntraegeKey] = current.Except(ids).ToList();
            }
        }

        [StateChanged(KeyPrefix + "Antragspaket.DoPacketValidation")]
        public void OnDoPacketValidation(object sender, StateChangedEventArgs e)
        {
            if (e.NewValue is int)
            {
                // The package is validated and the result published; the overview is refreshed so
                // its validation column follows.
                this.WorkItemOrFail.State[ValidationResultKey] = this.Services.Get<IVVproValidationServiceExtended>(true).DoPaketValidation((int)e.NewValue, true);
                this.RefreshPakete();
            }
        }

        [StateChanged(KeyPrefix + "Protokoll.RunUpdateReferenceNumbers")]
        public void OnRunUpdateReferenceNumbers(object sender, StateChangedEventArgs e)
        {
            // Only an int package id starts the update.
            if (e.NewValue is int)
            {
                this.UpdateReferenceNumbers((int)e.NewValue);
            }
        }

        /// <summary>
        /// Writes the reference numbers the BZSt assigned (the package's protocol, downloaded when
        /// not yet stored) to the package's applications; without protocol nothing changes.
        /// </summary>
        public bool UpdateReferenceNumbers(int idPaket)
        {
            var verwaltung = this.Services.Get<IUebermittlungsProtokollVerwaltung>(true);
            // The protocol is downloaded only when none of the package's stored blobs has the
            // protocol file type; an existing protocol is reused.
            if (this.Data.ReadPaketBlobFuerPaket(idPaket).All(b => b.FileTyp != UebermittlungsProtokollVerwaltung.ProtocolFileType))
            {
                verwaltung.DownloadProtocol(new[] { idPaket });
            }

            bool done = verwaltung.UpdateReferenceNumbers(idPaket);
            if (!done)
            {
                // When the update reports failure, a message is shown; the overview is refreshed
                // either way.
                this.Services.Get<IMessageService>()?.ShowInToolwindow("EVV00103");
            }

            this.RefreshAntraege();
            return done;
        }

        [StateChanged(KeyPrefix + "AntragspaketDuplizieren")]
        public void OnAntragspaketDuplizieren(object sender, StateChangedEventArgs e)
        {
            if (e.NewValue is int)
            {
                // The copy manager duplicates the package; both overviews are refreshed because
                // the duplicate may bring its own applications.
                this.Copy.DuplicateVatRefundApplicationPackage((int)e.NewValue, out _);
                this.RefreshPakete();
                this.RefreshAntraege();
            }
        }

        [StateChanged(KeyPrefix + "GUIAnbindung.AntragspaketLoeschen")]
        public void OnAntragspaketLoeschen(object sender, StateChangedEventArgs e)
        {
            var data = this.Data;
            // A null list deletes nothing but still refreshes both overviews.
            foreach (int id in (e.NewValue as List<int>) ?? new List<int>())
            {
                var paket = data.ReadSingleVATRefundApplicationPackage(id);
                // Missing packages are skipped, and sent ones are skipped unless the usage control
                // allows deleting sent data.
                if (paket == null || (paket.SentDateTime.HasValue && !this.Torderel.IstLoeschenUebermittelterDatenErlaubt(true)))
                {
                    continue;
                }

                foreach (var antrag in data.ReadAntraegeFuerPaket(id))
                {
                    // The package's applications are kept and only detached, each written with its
                    // own sending date.
                    antrag.IdVatRefundApplicationPackage = null;
                    data.WriteVATRefundApplication(antrag, antrag.SentDateTime);
                }

                foreach (var blob in data.ReadPaketBlobFuerPaket(id))
                {
                    // The package's blobs, the protocol included, are deleted before the package
                    // itself.
                    data.DeleteSingleVATRefundApplicationPackageBlob(blob);
                }

                data.DeleteSingleVATRefundApplicationPackage(paket);
            }

            this.RefreshPakete();
            this.RefreshAntraege();
        }

        /// <summary>Publishes the current client's packages as overview rows.</summary>
        public List<IAntragsPaketUebersicht> RefreshPakete()
        {
            var data = this.Data;
            var list = new List<IAntragsPaketUebersicht>();
            foreach (var paket in data.ReadPaketeFuerMandant(this.Mandant))
            {
                var row = data.GetNewAntragsPaketUebersicht();
                row.Id = paket.IdVatRefundApplicationPackage;
                row.Paketname = paket.PaketName;
                row.UebermitteltAm = paket.SentDateTime;
                row.BZStProtokoll = data.GetVATRefundApplicationProtokollFileName(paket.IdVatRefundApplicationPackage);
                // True when a validation version is stored, otherwise null; this column is never
                // false.
                row.PaketValidierungErfolgreich = paket.PaketValidierungErfolgreichMitVersion.HasValue ? true : (bool?)null;
                // Reads the package's applications once per package just to count them.
                row.AnzahlVerknuepfterAntraege = data.ReadAntraegeFuerPaket(paket.IdVatRefundApplicationPackage).Count;
                list.Add(row);
            }

            // Filtered by each row's sending date, like the other overviews.
            list = this.Filtered(PaketUebersichtKey, list, p => p.UebermitteltAm);
            this.WorkItemOrFail.State[PaketUebersichtKey] = list;
            return list;
        }

        // ------------------------------------------------------------------ the overviews' filters

        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Filter.FilterAntraege", ThreadOption.UserInterface)]
        public void OnFilterAntraege(object sender, DataEventArgs<int> e) => this.SetFilter(AntragUebersichtKey, e.Data, () => this.RefreshAntraege());

        /// <summary>
        /// Same as the application filter, for the receipt overview.
        /// </summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Filter.FilterBelege", ThreadOption.UserInterface)]
        public void OnFilterBelege(object sender, DataEventArgs<int> e) => this.SetFilter(BelegUebersichtKey, e.Data, () => this.RefreshBelege());

        /// <summary>
        /// Same again, for the package overview.
        /// </summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Filter.FilterAntragspakete", ThreadOption.UserInterface)]
        public void OnFilterAntragspakete(object sender, DataEventArgs<int> e) => this.SetFilter(PaketUebersichtKey, e.Data, () => this.RefreshPakete());

        /// <summary>
        /// The filter an overview publishes (1: all, 2: sent, 3: not sent) is kept in the root work item's state, so that
        /// every later refresh of that overview keeps it; the overview of this work item is listed anew.
        /// </summary>
        private void SetFilter(string overviewKey, int filter, Action refresh)
        {
            // The value is kept in the root work item, so another work item's overview of the same
            // key reads the same filter.
            this.WorkItemOrFail.RootWorkItem.State[FilterKeyPrefix + overviewKey] = filter;
            // Only an overview already published in this work item is listed again; otherwise the
            // filter just waits for the next refresh.
            if (this.WorkItemOrFail.State[overviewKey] != null)
            {
                refresh();
            }
        }

        /// <summary>The rows of the overview's filter (sent: those with a sending date).</summary>
        private List<T> Filtered<T>(string overviewKey, IEnumerable<T> rows, Func<T, DateTime?> sent)
        {
            // No stored filter or a non-int value gives null, which keeps every row.
            var filter = this.WorkItemOrFail.RootWorkItem.State[FilterKeyPrefix + overviewKey] as int?;
            // Filters 2 and 3 keep rows whose sending date presence matches: with 2, a row with a
            // date is kept (true == true); with 3, a row without one is kept (false == false). Any
            // other value keeps all rows.
            return rows.Where(r => (filter != 2 && filter != 3) || sent(r).HasValue == (filter == 2)).ToList();
        }
    }
}
