/*
 * Contract of the template manager: building and refreshing the data behind the template and
 * contract selection screens, loading, saving and deleting filed documents by their filing key,
 * and resolving legal areas to guids. Selection rows carry either vendor template data or a filing
 * key, and the manager works on both kinds.
 */
using System;
using System.ComponentModel;
using Torderel.IXRENEX.Business;
using Torderel.VGM.Data;

namespace Torderel.VGM.Interface
{
    /// <summary>Template screens and documents of the template manager.</summary>
    public interface IMusterManager
    {
        /// <summary>
        /// Create returns a new screen object; the Refresh counterpart refills one the caller
        /// already holds.
        /// </summary>
        IMaskenDatenMusterauswahl CreateMaskenDatenMusterauswahl();

        void RefreshMaskenDatenMusterauswahl(IMaskenDatenMusterauswahl maskenDatenMusterauswahl);

        /// <summary>
        /// The filter is a nullable guid, so a caller can also pass no legal area.
        /// </summary>
        IMaskenDatenVertragsauswahl CreateMaskenDatenVertragsauswahl(Guid? filterRechtsgebietGuid);

        void RefreshMaskenDatenVertragsauswahl(IMaskenDatenVertragsauswahl maskenDatenVertragsauswahl, Guid? filterRechtsgebietGuid);

        IMaskenDatenDokument CreateMaskenDatenDokument(string musterdokumentTyp);

        /// <summary>
        /// Overload keyed by the filing key, where the other one takes a template type text.
        /// </summary>
        IMaskenDatenDokument CreateMaskenDatenDokument(int idAblage);

        void SaveMaskenDatenDokument(IMaskenDatenDokument maskenDatenDokument);

        DocumentDescriptor CreateDocumentDescriptor(int idAblage);

        byte[] GetDokBinary(int idAblage);

        /// <summary>
        /// Gives the document kind of the filing entry with this key.
        /// </summary>
        string DokumentArt(int ablageId);

        void DeleteDokument(int ablageId);

        Guid? RetrieveRechtsgebietId(string bezeichnung);

        /// <summary>
        /// Looks up the legal area by a template path instead of by its name; no match gives null.
        /// </summary>
        Guid? RetrieveRechtsgebietIdFromMusterPath(string path);

        void SaveTemplateDocument(DatenzugriffGlobals.DatenMuster templateDocument, string strBezeichnung, string strEigeneQuelle);
    }

    /// <summary>The template selection screen: the templates offered.</summary>
    public interface IMaskenDatenMusterauswahl
    {
        BindingList<IMaskenDatenMusterInListe> MusterInListe { get; }
    }

    /// <summary>One row of the template selection: a vendor template or an own filed one.</summary>
    public interface IMaskenDatenMusterInListe
    {
        Guid Id { get; set; }

        string Bezeichnung { get; set; }

        string Quelle { get; set; }

        DateTime Stand { get; set; }

        /// <summary>
        /// Nullable, like AblageId, so a row can carry vendor template data, a filing key, or
        /// neither.
        /// </summary>
        DatenzugriffGlobals.DatenMuster? InternalData { get; set; }

        int? AblageId { get; set; }
    }

    /// <summary>Gives the MDI title of a legal area.</summary>
    public interface IRechtsgebietConverter
    {
        /// <summary>
        /// Maps a legal-area guid, such as a Globals.RechtsgebietGuids value, to its window title.
        /// </summary>
        string MdiTitleFromGuid(Guid rechtsgebietGuid);
    }
}
