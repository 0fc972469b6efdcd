using System;
using System.Collections.Generic;

namespace Torderel.IXRENEX.Data
{
    /// <summary>
    /// The module's data layer: firm-wide filing (own templates, their documents and files),
    /// clients, consultation cases and their calculations.
    /// </summary>
    public interface IEGSDataManager
    {
        /// <summary>A new, unsaved entity of the entity interface T (its id -1).</summary>
        T CreateInstance<T>() where T : class;

        IList<IAblage_Kanzleiweit> ReadAblageKanzleiweit();

        IAblage_Kanzleiweit ReadSingleAblageKanzleiweit(int idAblageKanzleiweit);

        /// <summary>Inserts the entry when its id is -1 (the returned entry carries the new id), else updates it.</summary>
        IAblage_Kanzleiweit WriteAblageKanzleiweit(IAblage_Kanzleiweit ablageKanzleiweit);

        /// <summary>Deletes the entry of the given filing kind with its document and file.</summary>
        void DeleteAblageKanzleiweit(int idAblageKanzleiweit, string artAblage);

        IList<IDokumente_Kanzleiweit> ReadAlleDokumenteKanzleiweit();

        IDokumente_Kanzleiweit ReadSingleDokumentKanzleiweit(int idAblageKanzleiweit);

        /// <summary>Writes the document of its filing entry (inserted or replaced).</summary>
        IDokumente_Kanzleiweit WriteDokumenteKanzleiweit(IDokumente_Kanzleiweit dokumentKanzleiweit);

        /// <summary>
        /// Files a document in one step: with idAblageKanzleiweit -1 a new filing entry named
        /// bezeichnung (of kind artAblage) is created first; then its document is written.
        /// </summary>
        IDokumente_Kanzleiweit WriteDokumentKanzleiweit(int idAblageKanzleiweit, string bezeichnung, string notiz, string quelle, string artDokument, string dokFormat, string rechtsgebiet, int artAblage, string progVersion, string stand);

        IList<IDokBinary_Kanzleiweit> ReadAlleDokBinaryKanzleiweit();

        IDokBinary_Kanzleiweit ReadSingleDokBinaryKanzleiweit(int idAblageKanzleiweit);

        IList<IDokBinary_Kanzleiweit> ReadDokBinaryKanzleiweitByIdAblageKanzleiweit(int idAblageKanzleiweit);

        IDokBinary_Kanzleiweit WriteDokBinaryKanzleiweit(IDokBinary_Kanzleiweit dokBinaryKanzleiweit);

        IMandant WriteMandant(IMandant mandant);

        IBeratungsanlass WriteBeratungsanlass(IBeratungsanlass beratungsanlass);

        ICollection<IBeratungsanlass> ReadAngabenBeratungsanlassBySddMandantGuid(Guid sddMandantGuid);

        IList<IAblage> ReadAblage();

        IAblage ReadSingleAblage(int idAblage);

        IAblage WriteAblage(IAblage ablage);

        IBerechnungen WriteBerechnungen(IBerechnungen berechnungen);

        /// <summary>The calculation of the filing entry in the client's consultation case; null if there is none.</summary>
        IBerechnungen ReadBerechnungFuerBeratungsanlass(Guid sddMandantGuid, int idBeratungsanlassIntern, int idAblage);

        ICollection<IDokumenteBerechnungenZuBeratungsanlass> ReadDokumenteBerechnungenBySddMandantGuidIdBeratungsanlass(Guid sddMandantGuid, int idBeratungsanlassIntern);

        /// <summary>Deletes a calculation with its filing entry.</summary>
        void DeleteBerechnung(int idAblage);
    }
}
