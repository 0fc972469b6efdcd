namespace Torderel.VGS.Core.Diagnostics.OPCodes
{
    using Framework.Diagnostics.RealTimeTracing;

    //--------------------------------------------------
    // OPCode definition
    // Subdomain level 0: Application (EO.VGS.x)
    //--------------------------------------------------
    public abstract class VgsApp : EODomain
    {
        /// <summary>
        /// All VGS operation codes use application number 23 (Vgs).
        /// </summary>
        protected const EODomain.Application APPLICATION = EODomain.Application.Vgs;

        /// <summary>
        /// Component numbers form subdomain level 1. Each abstract component class below fixes one
        /// of these numbers as its COMPONENT.
        /// </summary>
        protected enum Component
        {
            None = 0,
            ClientPlugIn = 1,
            DapEntryPlugIn = 2,
            Server = 3,
            SideBar = 4,
            ObserverPlugIn = 5,
            BusinessCore = 6,
            MainApplication = 7
        }
    }

    //--------------------------------------------------
    // Gesamte VGS
    // Subdomain level 1: Applikation (EO.VGS.MainApplication.x)
    //--------------------------------------------------
    public abstract class MainApplication : VgsApp
    {
        /// <summary>
        /// Each nested module class reads this inherited COMPONENT. Its Module enum shadows the
        /// sibling Module enums, because it is declared per class.
        /// </summary>
        protected const VgsApp.Component COMPONENT = VgsApp.Component.MainApplication;

        protected enum Module
        {
            None = 0,
            Presentation = 1
        }

        //--------------------------------------------------
        // Torderel.VGS.MainApplication.Presentation
        // Subdomain level 2: Module  (EO.VGS.MainApplication.Presentation.x)
        //--------------------------------------------------
        public sealed class MainApplicationPresentation : MainApplication
        {
            private const MainApplication.Module MODULE = MainApplication.Module.Presentation;

            /// <summary>
            /// The full code is domain, application 23, component 7, module 1, then the given
            /// number. For example, ProcessView = EO.23.7.1.1.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(EODomain.DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code);
            }

            /// <summary>
            /// Codes must stay unique within a module, and existing numbers must not change once
            /// they are in use.
            /// </summary>
            public static readonly OPCode ProcessView    = Create(1);
            public static readonly OPCode TreeRelease    = Create(2);
            public static readonly OPCode LandscapeView  = Create(3);
        }
    }

    //--------------------------------------------------
    // Client Plugin
    // Subdomain level 1: Applikation (EO.VGS.ClientPlugIn.x)
    //--------------------------------------------------
    public abstract class VgsClientPlugInComponent : VgsApp
    {
        protected const VgsApp.Component COMPONENT = VgsApp.Component.ClientPlugIn;

        protected enum Module
        {
            None = 0,
            VgsCallingService = 1,
            ExecutionEnvironmentManager = 2,
            Presentation = 3
        }

        //--------------------------------------------------
        // Torderel.VGS.ClientPlugin.VgsCallingService
        // Subdomain level 2: Module  (EO.VGS.ClientPlugin.VgsCallingService.x)
        //--------------------------------------------------
        public sealed class VgsCallingServiceModule : VgsClientPlugInComponent
        {
            /// <summary>
            /// None has module 1 and code 0 and is the only code in this module.
            /// </summary>
            private const VgsClientPlugInComponent.Module MODULE = VgsClientPlugInComponent.Module.VgsCallingService;

            private static OPCode Create(int code)
            {
                return new OPCode(EODomain.DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code);
            }

            public static readonly OPCode None = Create(0);
        }

        //--------------------------------------------------
        // Torderel.VGS.ClientPlugin.ExecutionEnvironmentManager
        // Subdomain level 2: Module  (EO.VGS.ClientPlugin.ExecutionEnvironmentManager.x)
        //--------------------------------------------------
        public sealed class ExecEnvironmentManagerModule : VgsClientPlugInComponent
        {
            private const VgsClientPlugInComponent.Module MODULE = VgsClientPlugInComponent.Module.ExecutionEnvironmentManager;

            private static OPCode Create(int code)
            {
                return new OPCode(EODomain.DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code);
            }

            public static readonly OPCode None = Create(0);
        }

        //-----------------------------------------
        // Torderel.VGS.ClientPlugin.Presentation
        // Subdomain level 2: Module  (EO.VGS.ClientPlugin.Presentation.x)
        //--------------------------------------------------
        public sealed class Presentation : VgsClientPlugInComponent
        {
            private const VgsClientPlugInComponent.Module MODULE = VgsClientPlugInComponent.Module.Presentation;

            private static OPCode Create(int code)
            {
                return new OPCode(EODomain.DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code);
            }

            /// <summary>
            /// Print is EO.23.1.3.1 and Transmit is EO.23.1.3.2.
            /// </summary>
            public static readonly OPCode Print = Create(1);
            public static readonly OPCode Transmit = Create(2);
        }
    }

    //--------------------------------------------------
    // Server
    // Subdomain level 1: Applikation (EO.VGS.Server.x)
    //--------------------------------------------------
    public abstract class VgsServerComponent : VgsApp
    {
        protected const VgsApp.Component COMPONENT = VgsApp.Component.Server;

        protected enum Module
        {
            None = 0,
            VgsManager = 1,
            DataManager = 2
        }

        //--------------------------------------------------
        // Torderel.VGS.Server.VgsManager (EO xysz)
        // Subdomain level 2: Module  (EO.VGS.Server.VgsManager.x)
        //--------------------------------------------------
        public sealed class VgsManagerModule : VgsServerComponent
        {
            private const VgsServerComponent.Module MODULE = VgsServerComponent.Module.VgsManager;

            private static OPCode Create(int code)
            {
                return new OPCode(EODomain.DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code);
            }

            public static readonly OPCode VgsManager = Create(1);
        }
        
        //--------------------------------------------------
        // Torderel.VGS.Server.DataManager
        // Subdomain level 2: Module  (EO.VGS.Server.DataManager.x)
        //--------------------------------------------------
        public sealed class DataManagerModule : VgsServerComponent
        {
            private const VgsServerComponent.Module MODULE = VgsServerComponent.Module.DataManager;

            private static OPCode Create(int code)
            {
                return new OPCode(EODomain.DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code);
            }

            /// <summary>
            /// Read, Write and Call are EO.23.3.2.1 to EO.23.3.2.3.
            /// </summary>
            public static readonly OPCode Read = Create(1);
            public static readonly OPCode Write = Create(2);
            public static readonly OPCode Call = Create(3);
        }
    }

    //--------------------------------------------------
    // SideBar
    // Subdomain level 1: Applikation (EO.VGS.SideBar.x)
    //--------------------------------------------------
    public abstract class VgsSideBar : VgsApp
    {
        protected const VgsApp.Component COMPONENT = VgsApp.Component.SideBar;

        protected enum Module
        {
            None = 0,
            Observer = 1,
            Presentation = 2,
            Init = 3
        }

        //--------------------------------------------------
        // Torderel.VGS.SideBar.Observer
        // Subdomain level 2: Module  (EO.VGS.SideBar.Observer.x)
        //--------------------------------------------------
        public sealed class SideBarObserver : VgsSideBar
        {
            private const VgsSideBar.Module MODULE = VgsSideBar.Module.Observer;

            private static OPCode Create(int code)
            {
                return new OPCode(EODomain.DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code);
            }

            public static readonly OPCode ObserverWorkItem = Create(1);
        }

        //-----------------------------------------
        // Torderel.VGS.SideBar.Presentation
        // Subdomain level 2: Module  (EO.VGS.SideBar.Presentation.x)
        //--------------------------------------------------
        public sealed class SideBarPresentation : VgsSideBar
        {
            private const VgsSideBar.Module MODULE = VgsSideBar.Module.Presentation;

            private static OPCode Create(int code)
            {
                return new OPCode(EODomain.DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code);
            }

            /// <summary>
            /// SideBar presentation codes are EO.23.4.2.1 to EO.23.4.2.4.
            /// </summary>
            public static readonly OPCode ChecklisteWindow = Create(1);
            public static readonly OPCode Search           = Create(2);
            public static readonly OPCode ProcessLoad      = Create(3);
            public static readonly OPCode InstanceLoad     = Create(4);
        }

        //-----------------------------------------
        // Torderel.VGS.SideBar.Init
        // Subdomain level 2: Module  (EO.VGS.SideBar.Init.x)
        //--------------------------------------------------
        public sealed class SideBarInit : VgsSideBar
        {
            private const VgsSideBar.Module MODULE = VgsSideBar.Module.Init;

            private static OPCode Create(int code)
            {
                return new OPCode(EODomain.DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code);
            }

            public static readonly OPCode Initialization   = Create(1);
        }
    }


    //--------------------------------------------------
    // DAP EntryPlugin
    // Subdomain level 1: Applikation (EO.VGS.DAPEntryPlugIn.x)
    //--------------------------------------------------
    public abstract class VgsDapEntryPlugInComponent : VgsApp
    {
        protected const VgsApp.Component COMPONENT = VgsApp.Component.DapEntryPlugIn;

        protected enum Module
        {
            None = 0,
            WorkflowStart = 1,
            Presentation = 2
        }

        //--------------------------------------------------
        // Torderel.VGS.DapEntryPlugIn.WorkflowStart
        // Subdomain level 2: Module  (EO.VGS.DAPEntryPlugIn.WorkflowStart.x)
        //--------------------------------------------------
        public sealed class VgsWorkflowStartModule : VgsDapEntryPlugInComponent
        {
            private const VgsDapEntryPlugInComponent.Module MODULE = VgsDapEntryPlugInComponent.Module.WorkflowStart;

            private static OPCode Create(int code)
            {
                // Application.Vgs is used directly here instead of APPLICATION. Both resolve to
                // 23, so the codes match those of the other modules.
                return new OPCode(DOMAIN, (int)Application.Vgs, (int)COMPONENT, (int)MODULE, code);
            }

            public static readonly OPCode WorkflowStart = Create(1);
        }

        //--------------------------------------------------
        // Torderel.VGS.DapEntryPlugIn.Presentation
        // Subdomain level 2: Module  (EO.VGS.DapEntryPlugIn.Presentation.x)
        //--------------------------------------------------
        public sealed class Presentation : VgsDapEntryPlugInComponent
        {
            private const VgsDapEntryPlugInComponent.Module MODULE = VgsDapEntryPlugInComponent.Module.Presentation;

            private static OPCode Create(int code)
            {
                return new OPCode(DOMAIN, (int)Application.Vgs, (int)COMPONENT, (int)MODULE, code);
            }

            /// <summary>
            /// Codes are EO.23.2.2.1 to EO.23.2.2.5, in the order listed.
            /// </summary>
            public static readonly OPCode ChecklistCreation            = Create(1);
            public static readonly OPCode ChecklistView                = Create(2);
            public static readonly OPCode ChecklistDuplication         = Create(3);
            public static readonly OPCode ChecklistAdaption            = Create(4);
            public static readonly OPCode ChecklistProgressCalculation = Create(5);
        }
    }

    //--------------------------------------------------
    // VGS Observer Komponente
    // Subdomain level 1: Applikation (EO.VGS.Observer.PlugIn.x)
    //--------------------------------------------------
    public abstract class VgsObserverComponent : VgsApp
    {
        protected const VgsApp.Component COMPONENT = VgsApp.Component.ObserverPlugIn;

        protected enum Module
        {
            None = 0,
            Observer = 1
        }

        //--------------------------------------------------
        // Torderel.VGS.Server.VgsWorkItem
        // Subdomain level 2: Module  (EO.VGS.Observer.PlugIn.VgsWorkItem.x)
        //--------------------------------------------------
        public sealed class VgsObserverWorkItem : VgsObserverComponent
        {
            /// <summary>
            /// The module is 1 under component 5, so ObserverWorkItem is EO.23.5.1.1. It is
            /// distinct from the SideBar code of the same name, which is EO.23.4.1.1.
            /// </summary>
            private const VgsObserverComponent.Module MODULE = VgsObserverComponent.Module.Observer;

            private static OPCode Create(int code)
            {
                return new OPCode(EODomain.DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code);
            }

            public static readonly OPCode ObserverWorkItem = Create(1);
        }
    }

    //----------------------------------------------------------
    // Business Core
    // Subdomain level 1: Applikation (EO.VGS.BusinessCore.x)
    //----------------------------------------------------------
    public abstract class BusinessCoreComponent : VgsApp
    {
        protected const VgsApp.Component COMPONENT = VgsApp.Component.BusinessCore;

        protected enum Module
        {
            None = 0,
            BusinessCore = 1
        }

        //-------------------------------------------------------------
        // VGS Business Core
        // Subdomain level 2: Module  (EO.BusinessCore.BusinessCore.x)
        //-------------------------------------------------------------
        public sealed class BusinessCoreModule : BusinessCoreComponent
        {
            private const BusinessCoreComponent.Module MODULE = BusinessCoreComponent.Module.BusinessCore;

            private static OPCode Create(int code)
            {
                return new OPCode(EODomain.DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code);
            }

            /// <summary>
            /// BusinessCore codes are EO.23.6.1.1 to EO.23.6.1.7. New codes should continue from 8.
            /// </summary>
            public static readonly OPCode BusinessController    = Create(1);
            public static readonly OPCode DirectStarter         = Create(2);
            public static readonly OPCode Import                = Create(3);
            public static readonly OPCode Export                = Create(4);
            public static readonly OPCode ReleaseProcess        = Create(5);
            public static readonly OPCode FunctionStarter       = Create(6);
            public static readonly OPCode DocumentCreation      = Create(7);
        }
    }
}
