namespace Torderel.Raltevan.LegacyInterfaces.Gene
{
    /// <summary>
    /// Numbers of the legacy application's actions triggered through ANW_aktion.
    /// </summary>
    public enum AnwAktion
    {
        SVU_MASKE_KIND = 70010,
        SVU_MASKE_KIND_EHG = 70011,
        SVU_MASKE_KIND_EHG_EHE = 70012,
    }
}
