namespace Torderel.Framework.ActionModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Argument type for ActionContextActivating and ActionContextDeactivating event.
    /// </summary>
    public class ActionContextEventArgs : EventArgs
    {
        /// <summary>
        /// Whatever is passed is stored without a null check.
        /// </summary>
        private object actionContext;

        /// <summary>
        /// Constructor for <see cref="ActionContextEventArgs"/>
        /// </summary>
        /// <param name="actionContext">The activated action context</param>
        public ActionContextEventArgs(object actionContext)
            : this (actionContext, true, true)
        {
        }

        /// <summary>
        /// These initializers are overwritten by every constructor; the one-argument form passes
        /// true for both flags.
        /// </summary>
        private bool performRoutesUpdate = true;

        private bool performStatusQuery = true;

        /// <summary>
        /// Constructor for <see cref="ActionContextEventArgs"/>
        /// </summary>
        /// <param name="actionContext">The activated action context</param>
        /// <param name="performRoutesUpdate"><b>true</b> to update the framework after the activation, otherwise <b>false</b>.</param>
        /// <param name="performStatusQuery"><b>true</b> to perform a status query at the end of activation process, otherwise <b>false</b>.</param>
        public ActionContextEventArgs(object actionContext, bool performRoutesUpdate, bool performStatusQuery)
        {
            // All three values are fixed at construction; none of the properties has a setter.
            this.actionContext = actionContext;
            this.performRoutesUpdate = performRoutesUpdate;
            this.performStatusQuery = performStatusQuery;
        }

        /// <summary>
        /// The action context.
        /// </summary>
        public object ActionContext { get { return this.actionContext; } }

        /// <summary>
        /// Gets a value indicating if after activation an update of all active action sources using an out-of-order (lazy) update mode should be performed or not.
        /// </summary>
        public bool PerformRoutesUpdate { get { return this.performRoutesUpdate; } }

        /// <summary>
        /// Gets a value indicating whether [perform status query].
        /// </summary>
        /// <value><c>true</c> if [perform status query]; otherwise, <c>false</c>.</value>
        public bool PerformStatusQuery { get { return this.performStatusQuery; } }
    }
}
