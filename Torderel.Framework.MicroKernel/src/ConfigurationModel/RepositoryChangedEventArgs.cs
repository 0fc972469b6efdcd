using System;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// Arguments for the <see cref="IConfigurationRepository.RepositoryChanged"/> event.
    /// </summary>
    public sealed class RepositoryChangedEventArgs
        : EventArgs
    {
        /// <summary>
        /// The state is mutable, so a handler can change the arguments other handlers see.
        /// </summary>
        private RepositoryChangeReason reason;
        private Type changedData;
        /// <summary>
        /// Null when the change is not tied to a particular configuration context.
        /// </summary>
        private IConfigurationContext confContext;
        private string changedSection;
        private string changedSectionHandler;
        private string changedStorageProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="RepositoryChangedEventArgs"/> class.
        /// </summary>
        /// <param name="reason">The reason why the configuration changed.</param>
        public RepositoryChangedEventArgs(RepositoryChangeReason reason)
        {
            // The other properties stay null until the sender sets the ones that apply.
            this.reason = reason;
        }

        /// <summary>
        /// Gets or sets the reason why the configuration has changed.
        /// </summary>
        /// <value>The reason why the configuration has changed.</value>
        public RepositoryChangeReason Reason
        {
            get { return reason; }
            set { reason = value; }
        }

        /// <summary>
        /// Gets or sets the type of data that has changed.
        /// </summary>
        /// <value>The type of data that has changed.</value>
        public Type ChangedData
        {
            get { return changedData; }
            set { changedData = value; }
        }

        /// <summary>
        /// Gets or sets the name of the section whose content has changed.
        /// </summary>
        /// <value>The name of the section whose content has changed.</value>
        public string ChangedSection
        {
            get { return changedSection; }
            set { changedSection = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="IConfigurationContext"/> the change has action in.
        /// </summary>
        /// <value>
        /// The <see cref="IConfigurationContext"/> the change has action in; otherwise <c>null</c>.
        /// </value>
        public IConfigurationContext ConfigurationContext
        {
            get { return confContext; }
            set { confContext = value; }
        }

        /// <summary>
        /// Gets or sets the name of the <see cref="ISectionHandler"/> the notification is about.
        /// </summary>
        /// <value>The name of the <see cref="ISectionHandler"/> the notification is about.</value>
        public string ChangedSectionHandler
        {
            get { return changedSectionHandler; }
            set { changedSectionHandler = value; }
        }

        /// <summary>
        /// Gets or sets the name of the <see cref="IStorageProvider"/> the notification is about.
        /// </summary>
        /// <value>The name of the <see cref="IStorageProvider"/> the notification is about.</value>
        public string ChangedStorageProvider
        {
            get { return changedStorageProvider; }
            set { changedStorageProvider = value; }
        }
    }
}
