using Torderel.Eufw.Interface.DataTypes;

namespace Torderel.Eufw.Interface.Workflow
{
    /// <summary>
    /// Runs the currency calculator.
    /// </summary>
    public interface ICurrencyCalculatorWorkItem
    {
        /// <summary>
        /// Takes the dialog parameters and returns what the dialog produced.
        /// </summary>
        CurrencyDialogReturn Run(CurrencyDialogParams curCalcParams);
    }
}
