namespace Torderel.ConfigDB.BusinessLogic.Seams
{
    using System;

    using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;

    /// <summary>
    /// Wraps the system clock so that time-dependent logic can be given a controlled clock.
    /// </summary>
    internal class BusinessLogicDateTime : IBusinessLogicDateTime
    {
        public DateTime Now
        {
            get
            {
                // Local time, not UTC.
                return DateTime.Now;
            }
        }

        public DateTime AddSeconds(DateTime time, double value)
        {
            return time.AddSeconds(value);
        }
    }
}
