namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Data
{
    /// <summary>
    /// gewünschte Ausgabe
    /// </summary>
    public enum PrintingTask
    {
        /// <summary>
        /// This selects whether the checklist is printed or transmitted.
        /// </summary>
        Print, 
        Transmit,
    }
}
