using System;


namespace Torderel.Framework.PresentationModel.Help
{
    /// <summary>
    /// A class that designates an object as being a help object adapter
    /// recognizable for automatic help id assignment.
    /// The HelpObjectAdapterManager uses such adapters if they are assigned to
    /// a help object identifier and the corresponding id is given in a property
    /// mapping.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class HelpObjectAdapterAttribute : Attribute 
    {
        /// <summary>
        /// Stays null when the three-argument constructor is used, so callers must expect no
        /// handler id.
        /// </summary>
        private readonly string helpDataHandlerId;
        private readonly string helpObjectAdapterId;
        private readonly string helpObjectAdapterType;
        private readonly string helpId;

        /// <summary>
        /// Initializes a new instance of the HelpObjectAdapterAttribute connecting
        /// an help object adapter with a help object adapter identifier.
        /// </summary>
        /// <param name="helpObjectAdapterId">Help object adapter identifier.</param>
        /// <param name="helpObjectAdapterType">Help object adapter type identifier.</param>
        /// <param name="helpId">Help identifier.</param>
        public HelpObjectAdapterAttribute(string helpObjectAdapterId, string helpObjectAdapterType, string helpId)
        {
            // No argument is validated; null identifiers are stored as given.
            this.helpObjectAdapterId = helpObjectAdapterId;
            this.helpObjectAdapterType = helpObjectAdapterType;
            this.helpId = helpId;

        }

        /// <summary>
        /// Initializes a new instance of the HelpObjectAdapterAttribute connecting
        /// an help object adapter with a help object adapter identifier.
        /// </summary>
        /// <param name="helpObjectAdapterId">Help object adapter identifier.</param>
        /// <param name="helpDataHandlerId">Help data handler identifier.</param>
        /// <param name="helpObjectAdapterType">Help object adapter type identifier.</param>
        /// <param name="helpId">Help identifier.</param>
        public HelpObjectAdapterAttribute(string helpObjectAdapterId, string helpDataHandlerId, string helpObjectAdapterType, string helpId)
        {
            // Same as the three-argument form plus the data handler id.
            this.helpObjectAdapterId = helpObjectAdapterId;
            this.helpDataHandlerId = helpDataHandlerId;
            this.helpObjectAdapterType = helpObjectAdapterType;
            this.helpId = helpId;
        }

        /// <summary>
        /// Gets the help object adapter identifier.
        /// </summary>
        public string HelpObjectAdapterId
        {
            get
            {
                return helpObjectAdapterId;
            }
        }

        /// <summary>
        /// Gets the help data handler identifier.
        /// </summary>
        public string HelpDataHandlerId
        {
            get
            {
                return helpDataHandlerId;
            }
        }
        /// <summary>
        /// Gets the help object adapter type identifier.
        /// </summary>
        public string HelpObjectAdapterType
        {
            get
            {
                return helpObjectAdapterType;
            }
        }

        /// <summary>
        /// Gets the help identifier.
        /// </summary>
        public string HelpId
        {
            get
            {
                return helpId;
            }
        }
    }
}
