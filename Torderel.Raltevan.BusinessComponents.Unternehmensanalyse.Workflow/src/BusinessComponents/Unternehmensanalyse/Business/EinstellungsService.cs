using System.Data;
using System.Globalization;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The settings of the analysis outputs, kept in the case store's table "Einstellungen": the PDF folder
    /// ("Pfadpdfdatei"), the standard PDF profile ("StandardPDFProfil") and the header/footer template choice
    /// ("Vorlagekopffuss": 1 without template, 2 standard, 3 ANSE, 4 office; unset: 1).
    /// </summary>
    [Service(typeof(IEinstellungsService))]
    public class EinstellungsService : IEinstellungsService
    {
        public RaltevanServiceResultValueBase<IEinstellungsDatenAll> GetAllDaten()
        {
            DataTable settings = AnseCaseStore.Read().Tables["Einstellungen"];
            var data = new EinstellungsDatenAll
            {
                TabeAusgeben = new EinstellungenAusgeben
                {
                    Pfadpdfdatei = Text(settings, "Pfadpdfdatei"),
                    StandardPDFProfil = Number(settings, "StandardPDFProfil", 0),
                },
                TabeAuswertungen = new EinstellungenAuswertungen { Vorlagekopffuss = Number(settings, "Vorlagekopffuss", 1) },
            };
            return new Torderel.Irw.Kernel.ServiceResultValueBase<IEinstellungsDatenAll> { Value = data };
        }

        private static string Text(DataTable settings, string key)
        {
            return settings.Rows.Find(key)?["Wert"] as string;
        }

        private static int Number(DataTable settings, string key, int unset)
        {
            return int.TryParse(Text(settings, key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : unset;
        }
    }

    public class EinstellungsDatenAll : IEinstellungsDatenAll
    {
        public EinstellungenAusgeben TabeAusgeben { get; set; }

        public EinstellungenAuswertungen TabeAuswertungen { get; set; }
    }
}
