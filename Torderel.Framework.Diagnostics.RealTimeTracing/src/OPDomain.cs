namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Numbers are not contiguous: 24 is unused. BadOPDomain is 0x3F, that is
    /// 63, with all six low bits set.
    /// </summary>
    public enum OPDomain
    {
        Internal = 0,
        General = 1,
        Test = 2,
        Solveria = 3,
        IrwBasis = 4,
        Irw = 5,
        Raltevan = 6,
        Analyse = 10,
        Basis = 11,
        EO = 15,
        Kommunal = 16,
        Kommunikation = 17,
        Pws = 18,
        Security = 19,
        Steuern = 20,
        Unternehmen = 21,
        Wissensvermittlung = 22,
        WP = 23,
        TorderelIntern = 25,
        TorderelServices = 26,
        Dbm = 27,
        EmbeddedBrowser = 28,
        SrAnw = 29,
        KuV = 30,

        // Domains the framework and other parts name (each its own value: the scan engine
        // rejects aliased domain values).
        fx = 7,
        Framework = 8,
        Service = 9,
        System = 12,
        User = 13,
        UserInterface = 14,

        BadOPDomain = 0x3F
    }
}
