namespace Torderel.VGS.ServiceContracts
{
    /// <summary>
    /// Progress state of one activity of an instance, as the VGS service exchanges it
    /// (same numbers as the main states of <see cref="Torderel.VGS.Core.VGSCheckState"/>).
    /// </summary>
    public enum ActivityStateKey
    {
        Offen = 0,
        Erledigt = 1,
        Entfaellt = 2,
        InBearbeitung = 3
    }
}
