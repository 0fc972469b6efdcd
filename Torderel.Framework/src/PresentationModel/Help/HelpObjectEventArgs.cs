using System;

namespace Torderel.Framework.PresentationModel.Help
{
    /// <summary>
    /// EventArgs class to be used with all events that provide a help object.
    /// </summary>
    public class HelpObjectEventArgs : EventArgs
    {
        /// <summary>
        /// May hold any object, including null; nothing here checks its type.
        /// </summary>
        private object helpObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="HelpObjectEventArgs"/> class.
        /// </summary>
        /// <param name="helpItem">The help object to be provided with these event arguments.</param>
        public HelpObjectEventArgs(object helpItem)
        {
            helpObject = helpItem;
        }

        /// <summary>
        /// Gets or sets the help object that has been provided as a parameter for this event.
        /// </summary>
        public object HelpObject
        {
            get { return helpObject; }
            // Settable so handlers can replace the help object for the code that raised the event.
            set { helpObject = value; }
        }
    }
}
