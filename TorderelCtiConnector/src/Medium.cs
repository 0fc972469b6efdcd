namespace Torderel
{
    /// <summary>
    /// Value 4 is not used; Fax is 5.
    /// </summary>
    public enum Medium
    {
        Telefon = 1,
        EMail = 2,
        Internet = 3,
        Fax = 5,
        Sonstige = 6,
    }
}
