using System;
using Torderel.Framework.Data;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using Torderel.IXRENEX.Business;
using Torderel.IXRENEX.Data;
using Torderel.VGM.Interface;

namespace Torderel.VGM.Data.Tests
{
    /// <summary>
    /// The template manager's services as the program joins them: a root WorkItem whose services
    /// are the framework's connection manager and locking manager and the [Service] classes of
    /// Torderel.VGM.Data, built by the ObjectBuilder with their [ServiceDependency] constructors.
    /// The program directory (catalogues and page pattern) is a fresh template data directory.
    /// </summary>
    internal sealed class VgmProgram : IDisposable
    {
        public VgmProgram()
        {
            VgmDatabase.EnsureCreated();
            this.Data = new TemplateData();

            var builder = new Builder();
            builder.Policies.SetDefault<ISingletonPolicy>(new SingletonPolicy(true));
            this.Root = new WorkItem();
            this.Root.InitializeRootWorkItem(builder);

            this.Root.Services.AddNew<ConnectionManager, IConnectionManager>();
            this.Root.Services.AddNew<LockingManager, ILockingManager<ITorderelSqlConnection>>();
            this.Context = this.Root.Services.AddNew<ApplicationContext, IApplicationContext>();
            this.Context.ProgramDirectory = this.Data.Root;
            this.DataManager = this.Root.Services.AddNew<EGSDataManager, IEGSDataManager>();
            this.Root.Services.AddNew<DocumentConverter, IDocumentConverter>();
            this.Root.Services.AddNew<DatenzugriffProvider, IDatenzugriffProvider>();
            this.MusterManager = this.Root.Services.AddNew<MusterManager, IMusterManager>();
            this.VgmDataManager = this.Root.Services.AddNew<VGMDataManager, IVGMDataManager>();
            this.DocumentCreator = this.Root.Services.AddNew<DocumentCreator, IDocumentCreator>();
        }

        public WorkItem Root { get; private set; }

        public TemplateData Data { get; private set; }

        public IApplicationContext Context { get; private set; }

        public IEGSDataManager DataManager { get; private set; }

        public IMusterManager MusterManager { get; private set; }

        public IVGMDataManager VgmDataManager { get; private set; }

        public IDocumentCreator DocumentCreator { get; private set; }

        public void Dispose()
        {
            this.Data.Dispose();
        }
    }
}
