using System;
using System.Collections.Generic;
using Torderel.Framework.Data;
using Torderel.Framework.Data.DataObjects;
using Torderel.Framework.Dataelements;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using Torderel.Ixrenex.VVpro.ArchivRepair;
using Torderel.Ixrenex.VVpro.ArchivRepair.Interface;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.ExternalComponents;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.Data.Tests
{
    /// <summary>
    /// The VVpro data layer as the program joins it: a root WorkItem whose services are the
    /// framework's connection manager, data objects context manager and data adapter, and the
    /// VVpro services built by the ObjectBuilder from their [Service] classes with their
    /// [ServiceDependency] constructors (DataManager, DataManagerTarget, ArchivRepair,
    /// EuvvPackageBlobDatanbankLayer). The managers of the business layer that these take
    /// (Torderel manager, licence/component manager, data path manager) are test doubles
    /// answering only what the data layer asks: the current client context, the data path, the
    /// component id and the schema version check.
    /// </summary>
    internal sealed class VVproProgram : IDisposable
    {
        public VVproProgram()
        {
            VVproDatabase.EnsureCreated();
            this.ActiveDataPath = "/tmp/vvpro-test-data";

            var builder = new Builder();
            builder.Policies.SetDefault<ISingletonPolicy>(new SingletonPolicy(true));
            this.Root = new WorkItem();
            this.Root.InitializeRootWorkItem(builder);

            this.Root.Services.AddNew<ConnectionManager, IConnectionManager>();
            this.Root.Services.AddNew<DataObjectsContextManager, IDataObjectsContextManager>();
            this.Root.Services.AddNew<DataObjectDataAdapter, IDataObjectDataAdapter>();

            this.Root.Services.Add<ITorderelManager>(InterfaceDouble<ITorderelManager>.Create(new Dictionary<string, Func<object[], object>>
            {
                { "CurrentContext", args => this.CurrentContext },
                { "ActiveDataPath", args => this.ActiveDataPath }
            }));
            this.Root.Services.Add<IDataelementManager>(InterfaceDouble<IDataelementManager>.Create(new Dictionary<string, Func<object[], object>>()));
            this.Root.Services.Add<IEuvvLfUManager>(InterfaceDouble<IEuvvLfUManager>.Create(new Dictionary<string, Func<object[], object>>
            {
                { "HoleGueltigeProgrammKomponentenId", args => "WV001500" }
            }));
            this.Root.Services.Add<IDataPathManager>(InterfaceDouble<IDataPathManager>.Create(new Dictionary<string, Func<object[], object>>
            {
                { "EnsureDatabaseHasCorrectVersion", args => { this.VersionChecks.Add((string)args[3]); return true; } }
            }));

            this.DataManager = this.Root.Services.AddNew<DataManager, IDataManager>();
            this.Root.Services.AddNew<DataManagerTarget, IDataManagerArchivTarget>();
            this.Root.Services.AddNew<EuvvPackageBlobDatanbankLayer, IEuvvPackageBlobDatanbankLayer>();
            this.Root.Services.AddNew<ArchivRepair.ArchivRepair, IArchivRepair>();
        }

        public WorkItem Root { get; private set; }

        public IDataManager DataManager { get; private set; }

        public Context CurrentContext { get; set; }

        public string ActiveDataPath { get; set; }

        /// <summary>The connection keys the data path manager was asked to check.</summary>
        public List<string> VersionChecks { get; } = new List<string>();

        /// <summary>Creates a client in the main database and makes it the current context.</summary>
        public IMandant NewCurrentClient(int number)
        {
            IMandant mandant = this.DataManager.GetNewMandant();
            mandant.SddMandantGuId = Guid.NewGuid().ToString();
            mandant.Veranlagungsjahr = "2019";
            mandant.Mandantennummer = number;
            mandant.Beraternummer = 4711;
            this.DataManager.WriteMandant(mandant);
            this.CurrentContext = new Context { InternalMandantId = mandant.IdMandant, SddMandantGuid = mandant.SddMandantGuId, Jahr = "2019" };
            return mandant;
        }

        public void Dispose()
        {
            this.Root.Dispose();
        }
    }
}
