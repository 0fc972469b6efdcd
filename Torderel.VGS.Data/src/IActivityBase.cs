using System;
using System.Collections.Generic;
using Torderel.VGS.ServiceContracts;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Common shape of a process step, shared by templates and by client instances.
    /// </summary>
    public interface IActivityBase
    {
        bool IsMaster { get; set; }

        #region DB properties

        string ActivityName { get; set; }
        int ActivityID { get; set; }
        string ActivityUniqueID { get; set; }
        string ActivityNr { get; set; }
        short ActivityEbene { get; set; }
        short ActivityHasChildsKZ { get; set; }
        string ActivityDetail { get; set; }
        short ActivityType { get; set; }
        short ActivityCheckKZ { get; set; }
        int ActivityParentID { get; set; }
        int ActivityVorgaengerID { get; set; }
        int ActivityNachfolgerID { get; set; }
        string ActivityZielNutzen { get; set; }
        IQualification Qualification { get; set; }
        IWorkingState WorkingState { get; }
        /// <summary>
        /// Insert and Remove change this list and raise CallingFunctionsChanged.
        /// </summary>
        IList<ICallingFunction> CallingFunctions { get; }
        bool Remove(ICallingFunction callingFunction);
        /// <summary>
        /// Places insert directly after insertAfter; the result tells whether it was placed.
        /// </summary>
        bool Insert(ICallingFunction insertAfter, ICallingFunction insert);
        bool IsEmptyActivity { get; set; }
        HashSet<string> Modifications { get; set; }
        string ModificationText { get; set; }
        string ActivityModifyAction { get; set; }
        int? ActivityIDBeforeSave { get; set; }

        #endregion DB properties

        event EventHandler<CallingFunctionsChangedEventArgs> CallingFunctionsChanged;

        /// <returns>
        ///     Returns a List of removed <see cref="ICallingFunction"/>.
        /// </returns>
        IList<ICallingFunction> RecalcCallingFunctions();

        IList<ICallingFunction> RemovedCallingFunctions { get; set; }
    }
}
