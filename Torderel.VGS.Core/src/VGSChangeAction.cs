namespace Torderel.VGS.Core
{
    /// <summary>
    /// The change a save makes to a stored row (its text is the action parameter of the save).
    /// </summary>
    public enum VGSChangeAction
    {
        Insert,
        Update,
        Delete
    }

    /// <summary>
    /// How processes are written: by the editor or by an import.
    /// </summary>
    public enum VGSWriteActionSelect
    {
        Save,
        Import
    }
}
