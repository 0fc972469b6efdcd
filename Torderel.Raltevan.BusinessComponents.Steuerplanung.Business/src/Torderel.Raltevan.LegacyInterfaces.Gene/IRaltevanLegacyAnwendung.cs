namespace Torderel.Raltevan.LegacyInterfaces.Gene
{
    /// <summary>
    /// The running legacy application; actions are triggered by number with two arguments.
    /// </summary>
    public interface IRaltevanLegacyAnwendung
    {
        int ANW_aktion(int aktion, int parameter, object daten);
    }
}
