using Torderel.VGS.Core;
using Torderel.VGS.Data;
using System.Collections.Generic;
using System.Linq;

#pragma warning disable 1591

namespace Torderel.VGS.RuleSets
{
    /// <summary>
    /// Rule-set input deciding whether EditFunction may run on the selected activities; rules write
    /// ReturnCanExecute.
    /// </summary>
    public class EditCanExecute
    {
		#region can execute per edit type

		public Edit EditFunction
        {
            get;
            set;
        } 
		#endregion

        #region statemachine

        public IList<IActivityBase> SelectedActivities
        {
            get;
        }

        public bool IsInstanz
        {
            // Instance mode depends only on the first entry's exact runtime type; subclasses of
            // ActivityInstance do not count.
            get { return (SelectedActivities.Count > 0) && SelectedActivities[0] != null && SelectedActivities[0].GetType() == typeof(ActivityInstance); }
        }

        public bool ReadOnly
        {
            get;
            set;
        }

        public bool IsIndividually
        {
            get
            {
                // Cast throws InvalidCastException if any selected entry is not an
                // ActivityInstance, so rules should test IsInstanz first.
                return SelectedActivities.Cast<ActivityInstance>().All(activity => activity.IsIndividuell);
            }
        }

        public bool HasPreviousSibling
        {
            get
            {
                // An ID of 0 means no predecessor; an empty selection yields true here and in the
                // sibling and parent checks below.
                return SelectedActivities.All(activity => activity != null && activity.ActivityVorgaengerID != 0);
            }
        }

        public bool HasNextSibling
        {
            get
            {
                return SelectedActivities.All(activity => activity != null && activity.ActivityNachfolgerID != 0);
            }
        }

        public bool HasParent
        {
            get
            {
                return SelectedActivities.All(activity => activity != null && activity.ActivityParentID != 0);
            }
        }

        public int SelectedCount
        {
            get
            {
                return SelectedActivities.Count;
            }
        }

        public bool HasSameParent
        {
            get
            {
                // Compares every pair, so cost grows with the square of the selection size; a null
                // entry throws.
                return SelectedActivities.All(activity => SelectedActivities.All(activity2 => activity2.ActivityParentID == activity.ActivityParentID));
            }
        }

        public bool IsHeader
        {
            get
            {
                // True if at least one selected activity is a header, unlike the All-based checks
                // above.
                return SelectedActivities.Any(selectedActivity => selectedActivity.ActivityType == ActivityType.Vorgangsarten);
            }
        }

        #endregion

        /// <summary>
        /// Rueckgabewert
        /// </summary>
        public bool ReturnCanExecute
        {
            get; set;
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        public EditCanExecute()
        {
            ReturnCanExecute = false;

            SelectedActivities = new List<IActivityBase>();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="selectedActivities"></param>
        public EditCanExecute(IList<IActivityBase> selectedActivities)
        {
            ReturnCanExecute = false;

            // The list is kept as passed, not copied; a null list makes every property throw.
            SelectedActivities = selectedActivities;
        }
    }
}
