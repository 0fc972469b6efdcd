using System;
using System.ComponentModel;
using static Torderel.VGM.Data.DatenzugriffGlobals;

namespace Torderel.VGM.Data
{
    /// <summary>Form data of one own template document (new or filed firm-wide).</summary>
    public interface IMaskenDatenDokument
    {
        /// <summary>Firm-wide filing id; -1 for a document not yet filed.</summary>
        int AblageId { get; set; }

        /// <summary>Document kind of the filing ("MUV" contract, "MUB" letter).</summary>
        string Typ { get; set; }

        /// <summary>Path of the document file read in when a new template is saved.</summary>
        string Pfad { get; set; }

        Guid RechtsgebietId { get; set; }

        BindingList<IMaskenDatenRechtsgebiet> Rechtsgebiete { get; }

        string Bezeichnung { get; set; }

        BindingList<string> Bezeichnungen { get; }

        string Quelle { get; set; }

        BindingList<IMaskenDatenQuelle> Quellen { get; }

        DateTime Stand { get; set; }

        string Notiz { get; set; }
    }

    /// <summary>A source offered in the document form.</summary>
    public interface IMaskenDatenQuelle
    {
        Guid Id { get; set; }

        string Bezeichnung { get; set; }
    }

    /// <summary>A legal area offered in the document form.</summary>
    public interface IMaskenDatenRechtsgebiet
    {
        Guid Id { get; set; }

        string Bezeichnung { get; set; }
    }

    /// <summary>The contract selection screen: the contracts offered.</summary>
    public interface IMaskenDatenVertragsauswahl
    {
        BindingList<IMaskenDatenVertragInListe> VertragInListe { get; }
    }

    /// <summary>One row of the contract selection.</summary>
    public interface IMaskenDatenVertragInListe
    {
        Guid Id { get; set; }

        string Bezeichnung { get; set; }

        string Rechtsgebiet { get; set; }

        string Quelle { get; set; }

        DateTime? Stand { get; set; }

        bool Vertragsassistent { get; set; }

        DatenMuster? InternalData { get; set; }

        int? AblageId { get; set; }
    }
}
