/*
 * Lets the WPF presentation layer reach the business layer: each IWpfController call is forwarded
 * to the BusinessController given at construction, except the edit functions, which go to an
 * EditController built on that controller's WorkItem. Apart from these two references it holds no
 * state, so any call-order rules are those of BusinessController.
 */
using Torderel.Framework.Diagnostics;
using Torderel.VGS.ClientPlugIn.Presentation.Interface;
using Torderel.VGS.Core;
using Torderel.VGS.Data;



namespace Torderel.VGS.BusinessCore.MainController.Business
{
    /// <inheritdoc cref="IWpfController"/>
    public class WpfController : IWpfController
    {
        public WpfController(BusinessController businessController)
        {
            // A null controller fails here, before its WorkItem is read.
            Guard.ArgumentNotNull(businessController, nameof(businessController));

            BusinessController = businessController;
            // The EditController shares the business controller's WorkItem, so edits act on the
            // same work item.
            EditController = new EditController(businessController.WorkItem);
        }


        #region IWpfController impl.

        /// <inheritdoc/>
        public bool CanExecuteEditFunction(Edit edit)
        {
            return EditController.CanExecuteEditFunction(edit);
        }


        /// <inheritdoc/>
        public void CreateTask(IInstanceDescriptor instanceDescriptor)
        {
            BusinessController.CreateTask(instanceDescriptor);
        }


        /// <inheritdoc/>
        public void EnableModelessKeyboardInterop(object window)
        {
            BusinessController.EnableModelessKeyboardInterop(window);
        }


        /// <inheritdoc/>
        public void ExecuteEditFunction(Edit editFunction)
        {
            EditController.ExecuteEditFunction(editFunction);
        }


        /// <inheritdoc/>
        public object GetWpfController()
        {
            return this;
        }


        /// <inheritdoc/>
        public void LoadProcess(int prozessId, int prozessVersion)
        {
            // LoadProcess maps onto InitProcessData with the same id and version.
            BusinessController.InitProcessData(prozessId, prozessVersion);
        }


        /// <inheritdoc/>
        public void OnApplicationClose()
        {
            BusinessController.CloseAllInstances();
        }


        /// <inheritdoc/>
        public bool OnCallFunction(IActivityBase activity, ICallingFunction callingfunction)
        {
            // The arguments are passed in swapped order, function first, and the controller's
            // result is returned unchanged.
            return BusinessController.StartFunction(callingfunction, activity);
        }


        /// <inheritdoc/>
        public void OnClose(object checkliste)
        {
            BusinessController.RemoveData(checkliste);
        }


        /// <inheritdoc/>
        public bool OnSave()
        {
            return BusinessController.OnSave();
        }


        /// <inheritdoc/>
        public void OnStart(IActivityBase activity, ICallingFunction callingfunction)
        {
            // Unlike OnCallFunction, only the activity is passed on; callingfunction is ignored
            // and nothing is returned.
            BusinessController.StartFunction(activity);
        }


        /// <inheritdoc/>
        public void SetOwner(object window)
        {
            BusinessController.SetOwner(window);
        }


        /// <inheritdoc/>
        public void StartTreeEntryFunction(ITreeEntry treeEntry)
        {
            BusinessController.StartTreeEntryFunction(treeEntry);
        }


        /// <inheritdoc/>
        public void UpdateProperty(string name, object checklist, IActivityBase activity)
        {
            BusinessController.UpdateProperty(name, checklist, activity);
        }


        /// <inheritdoc/>
        public void UpdatePropertyInCallingFunction(string name, IActivityBase activity, ICallingFunction callingFunction)
        {
            BusinessController.UpdatePropertyInCallingFunction(name, activity, callingFunction);
        }

        /// <inheritdoc/>
        public void UpdatePropertyInCallingFunction(string name, ICallingFunction callingFunction)
        {
            // The overload without an activity passes null as the activity to the three-argument
            // form.
            BusinessController.UpdatePropertyInCallingFunction(name, null, callingFunction);
        }

        /// <inheritdoc/>
        public void GetAppearance(IActivityBase activity, out Appearance appearance)
        {
            // Nodes keep the default look (expanded, not selected).
            appearance = new Appearance();
        }

        #endregion IWpfController impl.

        #region Properties

        /// <summary>
        /// Set once in the constructor and never null afterwards; every forwarding call goes
        /// through it.
        /// </summary>
        public BusinessController BusinessController { get; }


        public EditController EditController { get; }

        #endregion Properties
    }
}
