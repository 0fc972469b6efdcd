using Torderel.Framework.PlugInModel;
using Torderel.VGM.Interface;

namespace Torderel.VGM.Data
{
    /// <summary>
    /// Stellt zu einer Rechtsgebiet-GUID den MDI-Titel bereit
    /// </summary>
    [Service(typeof(IRechtsgebietConverter))]
    public class RechtsgebietConverter : IRechtsgebietConverter
    {
        /// <summary>
        /// Ermittelt den MDI-Titel für ein Rechtsgebiet
        /// </summary>
        /// <param name="rechtsgebietGuid">Die Rechtsgebiet-GUID</param>
        /// <returns>Den MDI-Titel oder null, wenn das Rechtsgebiet nicht ermittelt werden konnte</returns>
        public string MdiTitleFromGuid(System.Guid rechtsgebietGuid)
        {
            // Stays null when no branch matches, for example for Guid.Empty or an unknown area, so
            // callers must handle a null title.
            string mdiTitle = null;
            // Branches are tested in order and the first match wins; each identifier maps to
            // exactly one fixed title, and adding a legal area needs a new branch here or it gets
            // no title.
            if (rechtsgebietGuid == Globals.RechtsgebietGuids.Arbeitsrecht)
            {
                mdiTitle = "Arbeitsrechtliche Musterverträge";
            }
            else if (rechtsgebietGuid == Globals.RechtsgebietGuids.Erbrecht)
            {
                mdiTitle = "Erbrechtliche Musterverträge";
            }
            else if (rechtsgebietGuid == Globals.RechtsgebietGuids.Gesellschaftsrecht)
            {
                mdiTitle = "Gesellschaftsrechtliche Musterverträge";
            }
            else if (rechtsgebietGuid == Globals.RechtsgebietGuids.Kanzleivertraege)
            {
                mdiTitle = "Kanzleimusterverträge";
            }
            else if (rechtsgebietGuid == Globals.RechtsgebietGuids.Organschaft)
            {
                mdiTitle = "Organschaftsmusterverträge";
            }
            else if (rechtsgebietGuid == Globals.RechtsgebietGuids.Umwandlung)
            {
                mdiTitle = "Umwandlungsmusterverträge";
            }
            else if (rechtsgebietGuid == Globals.RechtsgebietGuids.VorweggenommeneErbfolge)
            {
                mdiTitle = "Musterverträge der vorweggenommenen Erbfolge";
            }
            else if (rechtsgebietGuid == Globals.RechtsgebietGuids.Wirtschaftsrecht)
            {
                mdiTitle = "Wirtschaftsrechtliche Musterverträge";
            }
            else if (rechtsgebietGuid == Globals.RechtsgebietGuids.SonstigeVertraege)
            {
                mdiTitle = "Sonstige Musterverträge";
            }
            // Only one title is ever assigned per call.
            return mdiTitle;
        }
    }
}
