/*
 * Catalog of framework trace groups: an abstract base fixed to the fx OP domain that numbers each
 * framework area traced in real time. Derived classes read the domain constant and the protected
 * Application enum when building OPCodes.
 */
using System.Diagnostics.CodeAnalysis;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    [SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed", Justification = "Derived classes are responsible for the FX into the RTT Client.")]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public abstract class FrameworkTraceGroups : IOPCodeDefinition
    {
        /// <summary>
        /// Being const, fx is compiled into each derived class that reads it, so changing it
        /// requires rebuilding those classes.
        /// </summary>
        protected const OPDomain DOMAIN = OPDomain.fx;

        /// <summary>
        /// Same value as DOMAIN; either name yields fx.
        /// </summary>
        protected const OPDomain _DOMAIN = DOMAIN;

        /// <summary>
        /// The class is abstract and the constructor protected, so only derived classes create
        /// instances.
        /// </summary>
        protected FrameworkTraceGroups()
        {
        }

        /// <summary>
        /// Each value becomes the application part of an OPCode, so the numbers must stay fixed.
        /// Obsolete members keep their numbers, and a number should not be reused.
        /// </summary>
        protected enum Application
        {
            /// <summary>
            /// Zero is also the value an unassigned Application field holds.
            /// </summary>
            None = 0,

            ActionModel = 1,

            AdditionalLocalizationModel = 2,

            /// <summary>
            /// Obsolete members still compile but warn at each use, which keeps value 3 reserved.
            /// </summary>
            [System.Obsolete("Please use 'Microkernel' and its components")]
            ApplicationModel = 3,

            [System.Obsolete("Please use 'Microkernel' and its components")]
            Collections = 4,

            [System.Obsolete("Please use 'Microkernel' and its components")]
            ComponentModel = 5,

            Compression = 6,

            Data = 7,

            Dataelements = 8,

            Diagnostics = 9,

            DirectStart = 10,

            Environment = 11,

            Extenders = 12,

            FilterModel = 13,

            Integration = 14,

            LicenseManager = 15,

            Messages = 16,

            PresentationModel = 17,

            ResourceDataModel = 18,

            Security = 19,

            ServiceBus = 20,

            ServiceTicket = 21,

            SparkLines = 22,

            UndoRedoModel = 23,

            Utility = 24,

            ValidationModel = 25,

            EntityModel = 26,

            RemoteServiceModel = 27,

            Presentation = 28,

            GenericWorkflow = 29,

            ServiceEndpoint = 30,

            AppLauncher = 31,

            Microparts = 32,

            Controls = 33,

            AppUICore = 34,

            Microkernel = 35,
          
            AppData = 36,

            AppFrame = 37,

            AppContext = 38,

            AppRuntime = 39,

            WindowsForms = 40,

            WinFormsMicroparts = 41,

            Tools = 42,

            /// <summary>
            /// Backup is the highest number, so a new group would take 44.
            /// </summary>
            Backup = 43,

            /// <summary>
            /// Aliases share their target's number; AppLauncherApplication is 31, the same OPCode
            /// as AppLauncher, so ToString on 31 may give either name.
            /// </summary>
            AppLauncherApplication = AppLauncher,

            PresentationModelApplication = PresentationModel,

            /// <summary>
            /// Context equals AppContext, 38.
            /// </summary>
            Context = AppContext,
        }
    }
}
