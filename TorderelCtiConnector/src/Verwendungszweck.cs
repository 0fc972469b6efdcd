namespace Torderel
{
    /// <summary>
    /// Numbered like Medium for the first four; 4 is skipped here too.
    /// </summary>
    public enum Verwendungszweck
    {
        StandardTelefon = 1,
        StandardEMail = 2,
        StandardInternet = 3,
        StandardFax = 5,
        Geschäftsleitungstelefon = 6,
    }
}
