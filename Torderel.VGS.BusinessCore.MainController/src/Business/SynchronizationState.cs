/*
 * Flags for the synchronization steps an instance has gone through; each member is its own bit, so
 * several combine with | and None (zero) means no step ran.
 */
using System;


namespace Torderel.VGS.BusinessCore.MainController.Business
{
    [Flags]
    public enum SynchronizationState
    {
        None = 0,

        /// <summary>
        /// The instance's predecessor links were adjusted to the process (lowest state that
        /// saves).
        /// </summary>
        CreatePredecessor = 1 << 0,

        Process = 1 << 1,

        Monthly = 1 << 2,

        Yearly = 1 << 3,

        CheckEntfaelltFolge = 1 << 4,

        /// <summary>
        /// Instance-only (fixed) activities were taken over; the highest state.
        /// </summary>
        Instance = 1 << 5,
    }
}
