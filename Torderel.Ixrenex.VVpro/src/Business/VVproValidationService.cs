/*
 * Each check loads the record by id, copies it into its mask object through the copy manager and
 * inspects the mask's attributes by reflection in InvalidFields. A package validation runs the
 * application validation for each of its applications, and an application validation runs the
 * receipt validation for its receipts. The nested calls pass false for clearToolwindow, so all
 * messages add up in one tool-window list. The outcome is also written back as version stamps, but
 * only on records whose SentDateTime is still null. The format checks share Check, which decides
 * how empty input is treated and whether a message is shown.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Numerics;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using Torderel.Framework.Dataelements;
    using Torderel.Framework.Messages;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.Validation;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Ixrenex.VVpro.Data;
    using Torderel.Ixrenex.VVpro.Interface;

    /// <summary>
    /// The validation of receipts, applications and packages before they are sent: every field of
    /// their masks that carries a NotNullValidator must be filled and every field bound to a data
    /// element must lie in the element's value range (its message is listed in the tool
    /// window, headed by the field's DisplayName), an application's receipts and a package's
    /// applications are validated with them and a package needs at least one application. What passes is marked valid with
    /// the validation version; the format checks of the entry fields (IBAN, BIC, e-mail, ...) are
    /// here too, their messages shown modally.
    /// </summary>
    [Service(typeof(IVVproValidationServiceExtended))]
    public class VVproValidationService : IVVproValidationServiceExtended
    {
        /// <summary>The version of these rules stored with what passed them.</summary>
        public const int ValidationVersion = 1;

        /// <summary>
        /// The whole text may contain only letters, digits, space and the listed punctuation, and
        /// an empty text matches. The same pattern is also applied to single characters in
        /// GetContainedInvalidCharacters.
        /// </summary>
        private static readonly Regex AllowedCharacters = new Regex(@"^[\p{L}\p{N} \-_.,;:/()&'+@!?%*""#=]*$", RegexOptions.Compiled);

        private readonly WorkItem workItem;

        [InjectionConstructor]
        public VVproValidationService([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        private IDataManager Data => this.workItem.Services.Get<IDataManager>(true);

        private IObjectCopyManager Copy => this.workItem.Services.Get<IObjectCopyManager>(true);

        /// <summary>
        /// Looked up without the flag the other services pass, and every use goes through ?., so
        /// without a message service the validation still runs and only the messages are not shown.
        /// </summary>
        private IMessageService Messages => this.workItem.Services.Get<IMessageService>();

        /// <summary>
        /// A receipt that cannot be read counts as passing. For an unsent receipt the stamp is set
        /// when there are no errors, and it is cleared when there are errors. For example, an
        /// unsent receipt with two errors and stamp 1 is written back with a null stamp and returns
        /// WithErrors.
        /// </summary>
        public validationResults DoBelegValidation(int idVVBeleg, bool clearToolwindow)
        {
            if (clearToolwindow)
            {
                this.Messages?.ClearToolWindow();
            }

            var data = this.Data;
            var beleg = data.ReadSingleVVBeleg(idVVBeleg);
            if (beleg == null)
            {
                return validationResults.Nothing;
            }

            var errors = this.InvalidFields(this.Copy.CopyVVBelegToIBelegMaske(beleg));
            // A sent receipt keeps its stamp whatever the result. A failing receipt is only
            // written back when it has a stamp to clear.
            if (errors == 0 && beleg.SentDateTime == null)
            {
                beleg.BelegValidierungErfolgreichMitVersion = ValidationVersion;
                data.WriteVVBeleg(beleg, null);
            }
            else if (errors > 0 && beleg.BelegValidierungErfolgreichMitVersion.HasValue && beleg.SentDateTime == null)
            {
                beleg.BelegValidierungErfolgreichMitVersion = null;
                data.WriteVVBeleg(beleg, null);
            }

            return errors == 0 ? validationResults.Nothing : validationResults.WithErrors;
        }

        /// <summary>
        /// The errors are the mask's invalid fields plus one when the refund period starts after it
        /// ends. The application's own stamp reflects only these errors, and the second stamp
        /// reflects only its receipts. For example, clean fields with one failing receipt give
        /// stamps 1 and null and the result WithErrors.
        /// </summary>
        public validationResults DoAntragValidation(int idVATRefundApplication, bool clearToolwindow)
        {
            if (clearToolwindow)
            {
                this.Messages?.ClearToolWindow();
            }

            var data = this.Data;
            var antrag = data.ReadSingleVATRefundApplication(idVATRefundApplication);
            if (antrag == null)
            {
                return validationResults.Nothing;
            }

            int errors = this.InvalidFields(this.Copy.CopyVATRefundApplicationToIAntragsMaske(antrag));
            if (antrag.RefundPeriodStart.HasValue && antrag.RefundPeriodEnd.HasValue && antrag.RefundPeriodStart > antrag.RefundPeriodEnd)
            {
                this.Messages?.ShowInToolwindow("EVV10001");
                errors++;
            }

            // The receipts' messages go into the same tool-window list because they are validated
            // with clearToolwindow false. An application without receipts gives true.
            bool belegeOk = data.ReadBelegeFuerAntrag(idVATRefundApplication).Select(b => this.DoBelegValidation(b.IdVVBeleg, false)).All(r => r != validationResults.WithErrors);
            if (antrag.SentDateTime == null)
            {
                // Both stamps are overwritten on every validation of an unsent application, so a
                // stamp that passed before is cleared once its part fails.
                antrag.AntragValidierungErfolgreichMitVersion = errors == 0 ? ValidationVersion : (int?)null;
                antrag.BelegeValidierungErfolgreichMitVersion = belegeOk ? ValidationVersion : (int?)null;
                data.WriteVATRefundApplication(antrag, null);
            }

            return errors == 0 && belegeOk ? validationResults.Nothing : validationResults.WithErrors;
        }

        /// <summary>
        /// The errors are the package's invalid fields plus one when it has no applications. The
        /// package stamp needs its own fields and all of its applications to pass. The second stamp
        /// reflects only the applications.
        /// </summary>
        public validationResults DoPaketValidation(int idVATRefundApplicationPackage, bool clearToolwindow)
        {
            if (clearToolwindow)
            {
                this.Messages?.ClearToolWindow();
            }

            var data = this.Data;
            var paket = data.ReadSingleVATRefundApplicationPackage(idVATRefundApplicationPackage);
            if (paket == null)
            {
                return validationResults.Nothing;
            }

            int errors = this.InvalidFields(this.Copy.CopyVATRefundApplicationPackageToIAntragspaketMaske(paket));
            var antraege = data.ReadAntraegeFuerPaket(idVATRefundApplicationPackage);
            if (antraege.Count == 0)
            {
                this.Messages?.ShowInToolwindow("EVV10003");
                errors++;
            }

            // ToList runs every application's validation before All is evaluated, so each
            // application gets its stamps and messages even after an earlier one has failed.
            bool antraegeOk = antraege.Select(a => this.DoAntragValidation(a.IdVatRefundApplication, false)).ToList().All(r => r != validationResults.WithErrors);
            if (paket.SentDateTime == null)
            {
                paket.PaketValidierungErfolgreichMitVersion = errors == 0 && antraegeOk ? ValidationVersion : (int?)null;
                paket.AntraegeValidierungErfolgreichMitVersion = antraegeOk ? ValidationVersion : (int?)null;
                data.WriteVATRefundApplicationPackage(paket, null);
            }

            return errors == 0 && antraegeOk ? validationResults.Nothing : validationResults.WithErrors;
        }

        /// <summary>
        /// Clears the list once and then validates every unsent application of the current client.
        /// The results are discarded, so the outcome is left only in the stamps and the tool-window
        /// messages. Packages are not revalidated here.
        /// </summary>
        public void DoGlobalValidation()
        {
            int idMandant = this.workItem.Services.Get<ITorderelManager>(true).CurrentContext.InternalMandantId;
            this.Messages?.ClearToolWindow();
            foreach (var antrag in this.Data.ReadAntraegeFuerMandant(idMandant).Where(a => a.SentDateTime == null))
            {
                this.DoAntragValidation(antrag.IdVatRefundApplication, false);
            }
        }

        /// <summary>
        /// A null text counts as allowed, and so does an empty one.
        /// </summary>
        public bool ContainsOnlyAllowdCharacters(string textToTest) => textToTest == null || AllowedCharacters.IsMatch(textToTest);

        public string GetContainedInvalidCharacters(string textToTest)
        {
            // Each character is tested on its own, and Distinct keeps each offending character
            // once, in the order it first appears. For example, "a€b€" gives "€", because € is
            // neither a letter nor a digit nor in the list.
            return textToTest == null ? string.Empty : new string(textToTest.Where(c => !AllowedCharacters.IsMatch(c.ToString())).Distinct().ToArray());
        }

        /// <summary>
        /// Six letters, two letters or digits and optionally three more, so 8 or 11 characters,
        /// uppercase only. Check trims the value first.
        /// </summary>
        public bool IsBICValid(string bic, bool showErrorMessage, bool emptyIsNotAllowed)
            => this.Check(bic, emptyIsNotAllowed, showErrorMessage, "EVV10010", v => Regex.IsMatch(v, "^[A-Z]{6}[A-Z0-9]{2}([A-Z0-9]{3})?$"));

        /// <summary>An IBAN: country, check digits and account of up to 30 characters whose mod-97 check (ISO 13616) gives 1.</summary>
        public bool IsIBANValid(string iban, bool showErrorMessage, bool emptyIsNotAllowed)
        {
            // Spaces inside the IBAN are removed before Check trims it, and lowercase letters fail
            // the pattern.
            return this.Check(iban?.Replace(" ", string.Empty), emptyIsNotAllowed, showErrorMessage, "EVV10011", v =>
            {
                if (!Regex.IsMatch(v, "^[A-Z]{2}[0-9]{2}[A-Z0-9]{1,30}$"))
                {
                    return false;
                }

                // The first four characters move to the end, and each letter becomes its number
                // from A=10 to Z=35. For example, a leading "DE44" ends up as "131444" at the end
                // of the digit string.
                string rearranged = v.Substring(4) + v.Substring(0, 4);
                string digits = string.Concat(rearranged.Select(c => char.IsDigit(c) ? c.ToString() : (c - 'A' + 10).ToString(CultureInfo.InvariantCulture)));
                // Up to 34 characters expand to more digits than a long can hold, hence
                // BigInteger.
                return BigInteger.Parse(digits, CultureInfo.InvariantCulture) % 97 == 1;
            });
        }

        /// <summary>
        /// Needs exactly one @ and no whitespace, with at least one dot after the @.
        /// </summary>
        public bool IsEMailValid(string eMail, bool showErrorMessage, bool emptyIsNotAllowed)
            => this.Check(eMail, emptyIsNotAllowed, showErrorMessage, "EVV10012", v => Regex.IsMatch(v, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"));

        /// <summary>
        /// An optional leading + followed by 3 to 25 digits, spaces, parentheses, slashes or
        /// hyphens.
        /// </summary>
        public bool IsTelefonValid(string telefonnummer, bool showErrorMessage, bool emptyIsNotAllowed)
            => this.Check(telefonnummer, emptyIsNotAllowed, showErrorMessage, "EVV10013", v => Regex.IsMatch(v, @"^\+?[0-9 ()/\-]{3,25}$"));

        /// <summary>
        /// Exactly 13 digits after trimming.
        /// </summary>
        public bool IsELSTERSteuernummerValid(string text, bool showErrorMessage, bool emptyIsNotAllowed)
            => this.Check(text, emptyIsNotAllowed, showErrorMessage, "EVV10014", v => Regex.IsMatch(v, "^[0-9]{13}$"));

        /// <summary>
        /// Never shows a message, because showErrorMessage is false and there is no message id.
        /// </summary>
        public bool IsDE_UstIdValid(string text, bool emptyIsNotAllowed)
            => this.Check(text, emptyIsNotAllowed, false, null, v => Regex.IsMatch(v, "^DE[0-9]{9}$"));

        /// <summary>
        /// Bypasses Check: null or whitespace is always invalid, no message is shown, and the
        /// length of 35 is counted on the untrimmed text.
        /// </summary>
        public bool IsReferenzNummerValid(string text)
            => !string.IsNullOrWhiteSpace(text) && text.Length <= 35 && this.ContainsOnlyAllowdCharacters(text);

        /// <summary>
        /// At most 70 characters after trimming, each of them from the allowed set.
        /// </summary>
        public bool IsKontoinhaberValid(string text, bool showErrorMessage, bool emptyIsNotAllowed)
            => this.Check(text, emptyIsNotAllowed, showErrorMessage, "EVV10015", v => v.Length <= 70 && this.ContainsOnlyAllowdCharacters(v));

        /// <summary>
        /// One to ten digits.
        /// </summary>
        public bool IsAccountIdValid(string accountId, bool showErrorMessage, bool emptyIsNotAllowed)
            => this.Check(accountId, emptyIsNotAllowed, showErrorMessage, "EVV10016", v => Regex.IsMatch(v, "^[0-9]{1,10}$"));

        /// <summary>
        /// An optional "BZSt" prefix in any letter case, followed by 9 to 11 digits.
        /// </summary>
        public bool IsBZStNummerValid(string bzstNummer, bool showErrorMessage, bool emptyIsNotAllowed)
            => this.Check(bzstNummer, emptyIsNotAllowed, showErrorMessage, "EVV10017", v => Regex.IsMatch(v, "^(BZSt)?[0-9]{9,11}$", RegexOptions.IgnoreCase));

        /// <summary>
        /// A missing account is invalid, and all three parts are required. The &amp;&amp; stops at
        /// the first failing check, so at most one modal message is shown.
        /// </summary>
        public bool IstBankverbindungValid(int idDetailedBankAccount, bool showErrorMessage)
        {
            var account = this.Data.ReadSingleDetailedBankAccount(idDetailedBankAccount);
            return account != null
                && this.IsIBANValid(account.Iban, showErrorMessage, true)
                && this.IsBICValid(account.Bic, showErrorMessage, true)
                && this.IsKontoinhaberValid(account.OwnerName, showErrorMessage, true);
        }

        /// <summary>
        /// Lists the message of every NotNullValidator field of the mask left empty and of every
        /// filled data element field whose value is outside the element's value range; returns their number.
        /// </summary>
        private int InvalidFields(object maske)
        {
            // Every public property of the mask's runtime type is read. A field counts at most
            // once, because the NotNullValidator check applies only to empty values and the range
            // check only to filled ones.
            int errors = 0;
            foreach (var property in maske.GetType().GetProperties())
            {
                object value = property.GetValue(maske, null);
                var rule = property.GetCustomAttributes(typeof(NotNullValidatorAttribute), true).Cast<NotNullValidatorAttribute>().FirstOrDefault();
                // Empty means null, a whitespace-only string or a collection without elements.
                // Value types such as 0 or false are never empty.
                bool empty = value == null || (value is string && string.IsNullOrWhiteSpace((string)value)) || (value is ICollection && ((ICollection)value).Count == 0);
                if (rule != null && empty)
                {
                    // EVV10000 is used when the NotNullValidator names no message of its own.
                    this.ShowInToolwindow(rule.ValidationMessageId ?? "EVV10000", property);
                    errors++;
                }

                var dataelement = property.GetCustomAttributes(typeof(DataelementAttribute), true).Cast<DataelementAttribute>().FirstOrDefault();
                if (dataelement != null && !empty && this.OutOfRange(dataelement, value))
                {
                    this.ShowInToolwindow(dataelement.ValidationMessageId, property);
                    errors++;
                }
            }

            return errors;
        }

        /// <summary>Lists the message with the field's DisplayName (else its name) as label; without the message manager, the message alone.</summary>
        private void ShowInToolwindow(string messageId, PropertyInfo field)
        {
            // When no message object is obtained, the bare message id is listed without a field
            // label.
            var mo = this.workItem.Services.Get<IMessageManager>()?.GetMessageObject(messageId, MessageNotFoundBehaviour.CreateNew);
            if (mo == null)
            {
                this.Messages?.ShowInToolwindow(messageId);
                return;
            }

            // The label is put before the text, so a field with DisplayName "IBAN" lists "IBAN: "
            // followed by the message text.
            mo.Text = (field.GetCustomAttributes(typeof(DisplayNameAttribute), true).Cast<DisplayNameAttribute>().FirstOrDefault()?.DisplayName ?? field.Name) + ": " + mo.Text;
            this.Messages?.ShowInToolwindow(mo);
        }

        /// <summary>Whether the value is outside the value range of the attribute's data element (one the inventory lacks sets none).</summary>
        private bool OutOfRange(DataelementAttribute attribute, object value)
        {
            // A field without a ProjectDeid is never range-checked, and a data element that the
            // inventory does not return counts as in range.
            var dataelement = attribute.ProjectDeid.HasValue
                ? this.workItem.Services.Get<IDataelementManager>(true).GetProjectInventory(attribute.ProjectInventoryKey).TryGetDataelement(attribute.ProjectDeid.Value)
                : null;
            // Any verification result other than Ok counts as out of range.
            return dataelement != null && dataelement.IsPartOfValueRange(value) != ValueVerificationResult.Ok;
        }

        private bool Check(string value, bool emptyIsNotAllowed, bool showErrorMessage, string messageId, Func<string, bool> rule)
        {
            // Empty or whitespace input passes unless emptyIsNotAllowed is set. Any other input is
            // tested by the rule after trimming.
            bool ok = string.IsNullOrWhiteSpace(value) ? !emptyIsNotAllowed : rule(value.Trim());
            if (!ok && showErrorMessage && messageId != null)
            {
                // Shown modally, and only for a failed check where a message was requested and a
                // message id is given. The IRW plug-in mode flag is passed along to the message
                // service.
                this.Messages?.ShowModal(this.workItem.Services.Get<ITorderelManager>(true).IRWPlugInModeEnabled, messageId);
            }

            return ok;
        }
    }
}
