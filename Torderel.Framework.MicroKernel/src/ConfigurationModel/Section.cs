using System;
using System.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// Holds all section information related to the configuration manager.
    /// </summary>
    [DebuggerDisplay("Section: {SectionSetupKey}")]
    internal sealed class Section
    {   
        public IConfigurationContext Context 
        { 
            get; 
            set;
        }

        public string SectionSetupKey 
        { 
            get; 
            set; 
        }

        public Type ReflectedSectionType 
        { 
            get; 
            set;
        }

        public Type SectionType 
        { 
            get; 
            set; 
        }

        public ISectionHandler SectionHandler 
        { 
            get; 
            set; 
        }

        public string SectionHandlerSetupKey
        {
            get; 
            set; 
        }

        public IStorageProvider StorageProvider 
        { 
            get; 
            set; 
        }
        
        public string StorageProviderSetupKey 
        { 
            get; 
            set; 
        }
        
        public Type ManagerProtocolType 
        { 
            get; 
            set; 
        }

        /// <summary>
        ///     Indicates if this container is consistent, i.e. holds valid data.
        /// </summary>
        public bool IsConsistent 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Only stored here. The time it holds is whatever the code that creates the section
        /// assigns.
        /// </summary>
        public DateTime CreationTime 
        { 
            get;
            set;
        }
    }
}
