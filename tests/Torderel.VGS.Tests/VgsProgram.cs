using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Data;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Torderel.VGS.DataContracts.Data;

namespace Torderel.VGS.Tests
{
    /// <summary>
    /// The VGS business core as the program joins it: a root WorkItem whose services hold the
    /// framework's connection manager (the VGS database of app.config), and the BusinessController
    /// on it.
    /// </summary>
    internal sealed class VgsProgram
    {
        public VgsProgram()
        {
            VgsDatabase.EnsureCreated();
            var builder = new Builder();
            builder.Policies.SetDefault<ISingletonPolicy>(new SingletonPolicy(true));
            this.Root = new WorkItem();
            this.Root.InitializeRootWorkItem(builder);
            this.Root.Services.AddNew<ConnectionManager, IConnectionManager>();
            this.BusinessController = new BusinessController(this.Root);
        }

        /// <summary>On the root WorkItem of the shell's plug-ins (<see cref="ShellPlugIns"/>).</summary>
        public VgsProgram(WorkItem root)
        {
            VgsDatabase.EnsureCreated();
            this.Root = root;
            this.BusinessController = new BusinessController(root);
        }

        public WorkItem Root { get; }

        public BusinessController BusinessController { get; }

        /// <summary>
        /// A process with a header and the points 1, 1.1 and 2, each with its texts; the point 1.1
        /// carries a qualification and a calling function.
        /// </summary>
        public static Process SampleProcess(string uniqueId, string name)
        {
            var process = new Process
            {
                ProcessID = -1,
                UniqueID = uniqueId,
                Version = 1,
                ProcessName = name,
                AnlageDatum = new DateTime(2020, 1, 2),
                AenderungDatum = new DateTime(2020, 1, 3)
            };
            process.ActivitiesBase.Add(new ActivityBase { ActivityID = -1, ActivityUniqueID = uniqueId + "-h", ActivityType = 0, ActivityName = "Prozessinformationen", ActivityDetail = "Kopf" });
            process.ActivitiesBase.Add(Point(-2, uniqueId + "-1", 0, "Belege anfordern", "Alle Belege des Jahres anfordern"));
            var child = Point(-3, uniqueId + "-11", 1, "Kontoauszuege pruefen", "Auszuege auf Vollstaendigkeit pruefen");
            child.Qualification = new Qualification { QualificationShortName = "BH", QualificationName = "Buchhaltung", QualificationAktivKZ = 1 };
            var function = new CallingFunction { FunctionKey = "VGS00004", Bezeichnung = "Infoseite", Position = 1 };
            function.AddFunctionParameter(Core.VGSParameterKeys.LINK, "www.example.org/info");
            child.CallingFunctions.Add(function);
            process.ActivitiesBase.Add(child);
            process.ActivitiesBase.Add(Point(-4, uniqueId + "-2", 0, "Abschluss erstellen", "Jahresabschluss erstellen"));
            process.RecalcActivities();
            return process;
        }

        private static ActivityBase Point(int id, string uniqueId, short level, string name, string detail)
        {
            return new ActivityBase { ActivityID = id, ActivityUniqueID = uniqueId, ActivityType = 1, ActivityEbene = level, ActivityName = name, ActivityDetail = detail, ActivityCheckKZ = 1 };
        }
    }

    /// <summary>
    /// The plug-ins of the factoring shell (Torderel.Factoring.Launcher) that the checklists join, as this assembly's .config names them:
    /// the framework's services, message manager and connection manager, the configuration database, the desktop
    /// host's services and the VGS business plug-in.
    /// </summary>
    internal sealed class ShellPlugIns : ApplicationBase<WorkItem>
    {
        public ShellPlugIns()
        {
            ConfigurationProfile = new AppConfigProfile();
        }

        public void Boot() => Init();

        public void Shutdown() => Terminate();
    }
}
