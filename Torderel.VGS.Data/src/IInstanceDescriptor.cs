using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Display row for one instance in lists, with order, client and progress data.
    /// </summary>
    public interface IInstanceDescriptor
    {
        string InstanceName { get; set; }
        int InstanceID { get; set; }
        /// <summary>
        /// Null unless a duplicate of this instance exists.
        /// </summary>
        int? DuplicateInstanceId { get; set; }
        int ProcessID { get; set; }
        int TreeEntryID { get; set; }
        int Version { get; set; }
        /// <summary>
        /// Plain int here, but nullable UpdateVersion on IInstance; mapping a null needs a default.
        /// </summary>
        int UpdateVersion { get; set; }
        int ProcessVersion { get; set; }
        /// <summary>
        /// Compared with ProcessVersion to decide whether the newer template image is shown.
        /// </summary>
        int NewProcessVersion { get; set; }
        string ProcessUniqueID { get; set; }
        string ProcessName { get; set; }
        string InstanceClientGuid { get; set; }
        int InstanceClient { get; set; }
        string InstanceClientName { get; set; }
        /// <summary>
        /// Year, month and day are nullable, so an instance may be dated at any of these levels or
        /// not at all.
        /// </summary>
        int? InstanceYear { get; set; }
        short? InstanceMonth { get; set; }
        DateTime? InstanceDay { get; set; }
        int? InstanceOrderCreationYear { get; set; }
        int? InstanceOrderCreationNumber { get; set; }
        string InstanceOrderGroup { get; set; }
        string InstanceOrderGroupName { get; set; }
        string InstanceOrderNumber { get; set; }
        string InstanceOrderName { get; set; }
        int? InstanceOrderID { get; set; }
        int? InstanceOrderArtID { get; set; }
        string InstanceOrderArtName { get; set; }
        int? InstanceSubOrderNumber { get; set; }
        string InstanceSubOrderName { get; set; }
        int? InstanceSubOrderID { get; set; }
        int? InstanceSubOrderArtID { get; set; }
        DateTime? InstanceCreationDate { get; set; }
        int? InstanceCreationEmployeeNumber { get; set; }
        string InstanceCreationEmployeeName { get; set; }
        string InstanceCreationIdentifier { get; set; }
        int InstanceState { get; set; }
        int ProgressPercent { get; set; }
        bool IsAngepasstInstance { get; set; }
        bool IsAngepasstProcess { get; set; }
        Guid? InstancePhantasyID { get; set; }
        int? InstanceStandortNumber { get; set; }
        int? InstanceRegisterNumber { get; set; }
        string InstanceRubrum { get; set; }
        string InstanceRhythmus { get; set; }
        Guid? InstanceUntID { get; set; }
        int? InstanceUntNr { get; set; }
        string InstanceUntName { get; set; }
        Guid? InstanceNiedID { get; set; }
        int? InstanceNiedNr { get; set; }
        string InstanceNiedName { get; set; }
        int InstanceType { get; set; }
        /// <summary>
        /// Derived text, read-only, built from the fields above.
        /// </summary>
        string InstanceDisplayText { get; }
        string InstanceDisplayTextShort { get; }
        Image NewProcessVersionImage { get; set; }
        string InstanceStateForDisplay { get; }
        bool IsInstanceRunning { get; set; }
        /// <summary>
        /// Keyed by string; a duplicate key replaces the earlier registration.
        /// </summary>
        IDictionary<string, IInstanceRegistration> InstanceRegistrations { get; set; }
        string InstanceRegisterNumberDisplay { get; }
        Image Progress { get; set; }
        /// <summary>
        /// Untyped list; callers cast each entry.
        /// </summary>
        ArrayList InstanceVariables { get; }
    }
}
