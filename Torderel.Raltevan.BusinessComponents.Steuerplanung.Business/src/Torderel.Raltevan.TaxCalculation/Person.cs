namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// The person a params or result object belongs to. Mann/Frau and TaxSubject/Spouse are the
    /// legacy and English names of taxpayer and spouse.
    /// </summary>
    public enum Person
    {
        Steuerpflichtiger = 0,
        Ehegatte = 1,
        /// <summary>Both spouses together.</summary>
        StpEhg = 2,
        Mann = Steuerpflichtiger,
        Frau = Ehegatte,
        TaxSubject = Steuerpflichtiger,
        Spouse = Ehegatte,
        Person1 = Steuerpflichtiger,
        Person2 = Ehegatte,
        SteuerpflichtigerEhegatte = StpEhg,
    }
}
