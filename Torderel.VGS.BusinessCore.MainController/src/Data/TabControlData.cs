using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Data;

namespace Torderel.VGS.BusinessCore.MainController.Data
{
    /// <summary>
    /// Open checklist tabs. Each process id and each instance id is held at most once, and the
    /// licence is allocated on Add and freed when the last tab is removed.
    /// </summary>
    public class TabControlData : Collection<TabDataBase>, INotifyCollectionChanged
    {
        private readonly BusinessController businessController;
        private LicenseCheck licenseCheck;

        public TabControlData(BusinessController businessController)
        {
            this.businessController = businessController;
        }

        private LicenseCheck LicenseCheck => this.licenseCheck ?? (this.licenseCheck = new LicenseCheck(this.businessController.WorkItem));

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public void Add(TabDataBase checklisteData)
        {
            // AllocateLicense runs on every Add, even for a tab that is already open. A refusal
            // adds nothing and raises no event.
            if(!this.AllocateLicense())
            {
                return;
            }

            var processChecklist = checklisteData as TabDataProcess;
            // Ids are matched only within their own type, so a process and an instance with the
            // same id can both be open.
            var index = processChecklist != null ? this.FindTabDataProcess(processChecklist.Id) : this.FindTabDataInstance(checklisteData.Id);

            if (index > -1)
            {
                // An open tab is not added twice. This Move keeps the same index and leaves the
                // list unchanged, and the stored object stays even if the one passed in is a
                // different object.
                this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, checklisteData, index, index));
            }
            else
            {
                // base is required here, because this Add hides Collection.Add and a plain Add
                // call would recurse.
                base.Add(checklisteData);
                this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, checklisteData));
            }
        }

        public int FindTabDataInstance(int id)
        {
            for (var i = 0; i < Count; i++)
            {
                if ((this[i] is TabDataInstance tabDataInstance) && (tabDataInstance.Id == id))
                {
                    return i;
                }
            }

            return -1;
        }

        private int FindTabDataProcess(int id)
        {
            for (var i = 0; i < Count; i++)
            {
                if (this[i] is TabDataProcess processInstance && processInstance.Id == id)
                {
                    return i;
                }

            }

            return -1;
        }

        /*
         * Achtung, interne Wiederverwendung der Objekte und von Referenzen!*/
        public TabDataInstance GetTabDataInstance(int id)
        {
            return this.OfType<TabDataInstance>().FirstOrDefault(tabDataInstance => tabDataInstance.Id == id);
        }

        public bool ExchangeInstanceData(int id, IInstanceDescriptor instanceDescriptor, IInstance instance)
        {
            var tabDataForChecklist = this.GetTabDataInstance(id);
            // Replaces the data only when both objects are given. Returns false when either is
            // null or no tab has this id.
            if (tabDataForChecklist != null && instanceDescriptor != null && instance != null)
            {
                tabDataForChecklist.InstanceDescriptor = instanceDescriptor;
                tabDataForChecklist.Instance = instance;
                return true;
            }

            return false;
        }

        public void RemoveData(object checklist)
        {
            TabDataBase tabData = null;
            // Matched by reference. Reading Instance or Process may first load it through the
            // controller.
            if (checklist is IInstance instance)
            {
                tabData = this.OfType<TabDataInstance>().FirstOrDefault(x => x.Instance == instance);
            }

            if (checklist is IProcess process)
            {
                tabData = this.OfType<TabDataProcess>().FirstOrDefault(x => x.Process == process);
            }

            if (tabData != null)
            {
                // Collection.Remove raises no event, so listeners are notified explicitly.
                this.Remove(tabData);
                this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, tabData));

                // The licence is freed only when the last tab closes.
                if (Count == 0)
                {
                    this.LicenseCheck.FreeLicense();
                }
            }
        }

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            this.CollectionChanged?.Invoke(this, e);
        }

        private bool AllocateLicense()
        {
            // Without ProCheck installed no licence is needed, and Add always goes ahead.
            return !this.businessController.InstalledEnvironment.ProCheckInstalled || this.LicenseCheck.AllocateLicense("K0008032"); // K0008032 - VGS4/4L - Checklistenerstellung
        }
    }
}
