using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares
{
    /// <summary>
    /// Converts the codes stored in the legacy variables into the values of the tax calculation.
    /// </summary>
    public static class ConversionHelper
    {
        /// <summary>
        /// Stored assessment form: 1 single, 2 joint, 3 separate, 4 splitting chosen, 5 spouse
        /// assessment; 0 (not set) and unknown codes count as single assessment.
        /// </summary>
        public static Veranlagungsform ConvertVeranlagungsform(int veranlagungsform)
        {
            switch (veranlagungsform)
            {
                case 2:
                    return Veranlagungsform.Zusammenveranlagung;
                case 3:
                    return Veranlagungsform.GetrennteVeranlagung;
                case 4:
                    return Veranlagungsform.SplittingverfahrenGewaehlt;
                case 5:
                    return Veranlagungsform.Ehegattenveranlagung;
                default:
                    return Veranlagungsform.Einzelveranlagung;
            }
        }

        /// <summary>
        /// Stored family type code (0 not set, 1 married, 2 single parent, ...); passed on as the code
        /// the calculation uses.
        /// </summary>
        public static short ConvertFamilienart(short familienart)
        {
            return familienart;
        }

        /// <summary>
        /// Stored assignment of childcare costs (0 not set, 1 taxpayer, 2 spouse, 3 half each).
        /// </summary>
        public static short ConvertZuordnungKinderbetreuungskosten(short zuordnung)
        {
            return zuordnung;
        }

        /// <summary>
        /// Stored federal state (1 to 16, numbered alphabetically) to the state code of the
        /// calculation; anything else gives 0 ("not given"). Residence and workplace
        /// (<paramref name="arbeitsstaette"/>) use the same numbering.
        /// </summary>
        public static short ConvertBundesland(int bundesland, bool arbeitsstaette)
        {
            return bundesland >= 1 && bundesland <= 16 ? (short)bundesland : (short)0;
        }
    }
}
