using System;

namespace Torderel.ConfigDB.BusinessLogic.Seams.Interfaces
{
    internal interface IBusinessLogicDateTime
    {
        /// <summary>
        /// Abstracts the clock so time-dependent logic can be driven by a substitute.
        /// </summary>
        DateTime Now { get; }

        DateTime AddSeconds(DateTime time, double value);
    }
}
