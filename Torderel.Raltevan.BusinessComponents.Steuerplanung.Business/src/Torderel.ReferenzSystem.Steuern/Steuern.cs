using System.Collections.Generic;

namespace Torderel.ReferenzSystem.Steuern
{
    public enum SteuerProgramm
    {
        GewSt,
        KSt,
        DUG,
    }

    /// <summary>
    /// Assigns a line item of the accounting data to a tax form number of a tax program.
    /// </summary>
    public interface ISteuernZuordnung
    {
        long SteuerFormularKennziffer { get; }

        int? Wertabgabebereich { get; }

        SteuerProgramm Programm { get; }

        PostenDefinition PostenDefinition { get; }
    }

    /// <summary>
    /// Value of one tax form number computed by a tax request.
    /// </summary>
    public class SteuerRequestResult
    {
        public ISteuernZuordnung SteuernZuordnung { get; set; }

        public decimal? PostenValue { get; set; }
    }

    public class SteuerRequest
    {
        public List<SteuerRequestResult> Result { get; } = new List<SteuerRequestResult>();
    }
}

namespace Torderel.ReferenzSystem.Steuern
{
    /// <summary>
    /// Tax form numbers used by name.
    /// </summary>
    public static class SteuerkennziffernUtils
    {
        public const int Körperschaftsteuer_25024 = 25024;

        public const int Solidaritätszschlag_25032 = 25032;
    }
}
