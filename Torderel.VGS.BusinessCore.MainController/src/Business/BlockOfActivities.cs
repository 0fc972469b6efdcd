using System;
using System.Collections.ObjectModel;
using Torderel.VGS.Data;

namespace Torderel.VGS.BusinessCore.MainController.Business
{
    /////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    ///   Block von Aktivitäten
    /// </summary>
    /////////////////////////////////////////////////////////////////////////////////////////////
    public class BlockOfActivities
    {
        /// <summary>
        /// set Action for Block of Activities --> insert/remove/modify structure
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// Activities in version order. A block is either one contiguous shared run or a single
        /// activity.
        /// </summary>
        private readonly Collection<IActivityBase> activitiesList;
        public Collection<IActivityBase> Activities
        {
            get { return this.activitiesList; }
        }

        /// <summary>
        /// This identifies the block across the left and right columns. A placeholder gets a fresh
        /// key of its own.
        /// </summary>
        public Guid Key { get; private set; }

        public int Length
        {
            get { return this.activitiesList.Count; }
        }

        /// <summary>
        /// These positions are 1-based. 0 means the block is absent from that version, and -1 marks
        /// a placeholder block.
        /// </summary>
        public int StartPositionVersion1 { get; set; }
        public int StartPositionVersion2 { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public BlockOfActivities(int startPosition1, int startPosition2, Guid blockKey)
        {
            this.activitiesList = new System.Collections.ObjectModel.Collection<IActivityBase>();
            Key = blockKey;
            this.StartPositionVersion1 = startPosition1;
            this.StartPositionVersion2 = startPosition2;
            // The default is two spaces, not empty, so it is kept when BuildVersionForOutput
            // copies it to each activity.
            Action = "  ";
        }

        /// <summary>
        /// Add Activity
        /// </summary>
        /// <param name="activity"></param>
        public void AddActivity(IActivityBase activity)
        {
            this.activitiesList.Add(activity);
        }
    }
}
