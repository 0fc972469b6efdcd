using System;
using System.Collections.Generic;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// List of copy actions possible for EO.
    /// </summary>
    [Flags]
    public enum EOCopyActions 
    {
        /// <summary>
        /// No copy functionality.
        /// </summary>
        None = 1,

        /// <summary>
        /// Left To Right.
        /// </summary>
        LeftToRight = 2,

        /// <summary>
        /// delete operation in right pane of EO
        /// </summary>
        DeleteRight = 4,

        /// <summary>
        /// Right ot Left
        /// </summary>
        RightToLeft = 8,

        /// <summary>
        /// delete operation in left pane of EO
        /// </summary>
        DeleteLeft = 16,

        /// <summary>
        /// select the left pane of EO
        /// </summary>
        SelectLeft = 32,

        /// <summary>
        /// select the Right pane of EO
        /// </summary>
        SelectRight = 64
    }
}
