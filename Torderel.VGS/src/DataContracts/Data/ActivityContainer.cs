using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Torderel.VGS.Data;

namespace Torderel.VGS.DataContracts.Data
{
    /// <summary>
    /// Base for containers whose activity list is changed through a lazily created controller that
    /// receives this container and ActivitiesBase.
    /// </summary>
    public abstract class ActivityContainer
    {
        DataChangeController<IActivityBase> dataChangeController;

        [XmlIgnore]
        public abstract IList<IActivityBase> ActivitiesBase { get; }

        [XmlIgnore]
        public IList<IActivityBase> RemovedActivities { get; }

        private DataChangeController<IActivityBase> DataChangeController
        {
            // Created on first use so that ActivitiesBase, which derived classes supply, is read
            // after their construction is complete.
            get { return dataChangeController ?? (dataChangeController = new DataChangeController<IActivityBase>(this, ActivitiesBase)); }
        }

        protected ActivityContainer()
        {
            RemovedActivities = new List<IActivityBase>();
        }

        public event EventHandler<CollectionChangedEventArgs> CollectionChanged;

        public IList<IActivityBase> Remove(IActivityBase activity)
        {
            return DataChangeController.Remove(activity);
        }

        public bool Insert(IActivityBase insertAfter, IActivityBase insert)
        {
            return DataChangeController.Insert(insertAfter, insert);
        }

        public bool Modify(IList<IActivityBase> activityList)
        {
            return DataChangeController.Modify(activityList);
        }
        
        public IList<IActivityBase> RecalcActivities()
        {
            return DataChangeController.RecalcActivities();
        }

        /// <summary>
        /// Public so the controller can raise the event on behalf of this container.
        /// </summary>
        public void CallCollectionChanged(CollectionChangedEventArgs args)
        {
            CollectionChanged?.Invoke(this, args);
        }
    }
}
