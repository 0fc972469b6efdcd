namespace Torderel.Raltevan.Interface
{
    /// <summary>
    /// A wait dialog running in a thread of its own (company analysis, 048).
    /// </summary>
    public interface IRaltevanWaitDlgInOwnThread
    {
        string StatusText { get; set; }

        void Show();

        void Close();
    }

    /// <summary>
    /// All settings of the analysis outputs (company analysis, 048).
    /// </summary>
    public interface IEinstellungsDatenAll
    {
        dynamic TabeAusgeben { get; set; }

        dynamic TabeAuswertungen { get; set; }
    }
}
