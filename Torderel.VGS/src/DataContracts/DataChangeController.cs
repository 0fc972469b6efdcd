using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.Framework.Diagnostics;
using System.Text;
using System.Globalization;

namespace Torderel.VGS.DataContracts
{
    /// <summary>
    /// Keeps the numbering and neighbour links of an activity list consistent, and reports changes
    /// to the parent object through its public CallCollectionChanged method, found by reflection.
    /// </summary>
    public class DataChangeController<T> where T : IActivityBase
    {
        #region private classes


        /// <summary>
        /// Per-level state while walking the list, indexed by ActivityEbene.
        /// </summary>
        private sealed class RelationIDs
        {
            public int Parent { get; set; }

            public int Previous { get; set; }

            public int Next { get; set; }

            public int LastNumber { get; set; }
        }
        #endregion private classes

        #region  private fields

        readonly Type parentType;
        readonly object parent;

        readonly IList<T> dataArray;
        #endregion  private fields

        #region .Ctor / Init

        /// <summary>
        /// arrayToChange is not copied, so every edit goes to the caller's list.
        /// </summary>
        public DataChangeController(object parent, IList<T> arrayToChange)
        {
            Guard.ArgumentNotNull(parent, nameof(parent));
            parentType = parent.GetType();
            this.parent = parent;
            dataArray = arrayToChange;
        }
        #endregion .Ctor / Init

        #region public methods
        /// <summary>
        /// use to recalc fields for ActivityNr, ActivityParent, ActivityVorgaenger, activityNachfolger and ActivityHasChildsKZ
        /// </summary>
        /// <returns></returns>			
        public IList<T> RecalcActivities()
        {
            // Activities whose ActivityNr or has-children flag changed, sent to Modify. The method
            // returns the ones whose links changed.
            IList<T> changedIDLists = new List<T>();
            IList<T> changedParentIds = new List<T>();

            ArrayList recalcArray = new ArrayList();


            // A snapshot for the forward pass; ID changes still reach the shared objects.
            List<T> cloneArray = new List<T>(dataArray);

            int tempNegId = 0;

            foreach (var activity in from T activity in cloneArray where activity.ActivityType != (short)ActivityTypeEnum.Header && !activity.IsEmptyActivity select activity)
            {
                // sets negative ids where necessary.
                if (activity.ActivityID < 0 && activity.ActivityModifyAction == "Insert")
                {
                    if (tempNegId == 0)
                    {
                        // Fresh IDs lie below the current minimum, so they never collide with
                        // existing ones. For example, with a minimum of -3 the inserts get -4, -5
                        // and so on.
                        tempNegId = cloneArray.Min(a => a.ActivityID) - 1;
                    }

                    activity.ActivityID = tempNegId--;
                }

                //fill if necessary
                for (int k = recalcArray.Count; k < activity.ActivityEbene + 2; k++)
                {
                    recalcArray.Add(new RelationIDs());
                }


                // The parent is whatever activity last set the slot one level up. An activity on
                // level 0 gets 0.
                if (((RelationIDs)recalcArray[activity.ActivityEbene]).Parent != activity.ActivityParentID)
                {
                    activity.ActivityParentID = ((RelationIDs)recalcArray[activity.ActivityEbene]).Parent;

                    if (!changedParentIds.Contains(activity))
                    {
                        changedParentIds.Add(activity);
                    }
                }
                ((RelationIDs)recalcArray[activity.ActivityEbene + 1]).Parent = activity.ActivityID;
                // Deeper levels lose their parent, because a new subtree starts here.
                for (int k = activity.ActivityEbene + 2; k < recalcArray.Count; k++)
                {
                    ((RelationIDs)recalcArray[k]).Parent = 0;
                }

                if (((RelationIDs)recalcArray[activity.ActivityEbene]).Previous != activity.ActivityVorgaengerID)
                {
                    activity.ActivityVorgaengerID = ((RelationIDs)recalcArray[activity.ActivityEbene]).Previous;

                    if (!changedParentIds.Contains(activity))
                    {
                        changedParentIds.Add(activity);
                    }
                }

                ((RelationIDs)recalcArray[activity.ActivityEbene]).Previous = activity.ActivityID;
                // Deeper levels restart, so the first child of each parent has predecessor 0.
                for (int k = activity.ActivityEbene + 1; k < recalcArray.Count; k++)
                {
                    ((RelationIDs)recalcArray[k]).Previous = 0;
                }

                ((RelationIDs)recalcArray[activity.ActivityEbene]).LastNumber = ((RelationIDs)recalcArray[activity.ActivityEbene]).LastNumber + 1;


                StringBuilder sb = new StringBuilder();
                // Builds a dotted number from the counters on levels 0 to Ebene and resets the
                // deeper counters. For example, the second child of the third top-level activity
                // gets "3.2".
                for (int k = 0; k < recalcArray.Count; k++)
                {
                    if (k <= activity.ActivityEbene)
                    {
                        sb.Append(k > 0 ? "." + ((RelationIDs)recalcArray[k]).LastNumber : ((RelationIDs)recalcArray[k]).LastNumber.ToString(CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        ((RelationIDs)recalcArray[k]).LastNumber = 0;
                    }
                }
                string newActivityNr = sb.ToString();
                if (activity.ActivityNr != newActivityNr)
                {
                    activity.ActivityNr = newActivityNr;

                    if (!changedIDLists.Contains(activity))
                    {
                        changedIDLists.Add(activity);
                    }

                }
            }

            int lastEbeneNr = 0;

            // A backward pass fills in the successor links, which the forward pass cannot know
            // yet. It relies on recalcArray being large enough from the forward pass.
            for (int k = dataArray.Count - 1; k >= 0; k--)
            {
                T activity = dataArray[k];
                if (!activity.Equals(default(T)) && activity.ActivityType != (short)ActivityTypeEnum.Header && !activity.IsEmptyActivity)
                {
                    if (((RelationIDs)recalcArray[activity.ActivityEbene]).Next != activity.ActivityNachfolgerID)
                    {
                        activity.ActivityNachfolgerID = ((RelationIDs)recalcArray[activity.ActivityEbene]).Next;

                        if (!changedParentIds.Contains(activity))
                        {
                            changedParentIds.Add(activity);
                        }
                    }

                    ((RelationIDs)recalcArray[activity.ActivityEbene]).Next = activity.ActivityID;
                    for (int childIndex = activity.ActivityEbene + 1; childIndex < recalcArray.Count; childIndex++)
                    {
                        ((RelationIDs)recalcArray[childIndex]).Next = 0;
                    }

                    // calculate childs
                    short hasChildKZ = activity.ActivityEbene < lastEbeneNr ? (short)1 : (short)0;

                    if (activity.ActivityHasChildsKZ != hasChildKZ)
                    {
                        activity.ActivityHasChildsKZ = hasChildKZ;

                        if (!changedIDLists.Contains(activity))
                        {
                            changedIDLists.Add(activity);
                        }
                    }

                    lastEbeneNr = activity.ActivityEbene;
                }
            }

            // Only number and flag changes are pushed here; link changes are returned for the
            // caller to handle.
            this.Modify(changedIDLists);

            return changedParentIds;
        }



        /// <summary>
        /// modified the ActivityCollection
        /// </summary>
        /// <param name="activityList">IActivityBase Objects</param>
        public bool Modify(IEnumerable<T> activityList)
        {
            try
            {
                foreach (T activity in activityList)
                {
                    // Swapping the activity in only happens when the parent is an Instance; the
                    // notification is sent either way.
                    Instance instance = this.parent as Instance;

                    if (instance != null)
                    {
                        ExchangeActivity(instance, activity);
                    }
                    NotifyChangedActivity(activity);
                }

                return true;
            }
            catch (Exception exp)
            {
                ExceptionHandler.HandleException(exp);
                throw;
            }
        }

        /// <summary>
        /// To notify the each changed activity
        /// </summary>
        /// <param name="activity"></param>
        void NotifyChangedActivity(T activity)
        {
            MethodInfo method = this.parentType.GetMethod("CallCollectionChanged");

            CollectionChangedEventArgs eventArgs = new CollectionChangedEventArgs
            {
                Activity = activity,
                Change = CollectionChangedEventArgs.Operation.Update
            };

            // If the parent has no CallCollectionChanged method, nothing is notified.
            method?.Invoke(this.parent, new object[] { eventArgs });
        }



        /// <summary>
        /// Insert an activity after the selected one.
        /// the activies ActivityNachfolger, ActivityVorgaenger and ActivityParent should be hold before inserting the activity. They will be changed afterwards. After inserting the activity you can set the activities ActivityNachfolger,  ActivityVorgaenger and ActivityParent.
        /// </summary>
        /// <param name="insertAfter">The insert position </param>
        /// <param name="insert">the activity to insert</param>
        /// <returns>true if successful</returns>
        public bool Insert(T insertAfter, T insert)
        {
            try
            {
                int countBefore = dataArray.Count;
                // If insertAfter is missing, the index is -1, so the item goes to position 0, not
                // to the end.
                int index = dataArray.IndexOf(insertAfter);

                if (index < dataArray.Count)
                {
                    dataArray.Insert(index + 1, insert);
                }
                else
                {
                    dataArray.Add(insert);
                }

                // chek wether item is really inserted
                // ReSharper disable once InvertIf
                if (dataArray.Count > countBefore)
                {
                    MethodInfo method = this.parentType.GetMethod("CallCollectionChanged");

                    CollectionChangedEventArgs eventArgs = new CollectionChangedEventArgs
                    {
                        Activity = insertAfter,
                        NewActivity = insert,
                        Change = CollectionChangedEventArgs.Operation.Insert
                    };

                    method?.Invoke(this.parent, new object[] { eventArgs });

                    return true;
                }
            }
            catch (Exception exp)
            {
                ExceptionHandler.HandleException(exp);
                throw;
            }
            return false;
        }

        /// <summary>
        /// removes an activity with his childs
        /// </summary>
        /// <param name="activity">the activity that should be removed</param>
        /// <returns>List of removed activities</returns>
        public IList<T> Remove(T activity)
        {
            try
            {
                // Works for any T that implements IActivityBase; any other T returns null and
                // removes nothing.
                if (typeof(IActivityBase).IsAssignableFrom(typeof(T)))
                {
                    IList<T> removeList = new List<T>();
                    foreach (T actBase in dataArray)
                    {
                        if (object.Equals(actBase, activity))
                        {
                            removeList.Add(actBase);
                        }
                        else if (removeList.Count > 0)
                        {
                            // Collects the activity plus the run of deeper activities that follow
                            // it, which is its subtree.
                            if (actBase.ActivityEbene <= (activity as IActivityBase).ActivityEbene)
                            {
                                break;
                            }
                            else
                            {
                                removeList.Add(actBase);
                            }
                        }
                    }

                    // Removal happens after collecting, so the list is not changed while the first
                    // loop enumerates it.
                    foreach (T actBase in removeList)
                    {
                        dataArray.Remove(actBase);

                        MethodInfo method = this.parentType.GetMethod("CallCollectionChanged");

                        CollectionChangedEventArgs eventArgs = new CollectionChangedEventArgs
                        {
                            Activity = actBase,
                            Change = CollectionChangedEventArgs.Operation.Delete
                        };

                        method?.Invoke(this.parent, new object[] { eventArgs });
                    }
                    return removeList;
                }


                return null;
            }
            catch (Exception exp)
            {
                ExceptionHandler.HandleException(exp);
                throw;
            }
        }
        #endregion public methods

        #region private and protected methods
        static void ExchangeActivity(IInstance instance, IActivityBase activityInstance)
        {
            IActivityInstance current = instance.ActivitiesInstance.FirstOrDefault(a => a.ActivityID == activityInstance.ActivityID);

            if (current != null)
            {
                // Relies on ActivitiesInstance and ActivitiesBase sharing the same indexes. The
                // cast throws if the activity is not an IActivityInstance.
                int index = instance.ActivitiesInstance.IndexOf(current);
                instance.ActivitiesBase[index] = (IActivityInstance)activityInstance;
            }
        }
        #endregion private and protected methods
    }
}
