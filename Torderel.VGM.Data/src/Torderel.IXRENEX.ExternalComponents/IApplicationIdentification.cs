namespace Torderel.IXRENEX.ExternalComponents
{
    /// <summary>Kind of a client (Mandant) in the host's client management.</summary>
    public enum TorderelMandantTyp
    {
        None,
        VL
    }

    /// <summary>Identifies a module to the host (component key, version, program number, packages).</summary>
    public interface IApplicationIdentification
    {
        string ComponentKey { get; }

        string ComponentVersion { get; }

        long DAPProgramNumber { get; }

        string Kuerzel { get; }

        string PaketIdEinzelprodukt { get; }

        TorderelMandantTyp UnzulaessigerMandanttyp { get; }
    }
}
