using System;
using Torderel.VGS.Core;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Storage-side descriptor without images or display helpers, adding lock, order employee and
    /// order state fields.
    /// </summary>
    public interface IInstanceDescriptorBase
    {
        string InstanceName { get; set; }
        int InstanceID { get; set; }
        int? DuplicateInstanceId { get; set; }
        int ProcessID { get; set; }
        int TreeEntryID { get; set; }
        int ProcessVersion { get; set; }
        int NewProcessVersion { get; set; }
        string ProcessUniqueID { get; set; }
        string ProcessName { get; set; }
        string InstanceClientGuid { get; set; }
        int InstanceClient { get; set; }
        string InstanceClientName { get; set; }
        int? InstanceYear { get; set; }
        short? InstanceMonth { get; set; }
        DateTime? InstanceDay { get; set; }
        int? InstanceOrderCreationYear { get; set; }
        int? InstanceOrderCreationNumber { get; set; }
        string InstanceOrderGroup { get; set; }
        string InstanceOrderGroupName { get; set; }
        string InstanceOrderNumber { get; set; }
        string InstanceOrderName { get; set; }
        string InstanceOrderEmployeeName1 { get; set; }
        string InstanceOrderEmployeeName2 { get; set; }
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
        bool IsLocked { get; set; }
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
        int ProgressPercent { get; set; }
        string InstanceStateForDisplay { get; }
        /// <summary>
        /// Nullable, so an order without a known state keeps null rather than a default value.
        /// </summary>
        TransactionState? OrderTransactionStateIntern { get; set; }
        SettlementState? OrderSettlementStateIntern { get; set; }
    }
}
