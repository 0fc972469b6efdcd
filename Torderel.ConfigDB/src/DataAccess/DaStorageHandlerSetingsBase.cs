using System;
using Torderel.ConfigDB.InternalSettings;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// Die public Strukturen in <see cref="InternalSettingsTyped" /> sind immer die erlaubten.
    /// </summary>
    internal abstract class DaStorageHandlerSetingsBase
    {
        protected DaStorageHandleEnum storageHandle;
        protected DaStorageHandleViewsEnum storageHandleViews;

        /// <summary>
        /// Enum.GetName returns null for a value that is not defined, so that value shows as empty
        /// in the info text.
        /// </summary>
        public string DataStorageHandlerInfo()
        {
            // Text for diagnostics, with the handler name followed by the view name.
            string s = "StorageHandler = " + Enum.GetName(typeof(DaStorageHandleEnum), storageHandle) + "; StorageHandlerView = " + Enum.GetName(typeof(DaStorageHandleViewsEnum), storageHandleViews);
            return s;
        }

        /// <summary>
        /// Write-only property; assigning true selects the view, and false throws.
        /// </summary>
        public bool UseViewNone
        {
            set
            {
                if (value)
                    storageHandleViews = DaStorageHandleViewsEnum.ViewNone;
                else
                    throw new ArgumentOutOfRangeException("False ist kein erlaubter Wert für UseViewNone");
            }
        }

        public bool UseViewLocal
        {
            set
            {
                if (value)
                    storageHandleViews = DaStorageHandleViewsEnum.ViewsLocal;
                else
                    throw new ArgumentOutOfRangeException("False ist kein erlaubter Wert für UseViewLocal");
            }
        }

        public bool UseViewUser
        {
            set
            {
                if (value)
                    storageHandleViews = DaStorageHandleViewsEnum.ViewsUser;
                else
                    throw new ArgumentOutOfRangeException("False ist kein erlaubter Wert für UseViewUser");
            }
        }

        public bool UseViewServer
        {
            set
            {
                if (value)
                    storageHandleViews = DaStorageHandleViewsEnum.ViewsServer;
                else
                    throw new ArgumentOutOfRangeException("False ist kein erlaubter Wert für UseViewServer");
            }
        }

        /// <summary>
        /// helper for all datatypes
        /// </summary>
        protected InternalSettingsTyped typedExternalSettings = InternalSettingsTyped.GetTypedInternalSettings();
        protected DaStorageHandlerSetingsBase()
        { }
    }


    internal abstract class DaStorageHandlerCdbBase : DaStorageHandlerSetingsBase
    {
        /// <summary>
        /// Unlike the other flags, this getter is written as an if/else; it returns the same
        /// comparison result.
        /// </summary>
        public bool UseNativeNetApi
        {
            get
            {
                if (storageHandle == DaStorageHandleEnum.UseNativeDotnetRegApi)
                    return true;
                else return false;
            }
            set
            {
                if (value)
                    storageHandle = DaStorageHandleEnum.UseNativeDotnetRegApi;
                else
                    throw new ArgumentOutOfRangeException("False ist kein erlaubter Wert für UseNativeNetApi");
            }
        }
        public bool UseInterop
        {
            get
            {
                return storageHandle == DaStorageHandleEnum.UseInterop;
            }
            set
            {
                if (value)
                    storageHandle = DaStorageHandleEnum.UseInterop;
                else
                    throw new ArgumentOutOfRangeException("False ist kein erlaubter Wert für UseInterop");
            }
        }
        public bool UseStream
        {
            get
            {
                return storageHandle == DaStorageHandleEnum.UseStream;
            }
            set
            {
                if (value)
                    storageHandle = DaStorageHandleEnum.UseStream;
                else
                    throw new ArgumentOutOfRangeException("False ist kein erlaubter Wert für UseStream");
            }
        }
        public bool UseInteropFake
        {
            get
            {
                return storageHandle == DaStorageHandleEnum.UseInteropFake;
            }
            set
            {
                if (value)
                    storageHandle = DaStorageHandleEnum.UseInteropFake;
                else
                    throw new ArgumentOutOfRangeException("False ist kein erlaubter Wert für UseInteropFake");
            }
        }

        protected DaStorageHandlerCdbBase() : base()
        {

        }
    }


    internal class CdbMachineDaStorageHandler : DaStorageHandlerCdbBase
    {
        /// <summary>
        /// The handler and view start from internal settings; the Use* setters can override them
        /// afterwards.
        /// </summary>
        public CdbMachineDaStorageHandler() : base()
        {
            storageHandle = typedExternalSettings.CdbLocalStorageHandler;
            storageHandleViews = typedExternalSettings.CdbLocalStorageHandlerView;
        }
    }

    internal class CdbUserDaStorageHandler : DaStorageHandlerCdbBase
    {
        public CdbUserDaStorageHandler()
        {
            storageHandle = typedExternalSettings.CdbUserStorageHandler;
            storageHandleViews = typedExternalSettings.CdbUserStorageHandlerView;
        }
    }

    /// <summary>
    /// Derives from the settings base, not the CDB base, so a server handler offers only the stream
    /// and interop options.
    /// </summary>
    internal class CdbServerDaStorageHandler : DaStorageHandlerSetingsBase
    {
        /// <summary>
        /// in coverage test für CDB_SERVER in DatabaseDescriptor
        /// </summary>
        public CdbServerDaStorageHandler() : base()
        {
            storageHandle = typedExternalSettings.CdbServerStorageHandler;
            storageHandleViews = typedExternalSettings.CdbServerStorageHandlerView;
        }

        public bool UseStream
        {
            get
            {
                return storageHandle == DaStorageHandleEnum.UseStream;
            }
            set
            {
                if (value)
                {
                    storageHandle = DaStorageHandleEnum.UseStream;
                }
                else
                {
                    // The message here is just "false", unlike the other setters.
                    throw new ArgumentOutOfRangeException("false");
                }
            }
        }

        public bool UseInterop
        {
            get
            {
                return storageHandle == DaStorageHandleEnum.UseInterop;
            }
            set
            {
                if (value)
                    storageHandle = DaStorageHandleEnum.UseInterop;
                else
                    throw new ArgumentOutOfRangeException("False ist kein erlaubter Wert für UseInterop");
            }
        }

    }  // class CdbServerDaStorageHandler
    

    /// <summary>
    /// DEPRECATED
    /// </summary>
    internal class RegistryBase : DaStorageHandlerSetingsBase
    {
        public bool UseNativeNetApi
        {
            get
            {
                return storageHandle == DaStorageHandleEnum.UseNativeDotnetRegApi;
            }
            set
            {
                if (value)
                    storageHandle = DaStorageHandleEnum.UseNativeDotnetRegApi;
                else
                    throw new ArgumentOutOfRangeException("False ist kein erlaubter Wert für UseNativeNetApi");
            }
        }
        public bool UseInterop
        {
            get
            {
                return storageHandle == DaStorageHandleEnum.UseInterop;
            }
            set
            {
                if (value)
                    storageHandle = DaStorageHandleEnum.UseInterop;
                else
                    throw new ArgumentOutOfRangeException("False ist kein erlaubter Wert für UseInterop");
            }
        }
    }

    internal class RegistryMachineDaStorageHandler : RegistryBase
    {
        public RegistryMachineDaStorageHandler() : base()
        {
            storageHandle = typedExternalSettings.RegistryLocalStorageHandler;
            storageHandleViews = typedExternalSettings.RegistryLocalStorageHandlerView;
        }
    }

    internal class RegistryUserDaStorageHandler : RegistryBase
    {
        public RegistryUserDaStorageHandler()
        {
            storageHandle = typedExternalSettings.RegistryUserStorageHandler;
            storageHandleViews = typedExternalSettings.RegistryUserStorageHandlerView;
        }
    }

}
