using System;
using System.Runtime.InteropServices;
using Torderel.Eufw.Interface.DataTypes;
using Torderel.Eufw.Interface.Workflow;
using Torderel.Framework;
using Torderel.Framework.EventModel;
using Torderel.Framework.Interface.Resources;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.WorkItemModel;
using DvEuFWDialogeTypen = Torderel.Eufw.Interface.DataTypes.DvEuFWDialogeTypen;

namespace Torderel.Eufw.Workflow
{
    [WorkItem("Torderel.Eufw.Workflow.CurrencyCalcWorkItem")]
    public class CurrencyCalcWorkItem : UIWorkItem, ICurrencyCalculatorWorkItem
    {
        #region Private

        /// <summary>
        /// Set only by Run(CurrencyDialogParams) and cleared again once the run has started, so
        /// every start of this work item needs a fresh call to that overload.
        /// </summary>
        private bool validRun = false;

        [DllImport("DvEuFwDialoge004.dll", EntryPoint = "FwDialogpro")]
        public static extern void FwDialog(string Betrag, string WKZ, string AltW, string BasisW, string Kurs, short sNotierung, short sDay, short sMonth, short sYear, ref DvEuFWDialogeTypen.tRueckgabedatenTW rueckgabe, ref DvEuFWDialogeTypen.tOberflaecheTW oberflaeche);

        #endregion

        #region Protected

        protected override void OnRunStarted()
        {
            if (!validRun)
            {
                // The inherited parameterless Run() cannot start this work item on its own; only
                // the overload taking CurrencyDialogParams sets the flag that lets it through.
                throw new ArgumentException("Use CurrencyDialogReturn Run(CurrencyDialogParams curDialogParams)");
            }
            base.OnRunStarted();
            // Reset after the base start, so a later bare Run() is rejected again.
            validRun = false;
        }

        #endregion

        [EventPublication("Torderel.Eufw.Events.GetCurrencyCalcReturn", PublicationScope.Global)]
        public event EventHandler<DataEventArgs<CurrencyDialogReturn>> getCurrencyCalcReturn;

        public CurrencyDialogReturn Run(CurrencyDialogParams curDialogParams)
        {
            RootWorkItem.Services.Get<ISettingsManager>();

            validRun = true;
            //  Create UIWorkItem
            Run();
            //  Migrate parameters to structures required for cross-DLL calls and call legacy code directly
            //  Call legacy code
            DvEuFWDialogeTypen.tOberflaecheTW oberflaecheParams = MigrationToOberflaecheParam(curDialogParams);
            DvEuFWDialogeTypen.tRueckgabedatenTW rueckgabeData = new DvEuFWDialogeTypen.tRueckgabedatenTW();
            // rueckgabeData starts as a default struct, and its fields are read only after this
            // call returns. Quotation and the date parts are narrowed to short for the native
            // signature.
            FwDialog(curDialogParams.ValueAsString, curDialogParams.ValueCurrency, curDialogParams.ForeignCurrency, curDialogParams.BaseCurrency, curDialogParams.ExchangeRateAsString, (short)curDialogParams.Quotation, (short)curDialogParams.Date.Day, (short)curDialogParams.Date.Month, (short)curDialogParams.Date.Year, ref rueckgabeData, ref oberflaecheParams);
            //  Migrate return values
            CurrencyDialogReturn rueckgabe = MigrationFromRueckgabeParam(rueckgabeData);
            //  Publish events about the return values, so properties are set via property events
            if (getCurrencyCalcReturn != null)
                getCurrencyCalcReturn(this, new DataEventArgs<CurrencyDialogReturn>(rueckgabe));
            //  Terminate the WorkItem
            Terminate();
            // The event fires before Terminate, while the work item is still alive. The same
            // result is returned whether or not anyone subscribed.
            return rueckgabe;
        }

        #region Private

        private CurrencyDialogReturn MigrationFromRueckgabeParam(DvEuFWDialogeTypen.tRueckgabedatenTW rueckgabeDaten)
        {
            // Erfassungsflag is carried over unchanged as UnableToCalculate.
            return new CurrencyDialogReturn { ValueAsString = rueckgabeDaten.Betrag, ForeignCurrency = rueckgabeDaten.BetragWKZ, UnableToCalculate = rueckgabeDaten.Erfassungsflag, ExchangeRateAsString = rueckgabeDaten.Kurs, ResultAsString = rueckgabeDaten.Umgr, BaseCurrency = rueckgabeDaten.UmgrWKZ };
        }

        private DvEuFWDialogeTypen.tOberflaecheTW MigrationToOberflaecheParam(CurrencyDialogParams curDialogParams)
        {
            return new DvEuFWDialogeTypen.tOberflaecheTW
            {
                AnzeigeISOCodes = curDialogParams.IsoCodes,
                AnzeigeTrennzeichen = Convert.ToInt16(curDialogParams.ShowDelimiters),
                Maske = (short)curDialogParams.Mask,
                NachkommaStellen = (short)curDialogParams.NumbersAfterDecimalPoint,
                Rundungsart = (short)curDialogParams.RoundingMode,
                VorkommaStellen = (short)curDialogParams.NumbersBeforeDecimalPoint,
                VorzeichenModus = (short)curDialogParams.PrefixMode,
                XPos = curDialogParams.XPos,
                YPos = curDialogParams.YPos
            };
        }

        #endregion
    }
}
