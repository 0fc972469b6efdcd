using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// One loaded tax period: the params for the calculation and the values for the input grid.
    /// </summary>
    public class ZeitraumParamsSteuerplanungPrivat
    {
        public SteuerberechnungParams SteuerberechnungParams { get; set; }

        public GridParams GridParams { get; set; }
    }
}
