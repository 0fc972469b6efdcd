using System;
using Torderel.VGS.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Interface
{
    /// <summary>
    /// Contract the client plug-in calls on its WPF side for activity lifecycle, saving, process
    /// loading and tree display.
    /// </summary>
    public interface IWpfController
    {
        void OnStart(IActivityBase activity, ICallingFunction callingfunction);
        void OnClose(object checkliste);
        void OnApplicationClose();
        bool OnCallFunction(IActivityBase activity, ICallingFunction callingfunction);
        void EnableModelessKeyboardInterop(Object window);
        void UpdateProperty(String name, Object checklist, IActivityBase activity);
        void UpdatePropertyInCallingFunction(String name, ICallingFunction callingFunction);
        void CreateTask(IInstanceDescriptor instanceDescriptor);
        /// <summary>
        /// The implementation must assign appearance before returning, as it is an out parameter;
        /// callers then apply Expanded and Selected to the node for this activity.
        /// </summary>
        void GetAppearance(IActivityBase activity, out Appearance appearance);
        bool OnSave();
        void SetOwner(object window);
        void LoadProcess(int prozessId, int prozessVersion);
        void StartTreeEntryFunction(ITreeEntry treeEntry);
        /// <summary>
        /// Returns object, so callers must cast.
        /// </summary>
        Object GetWpfController();
    }
}
