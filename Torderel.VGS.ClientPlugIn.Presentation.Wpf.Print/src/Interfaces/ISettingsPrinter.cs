using System.Printing;
using System.Windows;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Interfaces
{
    public interface ISettingsPrinter
    {
        /// <summary>
        /// Liefert die ausgewählte PrintQueue
        /// </summary>
        PrintQueue PrintQueue { get; }

        /// <summary>
        /// Liefert die Seitenränder
        /// </summary>
        Thickness PageMargin { get; }

        /// <summary>
        /// Liefert die Anzahl der Kopien
        /// </summary>
        int Copies { get; }

        /// <summary>
        /// Liefert die zu drückenden Seiten
        /// </summary>
        string Pages { get; }

        /// <summary>
        /// Liefert die Sortierung der Seiten
        /// </summary>
        bool Sorted { get; }

        /// <summary>
        /// Liefert die zu druckenden Seiten
        /// </summary>
        int PageSelection { get; }
    }
}
