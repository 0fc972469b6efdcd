namespace Torderel.VGS.Core
{
    using System.Collections.Generic;

    public interface IControllerNotify
    {
        /// <summary>
        /// The notifications map names to values, and obj carries an optional payload.
        /// </summary>
        void NotifyController(IDictionary<string, string> notifications, object obj);
    }
}
