using System;

namespace Torderel.Ixrenex.VVpro.Interface
{
    public interface ITrackChangesView
    {
        string SmartPartKey { get; }
    }
    public interface ITrackChangesWorkItem
    {
        /// <summary>
        /// TryClose should only succeed when there are no unsaved changes, whereas ForceClose
        /// discards them.
        /// </summary>
        bool HasUnsavedChanges();
        String TabTitle();
        void ForceClose();
        string GetSmartPartKey();
        bool TryClose();
    }
}
