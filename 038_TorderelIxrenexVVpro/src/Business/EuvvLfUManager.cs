namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Configuration;
    using Torderel.Framework.PlugInModel;

    /// <summary>
    /// The program's package and component ids and its mode: the adviser version (default) or the
    /// version for companies ("LfU", appSetting Torderel.Ixrenex.VVpro.LfUModus = true).
    /// </summary>
    [Service(typeof(IEuvvLfUManager))]
    public class EuvvLfUManager : IEuvvLfUManager
    {
        public bool LfUModusAktiv => string.Equals(ConfigurationManager.AppSettings["Torderel.Ixrenex.VVpro.LfUModus"], "true", StringComparison.OrdinalIgnoreCase);

        public string HoleGueltigePaketVersion() => Setting("Torderel.Ixrenex.VVpro.PaketVersion", typeof(EuvvLfUManager).Assembly.GetName().Version.ToString());

        public string HoleGueltigeProgrammPaketId() => Setting("Torderel.Ixrenex.VVpro.ProgrammPaketId", "WV0015");

        public string HoleGueltigeProgrammKomponentenId() => Setting("Torderel.Ixrenex.VVpro.ProgrammKomponentenId", "WV001500");

        public int GetOrCreateNewFixedZustellvertreterIdFuerLfuLeistung(int idMandant)
        {
            throw new NotSupportedException("The fixed representative of the company version is kept by the settings manager.");
        }

        private static string Setting(string key, string defaultValue) => ConfigurationManager.AppSettings[key] ?? defaultValue;
    }
}
