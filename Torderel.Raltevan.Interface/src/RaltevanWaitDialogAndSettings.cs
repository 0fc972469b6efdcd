namespace Torderel.Raltevan.Interface
{
    /// <summary>
    /// A wait dialog running in a thread of its own (company analysis, Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow).
    /// </summary>
    public interface IRaltevanWaitDlgInOwnThread
    {
        string StatusText { get; set; }

        void Show();

        void Close();
    }

    /// <summary>
    /// All settings of the analysis outputs (company analysis, Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow).
    /// </summary>
    public interface IEinstellungsDatenAll
    {
        EinstellungenAusgeben TabeAusgeben { get; set; }

        EinstellungenAuswertungen TabeAuswertungen { get; set; }
    }

    /// <summary>The output settings (tab "Ausgeben").</summary>
    public class EinstellungenAusgeben
    {
        public string Pfadpdfdatei { get; set; }

        public int StandardPDFProfil { get; set; }
    }

    /// <summary>The evaluation settings (tab "Auswertungen").</summary>
    public class EinstellungenAuswertungen
    {
        public int Vorlagekopffuss { get; set; }
    }

    /// <summary>Progress display of a wait dialog.</summary>
    public enum RaltevanProgressStyle
    {
        Endless,
        Marquee
    }

    /// <summary>Creates wait dialogs that run in a thread of their own.</summary>
    public interface IRaltevanWaitDialogManager
    {
        IRaltevanWaitDlgInOwnThread CreateWaitDialogInOwnThread(object owner, RaltevanProgressStyle style, bool showCancel, bool topMost, bool showPercent);
    }

    /// <summary>Reads all settings of the analysis outputs.</summary>
    public interface IEinstellungsService
    {
        RaltevanServiceResultValueBase<IEinstellungsDatenAll> GetAllDaten();
    }
}
