namespace Torderel.Ixrenex.VVpro.Business
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Service messages are registered and unregistered as a pair.
    /// </summary>
    [SuppressMessage("Torderel.IxrenexGen", "DE0012", Justification = "Externe Kapselung für pKap")]
    public interface IServiceMeldungenAnAbmeldung
    {
        void Anmelden();
        void Abmelden();
    }
}
