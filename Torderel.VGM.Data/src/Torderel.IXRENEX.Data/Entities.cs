/*
 * Row types for a firm-wide filing store and for client consultation cases. Each interface is a
 * table row, and each internal sealed class implements it with plain auto-properties. Rows are
 * linked by shared key values: IdAblageKanzleiweit joins a firm-wide entry to its document and
 * file content; IdBeratungsanlassIntern joins a filing entry to its consultation case; IdMandant
 * joins a case to its client; IdAblage joins a filing entry to its calculation. Most implementing
 * classes start their key at -1, so a new object holds that key value until one is assigned.
 */
using System;

namespace Torderel.IXRENEX.Data
{
    /// <summary>A firm-wide filing entry (table Ablage_Kanzleiweit): own templates and sources.</summary>
    public interface IAblage_Kanzleiweit
    {
        /// <summary>
        /// Key of the entry; IDokumente_Kanzleiweit and IDokBinary_Kanzleiweit carry the same value
        /// to belong to it.
        /// </summary>
        int IdAblageKanzleiweit { get; set; }

        int ArtAblage { get; set; }

        string Bezeichnung { get; set; }

        DateTime DatAenderung { get; set; }

        string Notiz { get; set; }

        string ProgVersion { get; set; }
    }

    /// <summary>
    /// The document of a firm-wide filing entry (table Dokumente_Kanzleiweit): kind ("MUV" contract,
    /// "MUB" letter, "QEL" source), format ("ezf" contract assistant), date, legal area and source.
    /// </summary>
    public interface IDokumente_Kanzleiweit
    {
        /// <summary>
        /// Equals IAblage_Kanzleiweit.IdAblageKanzleiweit of the entry this document belongs to.
        /// </summary>
        int IdAblageKanzleiweit { get; set; }

        string ArtDokument { get; set; }

        string DokFormat { get; set; }

        string DokOrgGUId { get; set; }

        byte[] DokumentInhalt { get; set; }

        /// <summary>Date as invariant short date text (MM/dd/yyyy).</summary>
        string Stand { get; set; }

        /// <summary>Guid text of the legal area.</summary>
        string Rechtsgebiet { get; set; }

        string Quelle { get; set; }
    }

    /// <summary>The file content of a firm-wide filing entry (table DokBinary_Kanzleiweit).</summary>
    public interface IDokBinary_Kanzleiweit
    {
        /// <summary>
        /// Equals IAblage_Kanzleiweit.IdAblageKanzleiweit; one entry's file content is matched by
        /// this value alone.
        /// </summary>
        int IdAblageKanzleiweit { get; set; }

        byte[] BinaryValue { get; set; }

        string BinaryPath { get; set; }
    }

    /// <summary>A client of the module (table Mandant).</summary>
    public interface IMandant
    {
        /// <summary>
        /// The value that IBeratungsanlass.IdMandant refers to.
        /// </summary>
        int IdMandant { get; set; }

        int AnwSpezBeraternummer { get; set; }

        int AnwSpezMandantennummer { get; set; }

        int MandantZentral { get; set; }

        int ProgNummer { get; set; }

        Guid SddMandantGUId { get; set; }
    }

    /// <summary>A consultation case of a client (table Beratungsanlass).</summary>
    public interface IBeratungsanlass
    {
        /// <summary>
        /// The key that IAblage.IdBeratungsanlassIntern refers to; filing entries do not use
        /// IdBeratungsanlass.
        /// </summary>
        int IdBeratungsanlassIntern { get; set; }

        /// <summary>
        /// A second number kept apart from IdBeratungsanlassIntern; nothing here joins on it.
        /// </summary>
        int IdBeratungsanlass { get; set; }

        int IdMandant { get; set; }

        DateTime AngelegtAM { get; set; }

        string BeratungsanlassStatus { get; set; }

        string FallBezeichnung { get; set; }
    }

    /// <summary>A filing entry of a consultation case (table Ablage): one calculation.</summary>
    public interface IAblage
    {
        int IdAblage { get; set; }

        int ArtAblage { get; set; }

        string Bezeichnung { get; set; }

        DateTime DatAenderung { get; set; }

        /// <summary>
        /// Equals IBeratungsanlass.IdBeratungsanlassIntern of the owning case.
        /// </summary>
        int IdBeratungsanlassIntern { get; set; }

        string Notiz { get; set; }

        string ProgVersion { get; set; }
    }

    /// <summary>The calculation of a filing entry (table Berechnungen) with its input values (XML).</summary>
    public interface IBerechnungen
    {
        /// <summary>
        /// Equals IAblage.IdAblage, so a calculation belongs to exactly the filing entry with that
        /// key.
        /// </summary>
        int IdAblage { get; set; }

        /// <summary>
        /// A short, so the year must fit in 16 bits.
        /// </summary>
        short Kalenderjahr { get; set; }

        int MdtNummer { get; set; }

        string MdtVorname { get; set; }

        string MdtNachname { get; set; }

        /// <summary>
        /// The input values as XML text; no parsing happens at this level.
        /// </summary>
        string Eingabewerte { get; set; }

        string ArtBerechnung { get; set; }

        string BerechnungenStatus { get; set; }

        string BerechnungsVersion { get; set; }
    }

    /// <summary>A calculation of a consultation case as listed (filing entry with its calculation).</summary>
    public interface IDokumenteBerechnungenZuBeratungsanlass
    {
        /// <summary>
        /// A list row joins filing entry and calculation through this shared key.
        /// </summary>
        int IdAblage { get; set; }

        string Bezeichnung { get; set; }

        DateTime Stand { get; set; }

        short Kalenderjahr { get; set; }

        DateTime DatAenderung { get; set; }

        string BerechnungenStatus { get; set; }

        string DokFormat { get; set; }

        string Notiz { get; set; }

        string DokTyp { get; set; }
    }

    internal sealed class AblageKanzleiweit : IAblage_Kanzleiweit
    {
        /// <summary>
        /// -1 until a stored key is assigned, so it never holds the int default 0.
        /// </summary>
        public int IdAblageKanzleiweit { get; set; } = -1;
        public int ArtAblage { get; set; }
        public string Bezeichnung { get; set; }
        public DateTime DatAenderung { get; set; }
        public string Notiz { get; set; }
        public string ProgVersion { get; set; }
    }

    internal sealed class DokumenteKanzleiweit : IDokumente_Kanzleiweit
    {
        public int IdAblageKanzleiweit { get; set; } = -1;
        public string ArtDokument { get; set; }
        /// <summary>
        /// Starts as an empty string, so an unset format reads as empty rather than null.
        /// </summary>
        public string DokFormat { get; set; } = string.Empty;
        public string DokOrgGUId { get; set; }
        public byte[] DokumentInhalt { get; set; }
        public string Stand { get; set; }
        public string Rechtsgebiet { get; set; }
        public string Quelle { get; set; }
    }

    internal sealed class DokBinaryKanzleiweit : IDokBinary_Kanzleiweit
    {
        /// <summary>
        /// -1 until set, the same start value as the entry and document rows.
        /// </summary>
        public int IdAblageKanzleiweit { get; set; } = -1;
        public byte[] BinaryValue { get; set; }
        public string BinaryPath { get; set; }
    }

    internal sealed class Mandant : IMandant
    {
        /// <summary>
        /// -1 until a stored client key is assigned.
        /// </summary>
        public int IdMandant { get; set; } = -1;
        public int AnwSpezBeraternummer { get; set; }
        public int AnwSpezMandantennummer { get; set; }
        public int MandantZentral { get; set; }
        public int ProgNummer { get; set; }
        public Guid SddMandantGUId { get; set; }
    }

    internal sealed class Beratungsanlass : IBeratungsanlass
    {
        /// <summary>
        /// Only the internal key starts at -1; IdBeratungsanlass and IdMandant start at 0.
        /// </summary>
        public int IdBeratungsanlassIntern { get; set; } = -1;
        public int IdBeratungsanlass { get; set; }
        public int IdMandant { get; set; }
        public DateTime AngelegtAM { get; set; }
        public string BeratungsanlassStatus { get; set; }
        public string FallBezeichnung { get; set; }
    }

    internal sealed class Ablage : IAblage
    {
        /// <summary>
        /// -1 until set; IdBeratungsanlassIntern keeps the int default 0 until assigned.
        /// </summary>
        public int IdAblage { get; set; } = -1;
        public int ArtAblage { get; set; }
        public string Bezeichnung { get; set; }
        public DateTime DatAenderung { get; set; }
        public int IdBeratungsanlassIntern { get; set; }
        public string Notiz { get; set; }
        public string ProgVersion { get; set; }
    }

    internal sealed class Berechnungen : IBerechnungen
    {
        /// <summary>
        /// -1 until the owning filing entry's key is assigned.
        /// </summary>
        public int IdAblage { get; set; } = -1;
        public short Kalenderjahr { get; set; }
        public int MdtNummer { get; set; }
        public string MdtVorname { get; set; }
        public string MdtNachname { get; set; }
        public string Eingabewerte { get; set; }
        public string ArtBerechnung { get; set; }
        public string BerechnungenStatus { get; set; }
        public string BerechnungsVersion { get; set; }
    }

    internal sealed class DokumenteBerechnungenZuBeratungsanlass : IDokumenteBerechnungenZuBeratungsanlass
    {
        /// <summary>
        /// Unlike the other row classes, no -1 start: the key is 0 until assigned.
        /// </summary>
        public int IdAblage { get; set; }
        public string Bezeichnung { get; set; }
        public DateTime Stand { get; set; }
        public short Kalenderjahr { get; set; }
        public DateTime DatAenderung { get; set; }
        public string BerechnungenStatus { get; set; }
        public string DokFormat { get; set; }
        public string Notiz { get; set; }
        public string DokTyp { get; set; }
    }
}
