namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Grid values of one person, by section.
    /// </summary>
    public class GridParamsPerson
    {
        public GridParamsSteuerplanungPrivat SteuerplanungPrivat { get; set; }

        public GridParamsImmobilien Immobilien { get; set; }

        public GridParamsBeteiligte Beteiligte { get; set; }
    }
}
