namespace Torderel.Eufw.InternalShares
{
    static class States
    {
        /// <summary>Die gültige Währungsliste, die durch den Controller für Commands und die Workspace-Controls nach Aufruf des Workspaces angelegt werden kann</summary>
        public const string ComboBoxCurrencyList = "Torderel.Eufw.Presentation.CurrencyList";

        /// <summary>Das selektierte Item in der Combo, vom Servicehost gesetzt, auf dem Workspace entweder verändert und im Anschluss die WorkItem-Shutdown-Methode aufgerufen wird oder auf dem Workspace mit der DlgCancel getriggert wird.</summary>
        public const string ComboBoxSelectedItemGet = "Torderel.Eufw.Presentation.ComboBoxSelectedItemGet";

        /// <summary>Das selektierte Item in der Combo, kann auf dem Workspace verändert und mit der WorkItem-Shutdown-Methode im Anschluss abgerufen werden.</summary>
        public const string ComboBoxSelectedItemSet = "Torderel.Eufw.Presentation.ComboBoxSelectedItemSet";

        /// <summary>Die Basiswährung für die Anzeige.</summary>
        public const string SelectCurrencyBaseCurrency = "Torderel.Eufw.Presentation.SelectCurrencyBaseCurrency";

        /// <summary>Die Fremdwährung für die Anzeige.</summary>
        public const string SelectCurrencyForeignCurrency = "Torderel.Eufw.Presentation.SelectCurrencyForeignCurrency";

        /// <summary>Der Kurs der Fremdwährung.</summary>
        public const string SelectCurrencyParams = "Torderel.Eufw.Presentation.SelectCurrencyParams";

        /// <summary>Unterdrückung des Events zur Statusänderung des Kurses von Workspace zum Presenter.</summary>
        public const string SupressExchangeRateEvent = "Torderel.Eufw.Presentation.SupressExchangeRateEvent";

        /// <summary>Setzt diesen Status zusätzlich zum SelectCurrencyBaseCurrency auf true, wenn SetData aufgerufen wird, um ein neues Control ohne Validieung zu initialisieren.</summary>
        public const string SelectCurrencyDoNotValidate = "Torderel.Eufw.Presentation.SelectCurrencyAutomaticValidate";

        /// <summary>
        /// Holds currency details for the list, kept apart from the ComboBoxCurrencyList state.
        /// </summary>
        public const string CurrencyListCurrencyInfos = "Torderel.Eufw.Presentation.CurrencyListCurrencyInfos";

    }
}
