using System.Collections.Generic;

namespace Torderel.VGS.BusinessCore.Interface
{
	/// <summary>
	/// Die Schnittstelle für den Prozessmodellinspektor
	/// </summary>
	public interface IProcessModelInspector
    {
        /// <summary>
        /// Gibt den Dateipfad der XML-Datei zurück in welcher die zu importierenden Prozessmodelle gespeichert sind
        /// </summary>
        string ProcessModelsFilePath { get; }

        /// <summary>
        /// Gibt die zu importierenden Prozessmodelle zurück
        /// </summary>
        IList<ProcessModelInfo> ProcessModels { get; }

        /// <summary>
        /// Gibt die ausgewählten Prozessmodelldateien als Dateien an
        /// </summary>
        void SetSelectedProcessModelFiles(IList<ProcessModelInfo> processModelInfos);

        /// <summary>
        /// Gibt die ignorierten Prozessmodelldateien als Dateien an
        /// </summary>
        void SetIgnoredProcessModelFiles(IList<ProcessModelInfo> processModelInfos);

        /// <summary>
        /// Markiert die Prozessmodellimportdatei auswertend vollständig importiert
        /// </summary>
        void SetProcessModelsImported();

        /// <summary>
        /// Löscht die Datei in welcher die zu importierenden Prozessmodelle gespeichert sind
        /// </summary>
        void DeleteProcessModelsFile();
    }
}
