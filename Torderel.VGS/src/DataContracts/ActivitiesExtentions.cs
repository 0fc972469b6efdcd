using System.Linq;
using System.Collections.Generic;
using Torderel.VGS.Data;
using Torderel.Framework.Diagnostics;

namespace Torderel.VGS.DataContracts
{
    /// <summary>
    /// Lookups over a flat list of activities in display order, where parent and predecessor are
    /// stored as IDs and a parent ID of 0 marks a top-level activity.
    /// </summary>
    public static class ActivitiesExtentions
    {
        public static IActivityBase GetParent(this IList<IActivityBase> activities, IActivityBase activity)
        {
            Guard.ArgumentNotNull(activities, nameof(activities));
            Guard.ArgumentNotNull(activity, nameof(activity));

            // Returns null for a top-level activity or when the parent is not in the list.
            return activities.FirstOrDefault(x => x.ActivityID == activity.ActivityParentID);
        }

        public static IActivityBase GetPredecessor(this IList<IActivityBase> activities, IActivityBase activity)
        {
            Guard.ArgumentNotNull(activities, nameof(activities));
            Guard.ArgumentNotNull(activity, nameof(activity));

            // Returns null when ActivityVorgaengerID matches no activity in the list.
            return activities.FirstOrDefault(x => x.ActivityID == activity.ActivityVorgaengerID);
        }

        /// <summary>
        /// Returns the next element in list order whatever its level, or null when the activity is
        /// last or not in the list.
        /// </summary>
        public static IActivityBase GetNext(this IList<IActivityBase> activities, IActivityBase activity)
        {
            Guard.ArgumentNotNull(activities, nameof(activities));
            Guard.ArgumentNotNull(activity, nameof(activity));

            int index = activities.IndexOf(activity);
            List<IActivityBase> activityList = activities.ToList();

            // IndexOf inside the predicate makes this quadratic in list size, and a repeated
            // reference matches at its first index only.
            return activityList.FirstOrDefault(x => (index != -1) && (activityList.IndexOf(x) > index));
        }

        public static IList<IActivityBase> GetChildActivities(this IList<IActivityBase> activities, IActivityBase parent)
        {
            Guard.ArgumentNotNull(activities, nameof(activities));

            // A null parent selects the top-level activities, those with parent ID 0.
            var childActivities = activities.Where(c => c.ActivityParentID == (parent?.ActivityID ?? 0));
            return childActivities.ToList();
        }

        public static IList<IActivityBase> GetSiblings(this IList<IActivityBase> activities, IActivityBase activity)
        {
            Guard.ArgumentNotNull(activities, nameof(activities));
            Guard.ArgumentNotNull(activity, nameof(activity));

            // The result includes the activity itself.
            var siblingList = activities.Where(s => s.ActivityParentID == activity.ActivityParentID);
            return siblingList.ToList();
        }

        /// <summary>
        /// Recursive depth-first walk, so each child comes directly before its own descendants. A
        /// cycle in the parent IDs would recurse without end.
        /// </summary>
        public static IList<IActivityBase> GetDescandantActivities(this IList<IActivityBase> activities, IActivityBase parent)
        {
            var descandantList = new List<IActivityBase>();

            foreach (var child in activities.GetChildActivities(parent))
            {
                descandantList.Add(child);
                descandantList.AddRange(activities.GetDescandantActivities(child));
            }

            return descandantList;
        }

        public static IActivityBase GetHeaderActivity(this IEnumerable<IActivityBase> activities)
        {
            Guard.ArgumentNotNull(activities, nameof(activities));

            return activities.FirstOrDefault(activityTemp => activityTemp.ActivityType == (short)ActivityTypeEnum.Header);
        }

        public static IActivityBase GetNextSibling(this IList<IActivityBase> activities, IActivityBase activity)
        {
            Guard.ArgumentNotNull(activities, nameof(activities));
            Guard.ArgumentNotNull(activity, nameof(activity));

            int index = activities.IndexOf(activity);

            // Only a later activity with the same parent ID counts. If the activity is not in the
            // list, the index is -1 and the first sibling in the list is returned.
            return activities.FirstOrDefault((x => (x.ActivityParentID == activity.ActivityParentID) && (activities.IndexOf(x) > index)));
        }

        public static IActivityBase GetPreviousActivity(this IList<IActivityBase> activities, IActivityBase activity)
        {
            return activities.GetPreviousActivity(activity, true);
        }

        /// <summary>
        /// With ignoreEbene true, returns the element directly before the activity. With it false,
        /// returns the last earlier activity on the same ActivityEbene, which may lie under a
        /// different parent.
        /// </summary>
        public static IActivityBase GetPreviousActivity(this IList<IActivityBase> activities, IActivityBase activity, bool ignoreEbene)
        {
            if (activity != null && activities != null)
            {
                //move to last Activity of the current Level
                //alle vorhergehenden Activities bis zur vorhergehenden Layer zwischenspeichern
                IDictionary<int, IActivityBase> layerStack = new Dictionary<int, IActivityBase>();

                IActivityBase lastActivity = null;

                foreach (var actBase in activities)
                {
                    if (actBase == activity)
                    {
                        if (ignoreEbene)
                        {
                            return lastActivity;
                        }

                        if (layerStack.TryGetValue(activity.ActivityEbene, out lastActivity))
                        {
                            return lastActivity;
                        }
                        else
                        {
                            return null;
                        }
                    }

                    //gather the Activities to remember where the last activity of the layer
                    lastActivity = actBase;
                    // Later activities overwrite earlier ones, so each level keeps its most recent
                    // activity.
                    layerStack[actBase.ActivityEbene] = actBase;
                }
            }
            return null;
        }

        /// <summary>
        /// Reorders activitiesToSort into the order they have in activities. Every item must occur
        /// in activities, or index -1 throws. Duplicates collapse to one entry.
        /// </summary>
        public static IList<IActivityBase> Sort(this IList<IActivityBase> activities, IList<IActivityBase> activitiesToSort)
        {
            Guard.ArgumentNotNull(activities, nameof(activities));
            Guard.ArgumentNotNull(activitiesToSort, nameof(activitiesToSort));

            IActivityBase[] sortedCollection = new IActivityBase[activities.Count];

            foreach (IActivityBase activity in activitiesToSort)
            {
                sortedCollection[activities.IndexOf(activity)] = activity;
            }

            return sortedCollection.Where(activity => activity != null).ToList();
        }
    }
}
