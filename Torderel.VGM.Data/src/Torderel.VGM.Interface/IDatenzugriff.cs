using System.Collections.Generic;
using static Torderel.VGM.Data.DatenzugriffGlobals;

namespace Torderel.VGM.Interface
{
    /// <summary>
    /// Access to the XML template catalogues under the data path (vendor and own templates, sources,
    /// titles, legal areas), guarded by the lock file of the own catalogues.
    /// </summary>
    public interface IDatenzugriff
    {
        bool SindDatenEingelesen { get; set; }

        string Datenpfad { get; set; }

        string Konfigpfad { get; set; }

        List<DatenRechtsgebiet> Rechtsgebiete { get; }

        List<DatenQuelle> Quellen { get; }

        List<DatenBezeichnung> Bezeichnungen { get; }

        List<DatenMuster> Muster { get; }

        List<DatenMuster> MusterVertraegeTorderel { get; }

        List<DatenMuster> MusterChecklisteTorderel { get; }

        List<DatenMuster> MusterSchreibenTorderel { get; }

        bool LeseDaten();

        bool Lock();

        void Unlock();
    }

    /// <summary>Hands out the one <see cref="IDatenzugriff"/> of a data path.</summary>
    public interface IDatenzugriffProvider
    {
        IDatenzugriff InstanceDatenzugriff(string dataPath);
    }
}
