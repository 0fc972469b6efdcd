/*
 * Supplies the program's package version, package and component ids and its mode from appSettings,
 * each with a built-in default. It also makes sure a client has a fixed representative. Settings
 * are read from the configuration on every call and never cached.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Configuration;
    using System.Linq;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Ixrenex.VVpro.Data;

    /// <summary>
    /// The program's package and component ids and its mode: the adviser version (default) or the
    /// version for companies ("LfU", appSetting Torderel.Ixrenex.VVpro.LfUModus = true).
    /// </summary>
    [Service(typeof(IEuvvLfUManager))]
    public class EuvvLfUManager : IEuvvLfUManager
    {
        private readonly WorkItem workItem;

        [InjectionConstructor]
        public EuvvLfUManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        /// <summary>
        /// Only the text true, in any case, switches the mode on. A missing key or any other value
        /// means the default mode.
        /// </summary>
        public bool LfUModusAktiv => string.Equals(ConfigurationManager.AppSettings["Torderel.Ixrenex.VVpro.LfUModus"], "true", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Defaults to this assembly's version text.
        /// </summary>
        public string HoleGueltigePaketVersion() => Setting("Torderel.Ixrenex.VVpro.PaketVersion", typeof(EuvvLfUManager).Assembly.GetName().Version.ToString());

        public string HoleGueltigeProgrammPaketId() => Setting("Torderel.Ixrenex.VVpro.ProgrammPaketId", "WV0015");

        public string HoleGueltigeProgrammKomponentenId() => Setting("Torderel.Ixrenex.VVpro.ProgrammKomponentenId", "WV001500");

        public int GetOrCreateNewFixedZustellvertreterIdFuerLfuLeistung(int idMandant)
        {
            var data = this.workItem.Services.Get<IDataManager>(true);
            // The first record for the client is used; any further records for the same client are
            // ignored.
            var fixedRepresentative = data.ReadAllFixedRepresentativeForMandant().FirstOrDefault(f => f.IdMandant == idMandant);
            if (fixedRepresentative == null)
            {
                fixedRepresentative = data.CreateInstance<IFixedRepresentativeForMandant>();
                fixedRepresentative.IdMandant = idMandant;
                // A new empty representative is written first to obtain its id, and then the link
                // is stored. Later calls find that link and reuse the same id.
                fixedRepresentative.IdRepresentative = data.WriteRepresentative(data.CreateInstance<IRepresentative>()).IdRepresentative;
                data.WriteFixedRepresentativeForMandant(fixedRepresentative);
            }

            return fixedRepresentative.IdRepresentative;
        }

        /// <summary>
        /// Only a missing key falls back to the default; an empty value is returned as it is.
        /// </summary>
        private static string Setting(string key, string defaultValue) => ConfigurationManager.AppSettings[key] ?? defaultValue;
    }
}
