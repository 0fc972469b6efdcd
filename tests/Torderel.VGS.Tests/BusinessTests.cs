/*
 * Unit tests of three business routines that work on in-memory processes and instances without a
 * database. ProcessDifference lines up two versions of a sample process, SearchController reports
 * in which fields of an activity a term was found, and InstanceSynchronizer carries a recurring
 * activity over from a prior instance. Test data comes from VgsProgram.SampleProcess or the
 * InstancePoint helper. The checks look at the resulting row counts, counters, flags and modify
 * actions.
 */
using System.Linq;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Xunit;

namespace Torderel.VGS.Tests
{
    /// <summary>
    /// Process version difference, activity search and recurring-instance synchronisation.
    /// </summary>
    public class BusinessTests
    {
        [Fact]
        public void DifferenceAlignsBothVersionsWithPlaceholderRows()
        {
            var version1 = VgsProgram.SampleProcess("diff", "Version 1");
            var version2 = VgsProgram.SampleProcess("diff", "Version 2");
            // A new activity is inserted before the last one of version 2, with a negative id and
            // the modify action Insert. RecalcActivities follows the insert, before the diff runs.
            version2.Insert(version2.ActivitiesBase.Last(), new ActivityBase { ActivityID = -20, ActivityUniqueID = "diff-3", ActivityType = 1, ActivityEbene = 0, ActivityName = "Neu", ActivityModifyAction = "Insert" });
            version2.RecalcActivities();

            var result = new ProcessDifference(version1, version2).StartToDiff();

            // The diff yields one process per version, padded to equal length. At the index where
            // version 2 holds diff-3, version 1 holds an empty placeholder.
            Assert.Equal(2, result.Count);
            Assert.Equal(result[0].ActivitiesBase.Count, result[1].ActivitiesBase.Count);
            var row = result[1].ActivitiesBase.ToList().FindIndex(a => a.ActivityUniqueID == "diff-3");
            Assert.True(result[0].ActivitiesBase[row].IsEmptyActivity);
        }

        [Fact]
        public void SearchMarksTheFieldsItFoundTheTermIn()
        {
            var activity = new ActivityBase
            {
                ActivityName = "Belege anfordern",
                ActivityDetail = "Alle Belege",
                ActivityZielNutzen = "Steuerlast senken",
                Qualification = new Qualification { QualificationShortName = "BH", QualificationName = "Buchhaltung" }
            };
            activity.CallingFunctions.Add(new CallingFunction { FunctionKey = "VGS00004", Bezeichnung = "Infoseite Finanzamt" });

            var byQualification = new ProcessSearch();
            var byLink = new ProcessSearch();
            var byDetail = new ProcessSearch();
            var byBenefit = new ProcessSearch();
            // Lower-case terms find the capitalised words, so the match ignores case. Each call
            // records its hits in the ProcessSearch passed in, which is why every term gets its
            // own instance.
            Assert.True(SearchController.Search(activity, "buchhaltung", false, byQualification));
            Assert.True(SearchController.Search(activity, "steuerlast", false, byBenefit));
            Assert.True(SearchController.Search(activity, "finanzamt", false, byLink));
            Assert.True(SearchController.Search(activity, "alle", false, byDetail));
            Assert.False(SearchController.Search(activity, "Kontoauszug", false, new ProcessSearch()));

            // The counters name the field hit: the qualification name counts as Zustaendigkeit and
            // the calling function's description as Verknuepfung. A hit in one field leaves the
            // other counters at 0.
            Assert.Equal(1, byQualification.FindInZustaendigkeit);
            Assert.Equal(1, byLink.FindInVerknuepfung);
            Assert.Equal(1, byDetail.FindInDetail);
            Assert.Equal(0, byLink.FindInDetail);
            Assert.Equal(1, byBenefit.FindInZielNutzen);
            Assert.Equal(0, byBenefit.FindInDetail);
        }

        [Fact]
        public void PriorYearActivityIsTakenIntoTheInstance()
        {
            // The prior instance holds an ordinary point and an individual yearly point. The
            // current instance holds only the ordinary point.
            var prior = new Instance { InstanceID = 1 };
            prior.ActivitiesBase.Add(InstancePoint(10, "basis", 0, false));
            var yearly = InstancePoint(11, "jaehrlich", 1, true);
            yearly.ActivityRhythmusInternal = (int)ActivityRhythm.Year;
            prior.ActivitiesBase.Add(yearly);
            var current = new Instance { InstanceID = 2 };
            current.ActivitiesBase.Add(InstancePoint(20, "basis", 0, false));

            var synchronizer = new InstanceSynchronizer(current);
            synchronizer.SynchronizeActivities(prior, ActivityRhythm.Year);

            var taken = current.ActivitiesInstance.Single(a => a.ActivityUniqueID == "jaehrlich");
            // The copied point is marked Insert, belongs to instance 2 and is reset to Offen,
            // although its source was done. The Process flag records the change, and the instance
            // built for saving includes the point.
            Assert.Equal("Insert", taken.ActivityModifyAction);
            Assert.Equal(2, taken.ActivityInstanzID);
            Assert.Equal((short)VGSCheckState.Offen, taken.ActivityStatus);
            Assert.True(synchronizer.SynchronizationState.HasFlag(SynchronizationState.Process));
            Assert.Contains(synchronizer.CreateInstanceForDataSaving().ActivitiesBase, a => a.ActivityUniqueID == "jaehrlich");
        }

        /// <summary>
        /// Builds an activity of type 1 at the given level, named after its unique id and marked
        /// done.
        /// </summary>
        private static ActivityInstance InstancePoint(int id, string uniqueId, short level, bool individual)
        {
            return new ActivityInstance
            {
                ActivityID = id, ActivityUniqueID = uniqueId, ActivityType = 1, ActivityEbene = level, ActivityName = uniqueId,
                IsIndividuell = individual, ActivityStatus = (short)VGSCheckState.CHECK_ERLEDIGT
            };
        }
    }
}
