using Torderel.VGS.Core;
using Torderel.VGS.Data;

namespace Torderel.VGS.Services.Interface
{
    /// <summary>
    /// Definiert die Eigenschaften und Methoden einer Klasse, die PA-Programmbaumeinträge ausliefern kann.
    /// </summary>
    public interface ITreeEntrySupplier
    {
        #region Properties

        /// <summary>
        /// Ermittelt oder setzt einen Wert, der angibt, ob bei jeder Änderung eines 
        /// Programmbaumeintrags die Modifikationen sofort gespeichert werden sollen.
        /// </summary>
        bool SaveModificationsImmediately
        {
            // When this is true, every change to an entry is saved at once. When it is false,
            // changes collect until SaveModifications is called. Callers that switch it off must
            // call SaveModifications themselves, or the changes are not stored.
            get;
            // The setting can be switched at run time. Changes already collected stay pending
            // until SaveModifications runs.
            set;
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Erzeugt einen neuen Ordnereintrag.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateFolderTreeEntry(string name);

        /// <summary>
        /// Erzeugt einen neuen Ordnereintrag.
        /// </summary>
        /// <param name="previous">Eintrag, nach dem der neue Ordner eingeordnet werden soll.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateFolderTreeEntry(ITreeEntry previous);

        /// <summary>
        /// Erzeugt einen neuen Ordnereintrag.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="previous">Eintrag, nach dem der neue Ordner eingeordnet werden soll.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateFolderTreeEntry(string name, ITreeEntry previous);

        /// <summary>
        /// Erzeugt einen neuen Ordnereintrag.
        /// </summary>
        /// <param name="parent">Eintrag, in den der neue Ordner eingeordnet werden soll.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateChildFolderTreeEntry(ITreeEntry parent);

        /// <summary>
        /// Erzeugt einen neuen Ordnereintrag.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="parent">Eintrag, in den der neue Ordner eingeordnet werden soll.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateChildFolderTreeEntry(string name, ITreeEntry parent);

        /// <summary>
        /// Erzeugt einen neuen Ablaufeintrag.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateProcessTreeEntry(string name);

        /// <summary>
        /// Erzeugt einen neuen Ablaufeintrag.
        /// </summary>
        /// <param name="previous">Eintrag, nach dem der neue Ablauf eingeordnet werden soll.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateProcessTreeEntry(ITreeEntry previous);

        /// <summary>
        /// Erzeugt einen neuen Ablaufeintrag.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="previous">Eintrag, nach dem der neue Ablauf eingeordnet werden soll.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateProcessTreeEntry(string name, ITreeEntry previous);

        /// <summary>
        /// Erzeugt einen neuen Ablaufeintrag.
        /// </summary>
        /// <param name="parent">Eintrag, in den der neue Ablauf eingeordnet werden soll.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateChildProcessTreeEntry(ITreeEntry parent);

        /// <summary>
        /// Erzeugt einen neuen Ablaufeintrag.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="parent">Eintrag, in den der neue Ablauf eingeordnet werden soll.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateChildProcessTreeEntry(string name, ITreeEntry parent);

        /// <summary>
        /// Erzeugt eine neue Version eines Ablaufeintrags.
        /// </summary>
        /// <param name="source">Quelle.</param>
        /// <param name="previous">Eintrag, nach dem die Version eingeordnet werden soll.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateProcessCopy(ITreeEntry source, ITreeEntry previous);

        /// <summary>
        /// Erzeugt eine neue Version eines Ablaufeintrags.
        /// </summary>
        /// <param name="source">Quelle.</param>
        /// <param name="parent">Eintrag, in den die Version eingeordnet werden soll.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateChildProcessCopy(ITreeEntry source, ITreeEntry parent);

        /// <summary>
        /// Erzeugt einen neuen Linkeintrag.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="targetPath">Zielpfad.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateLinkTreeEntry(string name, string targetPath);

        /// <summary>
        /// Erzeugt einen neuen Linkeintrag.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="targetPath">Zielpfad.</param>
        /// <param name="previous">Eintrag, nach dem der neue Linkeintrag eingeordnet werden soll.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateLinkTreeEntry(string name, string targetPath, ITreeEntry previous);

        /// <summary>
        /// Erzeugt einen neuen Linkeintrag.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="targetPath">Zielpfad.</param>
        /// <param name="parent">Eintrag, in den der neue Linkeintrag eingeordnet werden soll.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer CreateChildLinkTreeEntry(string name, string targetPath, ITreeEntry parent);

        /// <summary>
        /// Ermittelt alle PA-Programmbaumeinträge.
        /// </summary>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer GetTreeEntries();

        /// <summary>
        /// Ermittelt alle PA-Programmbaumeinträge.
        /// </summary>
        /// <param name="treeFilter">Zu verwendender Programmbaumfilter.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer GetTreeEntries(VgsTreeFilter treeFilter);

        /// <summary>
        /// Lädt einen Programmbaumeintrag neu.
        /// </summary>
        /// <param name="treeEntry">Programmbaumeintrag.</param>
        /// <returns>Instanz des durch <paramref name="treeEntry"/> abstrakt repräsentierten Programmbaumeintrags.</returns>
        ITreeEntry Reload(ITreeEntry treeEntry);

        /// <summary>
        /// Initialisiert den Drittanbieter.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Speichert Modifikationen von Programmbaumeinträgen.
        /// </summary>
        void SaveModifications();

        /// <summary>
        /// Löscht einen Programmbaumeintrag.
        /// </summary>
        /// <param name="treeEntry">Zu löschender Programmbaumeintrag.</param>
        /// <returns>Antwort des Drittanbieters.</returns>
        IResponseContainer DeleteTreeEntry(ITreeEntry treeEntry);

        /// <summary>
        /// Verschiebt einen Programmbaumeintrag unter ein anderes Geschwisterelement.
        /// </summary>
        /// <param name="treeEntry">Zu verschiebender Programmbaumeintrag.</param>
        /// <param name="sibling">Geschwisterelement, unter das der Programmbaumeintrag verschoben werden soll.</param>
        /// <returns>Ergebnis der Operation.</returns>
        bool MoveTreeEntryBelowSibling(ITreeEntry treeEntry, ITreeEntry sibling);

        /// <summary>
        /// Verschiebt einen Programmbaumeintrag über ein anderes Geschwisterelement.
        /// </summary>
        /// <param name="treeEntry">Zu verschiebender Programmbaumeintrag.</param>
        /// <param name="sibling">Geschwisterelement, über das der Programmbaumeintrag verschoben werden soll.</param>
        /// <returns>Ergebnis der Operation.</returns>
        bool MoveTreeEntryAboveSibling(ITreeEntry treeEntry, ITreeEntry sibling);

        /// <summary>
        /// Verschiebt einen Programmbaumeintrag zu einem anderen als Kind.
        /// </summary>
        /// <param name="treeEntry">Zu verschiebender Programmbaumeintrag.</param>
        /// <param name="parent">Programmbaumeintrag, der als neuer Elternteil dienen soll.</param>
        /// <returns>Ergebnis der Operation.</returns>
        bool MoveTreeEntryAsChild(ITreeEntry treeEntry, ITreeEntry parent);

        /// <summary>
        /// Ermittelt ob ein Benutzer einen bestimmten Ablauf bearbeiten darf.
        /// </summary>
        /// <param name="treeEntry">Programmbaumeintrag.</param>
        /// <returns>Wahr, falls der Programmbaumeintrag von diesem Benutzer bearbeitbar ist, andernfalls falsch.</returns>
        bool CanEditTreeEntry(ITreeEntry treeEntry);

        /// <summary>
        /// Setzt einen Programmbaumeintrag "in Bearbeitung".
        /// </summary>
        /// <param name="treeEntry">Programmbaumeintrag.</param>
        /// <returns>Ergebnis der Operation.</returns>
        bool SetProcessInWork(ITreeEntry treeEntry);

        /// <summary>
        /// Setzt einen Programmbaumeintrag "freigegeben".
        /// </summary>
        /// <param name="treeEntry">Programmbaumeintrag.</param>
        /// <returns>Ergebnis der Operation.</returns>
        bool SetProcessReleased(ITreeEntry treeEntry);

        /// <summary>
        /// Setzt die Sichtbarkeit eines Programmbaumeintrags.
        /// </summary>
        /// <param name="treeEntry">Programmbaumeintrag.</param>
        /// <param name="value">Sichtbarkeit.</param>
        /// <returns>Ergebnis der Operation.</returns>
        bool SetVisibility(ITreeEntry treeEntry, bool value);

        /// <summary>
        /// Setzt den Namen eines Programmbaumeintrags.
        /// </summary>
        /// <param name="treeEntry">Programmbaumeintrag.</param>
        /// <param name="value">Name.</param>
        /// <returns>Ergebnis der Operation.</returns>
        bool Rename(ITreeEntry treeEntry, string value);

        /// <summary>
        /// Setzt einen Programmbaumeintrag auf die gültige Version zurück.
        /// </summary>
        /// <param name="treeEntry">Programmbaumeintrag.</param>
        /// <returns>Ergebnis der Operation.</returns>
        bool UndoProcess(ITreeEntry treeEntry);

        /// <summary>
        /// Ermittelt, ob eine bestimmte Aktion bezogen auf einen Programmbaumeintrag über NUKO gesperrt ist.
        /// </summary>
        /// <param name="nukoAction">Aktion.</param>
        /// <returns>Wahr, falls die Aktion gesperrt ist, andernfalls falsch.</returns>
        bool IsTreeEntryNukoActionLocked(TreeEntryNukoAction nukoAction);

        /// <summary>
        /// Ermittelt, ob eine bestimmte Aktion bezogen auf einen Programmbaumeintrag über NUKO gesperrt ist.
        /// </summary>
        /// <param name="treeEntry">Eintrag, der von der Prüfung betroffen ist.</param>
        /// <param name="nukoAction">Aktion.</param>
        /// <returns>Wahr, falls die Aktion gesperrt ist, andernfalls falsch.</returns>
        bool IsTreeEntryNukoActionLockedForTreeEntry(ITreeEntry treeEntry, TreeEntryNukoAction nukoAction);
        #endregion Methods
    }

    /// <summary>
    /// Enumeriert mögliche NUKO-Aktionen bezogen auf Programmbaumeinträge.
    /// </summary>
    public enum TreeEntryNukoAction
    {
        /// <summary>
        /// No action
        /// </summary>
        None = 0,

        /// <summary>
        /// Every member has a fixed numeric value. Adding, removing or reordering members does not
        /// change the others, but changing a number changes what any stored or passed integer
        /// means. None is 0, so a default-initialised field reads as None.
        /// </summary>
        CreateProcess = 1100,
        /// <summary>
        /// CopyProcess belongs with CreateProcessCopy and CreateChildProcessCopy.
        /// </summary>
        CopyProcess = 1101,
        /// <summary>
        /// Checked before CreateFolderTreeEntry and CreateChildFolderTreeEntry.
        /// </summary>
        CreateFolder = 1150,
        /// <summary>
        /// Goes together with CanEditTreeEntry and SetProcessInWork.
        /// </summary>
        EditProcess = 1200,
        /// <summary>
        /// Goes together with UndoProcess, which returns an entry to its valid version.
        /// </summary>
        UndoProcess = 1201,
        /// <summary>
        /// Goes together with Rename. The number 1202 is not used.
        /// </summary>
        RenameTreeEntry = 1203,
        /// <summary>
        /// Goes together with SetProcessReleased.
        /// </summary>
        ReleaseProcess = 1250,
        /// <summary>
        /// Goes together with DeleteTreeEntry.
        /// </summary>
        DeleteTreeEntry = 1300,
        /// <summary>
        /// One value covers moving above a sibling, below a sibling and into a new parent.
        /// </summary>
        MoveTreeEntry = 1400,
        /// <summary>
        /// Goes together with SetVisibility.
        /// </summary>
        HideTreeEntry = 1500,
        /// <summary>
        /// Controls whether a process version may be shown.
        /// </summary>
        ShowProcessVersion = 1600,
        /// <summary>
        /// Goes together with CreateLinkTreeEntry and CreateChildLinkTreeEntry. Its value lies
        /// apart from the other actions.
        /// </summary>
        CreateLink = 3010
    }
}
