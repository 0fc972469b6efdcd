using System;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.PlugInModel;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Provides common functions for working with the ExtendedGrid
    /// </summary>
    [Service(typeof(Torderel.Ixrenex.VVpro.Interface.IExtendedGridCommonFunctions))]
    public class ExtendedGridCommonFunctions : IExtendedGridCommonFunctions
    {

        #region IExtendedGridCommonFunctions Members

        /// <summary>
        /// copies all entries to external clipboard
        /// </summary>
        /// <param name="grid">the grid</param>
        public void CopyAllEntriesToClipboard(ExtendedGrid grid)
        {
            try
            {
                // Differs from CopySelectedEntriesToClipboard only by ClipboardOperators.Add
                // instead of None.
                grid.Copy(0, ClipboardOperators.Add, true, true, true,
                    ClipboardColumnOption.ConvertStrings, false);
            }
            catch (Exception ex)
            {
                // The error is traced and shown here, then rethrown with its stack intact, so
                // callers still see the failure.
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory",
                    "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// copies the selected entries to external clipboard
        /// </summary>
        /// <param name="grid">the grid</param>
        public void CopySelectedEntriesToClipboard(ExtendedGrid grid)
        {
            try
            {
                grid.Copy(0, ClipboardOperators.None, true, true, true,
                        ClipboardColumnOption.ConvertStrings, false);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory",
                    "EU-Vorsteuervergütung");
                throw;
            }
        }

        public void Print(ExtendedGrid grid, string caption)
        {
            try
            {
                PrintPageHeaderFooter pageHeader = new PrintPageHeaderFooter("EU-Vorsteuervergütung");
                pageHeader.TextAlignment = Alignment.NearCenter;
                pageHeader.DocumentName = "EU-Vorsteuervergütung";

                // Tab-separated footer made of the short date in the current culture, the page
                // text and the Windows user name.
                PrintPageHeaderFooter pageFooter = new PrintPageHeaderFooter(DateTime.Now.ToShortDateString() + "\t" +
                    "Seite <#>" + "\t" + Environment.UserName);

                grid.Print(pageHeader, pageFooter, GridPrintMode.AllRows);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory",
                    "EU-Vorsteuervergütung");
                throw;
            }
        }

        #endregion
    }
}
