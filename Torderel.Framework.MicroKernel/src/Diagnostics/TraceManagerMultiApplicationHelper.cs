using Torderel.Framework.ConfigurationModel;
using JetBrains.Annotations;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// Definiert Helfermethoden für den <see cref="TraceManager"/>.
    /// </summary>
    internal sealed class TraceManagerMultiApplicationHelper
    {
        #region Fields

        private readonly string name;
        /// <summary>
        /// The cast gives null if the tracer's manager is of another type, and then both members
        /// below throw NullReferenceException.
        /// </summary>
        private readonly TraceManager traceManager = Tracer.TraceManager as TraceManager;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="TraceManagerMultiApplicationHelper"/>.
        /// </summary>
        /// <param name="applicationName">Name of the application</param>
        public TraceManagerMultiApplicationHelper(string applicationName)
        {
            // The name is passed to MergeSetup so each application's setup is merged under its own
            // name.
            name = applicationName;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gibt die <see cref="TraceManagerSetup"/> an den <see cref="TraceManager"/> weiter.
        /// </summary>
        [ConfigurationDependency(typeof(TraceManagerSetup), NotPresentBehavior = NotPresentBehavior.Skip)]
        public TraceManagerSetup Setup
        {
            set
            {
                // Null is ignored, matching NotPresentBehavior.Skip, so a missing section never
                // resets earlier merged settings.
                if (value != null)
                    traceManager.MergeSetup(value, name);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reagiert auf das <see cref="TraceManagerSetup"/> hinzugefügt wird.
        /// </summary>
        /// <param name="sender">Event-Sender</param>
        /// <param name="eventArgs">Events-Argumente</param>
        [OnSectionAddedFilteredByType(typeof(TraceManagerSetup))]
        public void OnConfigurationContextAdded([CanBeNull]object sender, SectionAddedEventArgs eventArgs)
        {
            traceManager.OnConfigurationContextAdded(sender, eventArgs);
        }
        #endregion
    }
}
