namespace Torderel.Framework.ServiceBus.Contracts
{

    /// <summary>
    /// Assigns standard key names for common editor parameters.
    /// </summary>
    public static class EOEditorInfoParameterKeys
    {

        #region Keys

        /// <summary>
        /// Assigns a StartPage that is to be loaded within an Editor.
        /// </summary>
        /// <remarks>
        /// If the editor doesn't expose a StartPage, it will be ignored. The StartPage has to be given name of the StartPage specified in the PresentationModel.
        /// </remarks>
        public const string StartPage = "Torderel.Sdd.Ui.ClientInterfaces.StartPage";

        /// <summary>
        /// Assigns a GuidForCreationAction that is to be used for a Creation Action within an Editor.
        /// </summary>
        /// <remarks>
        /// If the editor doesn't support a Creation Action, this will be ignored. The GuidForCreationAction has to be non-empty.
        /// </remarks>
        public const string GuidForCreationAction = "Torderel.Sdd.Ui.ClientInterfaces.GuidForCreationAction";

        /// <summary>
        /// Assigns a SettingsContextSubKey that is to be used for a loading settings within an Editor.
        /// </summary>
        /// <remarks>
        /// If the given key isn't conforming to the required convention,
        /// an exception may occur or unexpected behaviour takes place. 
        /// </remarks>
        public const string SettingsContextSubKey = "Torderel.Sdd.Ui.ClientInterfaces.SettingsContextSubKey";

        /// <summary>
        /// Assigns a Boolean, indicating whether the initial validation must be invoked within the
        /// editor. 
        /// </summary>
        /// <remarks>
        /// If the given key isn't conforming to the required convention,
        /// an exception may occur or unexpected behaviour takes place.
        /// </remarks>
        public const string ForceInitialValidation = "Torderel.Sdd.Ui.ClientInterfaces.ForceInitialValidation";

        /// <summary>
        /// Standard EditorOpen Parameter. Assigns a Boolean, indicating whether the data required
        /// for benchmarking is to be recorded. 
        /// </summary>
        /// <remarks>
        /// The reporting of the resulting benchmark information must be explicitly started within the editor.
        /// </remarks>
        public const string SubmitBenchmarkInfo = "Torderel.Sdd.Ui.ClientInterfaces.SubmitBenchmarkInfo";
        #endregion Keys

        #region Key Containers
        /// <summary>
        /// Contains Keys related to Use Cases.
        /// </summary>
        public static class UseCaseKeys
        {
            /// <summary>
            /// Use Case for Register Mandant.
            /// Contains the information for which Mandanten Art the Register Mandant Wizard is called.
            /// Permitted values are "VGS" and "MDT"
            /// </summary>
            public const string TypeOfNewClient = "Torderel.Sdd.Ui.ClientInterfaces.UseCases.TypeOfNewClient";

            /// <summary>
            /// Use case for business partner creation.
            /// Preset the Id of the client to which the businesspartner shall be created.
            /// This is used to set a filter, s.t. only the bookable contacts of the passed client are shown.
            /// </summary>
            public const string ClientIdForBusinessPartnerCreation = "Torderel.Sdd.Ui.ClientInterfaces.UseCases.ClientIdForBusinessPartnerCreation";

            /// <summary>
            /// Use case for business partner creation.
            /// The type of the business partner to show (Default: MDT).
            /// </summary>
            public const string TypeOfBusinessPartner = "Torderel.Sdd.Ui.ClientInterfaces.UseCases.TypeOfBusinessPartner";
            
            /// <summary>
            /// Use case for business partner creation.
            /// The kanzlei guid to which the businesspartner shall be created (or to which correspong to this kanzlei are changable).
            /// </summary>
            public const string KanzleiUnternehmenGuid = "Torderel.Sdd.Ui.ClientInterfaces.UseCases.KanzleiUnternehmenGuid";
            
            /// <summary>
            /// Use case for business partner creation.
            /// The kanzlei niederlassungs guid to which the businesspartner shall be created (or to which correspong to this kanzlei are changable).
            /// </summary>
            public const string KanzleiNiederlassungGuid = "Torderel.Sdd.Ui.ClientInterfaces.UseCases.KanzleiNiederlassungGuid";

            /// <summary>
            /// Use case for first name of addressee editor creation. Has to be set always.
            /// The given string will be popped up to the addressee iteration while saving.
            /// Booolean with true or false value.
            /// </summary>
            public const string FirstNameValidForCreateNewAddressee = "Torderel.Sdd.Ui.ClientInterfaces.UseCases.FirstNameValidForCreateNewAddressee";

            /// <summary>
            /// Use case for last name of addressee editor creation. Has to be set always.
            /// The given string will be popped up to the addressee iteration while saving.
            /// Booolean with true or false value.
            /// </summary>
            public const string LastNameValidForCreateNewAddressee = "Torderel.Sdd.Ui.ClientInterfaces.UseCases.LastNameValidForCreateNewAddressee";

            /// <summary>
            /// Use case for WANk (Mandanten Standardwerk)
            /// Defines the initialization parameter wich are needed for first start
            /// </summary>
            public const string VGSInitalizationParameter = "Torderel.Sdd.Ui.ClientInterfaces.UseCases.VGSInitalizationParameter";
        }
        #endregion Key Containers
    }
}
