// Stand-in for the COM setup class DVFWSetup of Torderel.Interop.DVEuFwWkMain003 (the setup dialog).
using System.Windows.Forms;
using Torderel.Interop.DVEuFwWkMain003.Table;

namespace Torderel.Interop.DVEuFwWkMain003
{
    public interface DVFWSetup
    {
        /// <summary>Shows the setup dialog (base currency, decimals, rounding, quotation); OK saves.</summary>
        void ShowDialog();
    }

    public class DVFWSetupClass : DVFWSetup
    {
        public void ShowDialog()
        {
            using (var dialog = new Dialogs.SetupDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    CurrencyTable.Save();
            }
        }
    }
}
