using System.Windows.Forms;
using Torderel.Eufw.InternalShares;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Eufw.Interface.DataTypes;

namespace Torderel.Eufw.Interface.Workflow
{
    /// <summary>
    /// Lets the user pick an exchange rate between a base and a foreign currency, both given as ISO
    /// codes.
    /// </summary>
    public interface ISelectExchangeRateWorkItem
    {
        /// <summary>
        /// The rate passed in supplies the starting value shown to the user.
        /// </summary>
        void Run(string baseCurrencyIso, string foreignCurrencyIso, ExchangeRate exchangeRate);
    }
}
