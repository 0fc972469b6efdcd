using System;
using Torderel.Ixrenex.VVpro.Globals;
using Torderel.Framework.PresentationModel;

namespace Torderel.Ixrenex.VVpro.Interface
{
    public interface IVVproValidationServiceExtended
    {
        /// <summary>
        /// A true clearToolwindow empties the result tool window before the new findings are shown.
        /// </summary>
        validationResults DoBelegValidation(Int32 idVVBeleg, Boolean clearToolwindow);
        validationResults DoAntragValidation(Int32 idVATRefundApplication, Boolean clearToolwindow);
        validationResults DoPaketValidation(Int32 idVATRefundApplicationPackage, Boolean clearToolwindow);
        void DoGlobalValidation();
        /// <summary>
        /// GetContainedInvalidCharacters returns the offending characters, which is useful for the
        /// error message.
        /// </summary>
        Boolean ContainsOnlyAllowdCharacters(String textToTest);
        string GetContainedInvalidCharacters(string textToTest);
        /// <summary>
        /// showErrorMessage controls whether a message is shown to the user. emptyIsNotAllowed
        /// controls whether an empty value counts as invalid; when it is false, an empty value
        /// passes.
        /// </summary>
        Boolean IsBICValid(String bic, Boolean showErrorMessage, Boolean emptyIsNotAllowed);
        Boolean IsIBANValid(String iban, Boolean showErrorMessage, Boolean emptyIsNotAllowed);
        Boolean IsEMailValid(String eMail, Boolean showErrorMessage, Boolean emptyIsNotAllowed);
        Boolean IsTelefonValid(String telefonnummer, Boolean showErrorMessage, Boolean emptyIsNotAllowed);
        Boolean IsELSTERSteuernummerValid(String text, Boolean showErrorMessage, Boolean emptyIsNotAllowed);
        /// <summary>
        /// Has no showErrorMessage parameter, so it only returns the result and shows nothing.
        /// </summary>
        Boolean IsDE_UstIdValid(String text, Boolean emptyIsNotAllowed);
        Boolean IsReferenzNummerValid(String text);
        Boolean IsKontoinhaberValid(String text, Boolean showErrorMessage, Boolean emptyIsNotAllowed);
        Boolean IsAccountIdValid(String accountId, Boolean showErrorMessage, Boolean emptyIsNotAllowed);
        Boolean IsBZStNummerValid(string bzstNummer, bool showErrorMessage, bool emptyIsNotAllowed);

        /// <summary>
        /// Validates a stored bank account by its id, rather than checking raw text the way the
        /// other methods do.
        /// </summary>
        Boolean IstBankverbindungValid(Int32 idDetailedBankAccount, Boolean showErrorMessage);
    }
}
