namespace Torderel.Framework.UndoRedoModel
{
    /// <summary>
    /// A memento of an <see cref="IUndoableStateOriginator"/>: the state it is set back to on undo
    /// or redo. Only the originator that created it knows its content.
    /// </summary>
    public interface IUndoableState
    {
    }
}
