namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Grid values of one year for taxpayer and spouse.
    /// </summary>
    public class GridParamsJahr
    {
        public GridParamsPerson Steuerpflichtiger { get; set; }

        public GridParamsPerson Ehegatte { get; set; }
    }
}
