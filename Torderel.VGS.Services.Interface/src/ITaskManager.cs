using System.Collections.Generic;

namespace Torderel.VGS.Services.Interface
{
    /// <summary>
    /// Creates tasks for a user.
    /// </summary>
    public interface ITaskManager
    {
        #region Methods

        /// <summary>
        /// The instances argument maps string keys to string values, and one call covers all of
        /// them.
        /// </summary>
        void CreateTask(IDictionary<string, string> instances, string user);

        #endregion Methods
    }
}
