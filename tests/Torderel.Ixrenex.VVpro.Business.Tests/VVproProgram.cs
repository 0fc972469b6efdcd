using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torderel.Framework.Messages;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.ExternalComponents;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.Business.Tests
{
    /// <summary>
    /// The VVpro program's services as its plug-in package joins them: a root WorkItem whose
    /// services are the [Service] classes of the package's assemblies (framework, VVpro managers,
    /// VVpro data layer, document archive), registered the way the plug-in manager's service
    /// strategy does (first registration of a service wins, AddNew / AddOnDemand). Registered
    /// before them: the message service as a recorder (the program's shows message boxes) and the
    /// data path manager of another part of the suite (a double answering the schema check). The
    /// client context is set by the program manager from start parameters; the screens' requests
    /// go through a screen work item holding the business logic.
    /// </summary>
    internal sealed class VVproProgram : IDisposable
    {
        public VVproProgram()
        {
            VVproDatabase.EnsureCreated();

            // The application's builder: with the event broker, so that [StateChanged] and
            // [EventSubscription] handlers of the items are connected.
            var builder = new Builder();
            builder.Strategies.AddNew<Torderel.Framework.EventModel.EventBrokerStrategy>(BuilderStage.Initialization);
            builder.Policies.SetDefault<ISingletonPolicy>(new SingletonPolicy(true));
            this.Root = new WorkItem();
            this.Root.InitializeRootWorkItem(builder);

            this.Root.Services.Add<IMessageService>(this.Messages);
            this.Root.Services.Add<IDataPathManager>(InterfaceDouble<IDataPathManager>.Create(new Dictionary<string, Func<object[], object>>
            {
                { "EnsureDatabaseHasCorrectVersion", args => true }
            }));

            foreach (var assembly in new[] { typeof(Torderel.Framework.Data.ConnectionManager).Assembly, typeof(TorderelManager).Assembly, typeof(DataManager).Assembly, typeof(Torderel.Ixrenex.DDMA.Archive.DDMAArchiveManager).Assembly })
            {
                foreach (var type in assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract))
                {
                    foreach (ServiceAttribute service in type.GetCustomAttributes(typeof(ServiceAttribute), false))
                    {
                        var registerAs = service.RegisterAs ?? type;
                        if (this.Root.Services.Contains(registerAs))
                        {
                            continue;
                        }

                        if (service.AddOnDemand)
                        {
                            this.Root.Services.AddOnDemand(type, service.RegisterAs);
                        }
                        else
                        {
                            this.Root.Services.AddNew(type, registerAs);
                        }
                    }
                }
            }

            this.Screen = this.Root.WorkItems.AddNew<UIWorkItem>();
            this.Logic = this.Screen.Items.AddNew<VVproBusinessLogic>();
        }

        public WorkItem Root { get; private set; }

        public UIWorkItem Screen { get; private set; }

        public VVproBusinessLogic Logic { get; private set; }

        public RecordingMessages Messages { get; } = new RecordingMessages();

        public IDataManager Data => this.Root.Services.Get<IDataManager>(true);

        public ITorderelManager Torderel => this.Root.Services.Get<ITorderelManager>(true);

        public T Get<T>() => this.Root.Services.Get<T>(true);

        /// <summary>Starts the program for a new client, as the launcher does with its start parameters.</summary>
        public int StartForNewClient(int mandant = 1001, int berater = 4711)
        {
            bool set = this.Torderel.SetProgrammContext(new StartParameter
            {
                MandantGuid = Guid.NewGuid().ToString(),
                Year = "2019",
                MandantenNummer = mandant.ToString(),
                BeraterNummer = berater.ToString()
            });
            if (!set)
            {
                throw new InvalidOperationException("The program context was not set.");
            }

            return this.Torderel.CurrentContext.InternalMandantId;
        }

        public void Dispose()
        {
            this.Root.Dispose();
        }
    }

    /// <summary>The message service of the tests: records the messages, answers modal ones with <see cref="Answer"/>.</summary>
    internal sealed class RecordingMessages : IMessageService
    {
        public List<string> ToolWindow { get; } = new List<string>();

        public List<string> Modal { get; } = new List<string>();

        public MessageResult Answer { get; set; } = MessageResult.Ok;

        public void SetupMessageSource_JeNutzungsart(bool unternehmensmeldungenBenoetigt, string pathToMessageXml) { }

        public void SetupMessageSource_Allgemein(string pathToMessageXml) { }

        public void ClearToolWindow() => this.ToolWindow.Clear();

        public void ShowInToolwindow(string messageId) => this.ToolWindow.Add(messageId);

        public void ShowInToolwindow(IMessageObject mo) => this.ToolWindow.Add(mo?.Text);

        public void ShowInToolwindow(IMessageObject mo, params object[] parameters) => this.ToolWindow.Add(mo?.Text);

        public void ShowGlobalMessageInToolwindow(IMessageObject mo, params object[] parameters) => this.ToolWindow.Add(mo?.Text);

        public void ShowInModaList(IMessageObject mo) => this.Modal.Add(mo?.Text);

        public void UpdateToolWindowCaption() { }

        public MessageResult ShowModal(bool irwPlugInModeEnabled, string messageId) => this.Record(messageId);

        public MessageResult ShowModal(bool irwPlugInModeEnabled, IMessageObject mo) => this.Record(mo?.Text);

        public MessageResult ShowModal(bool irwPlugInModeEnabled, string messageId, params object[] parameters) => this.Record(messageId);

        public MessageResult ShowModalWithoutMainWindow(bool irwPlugInModeEnabled, string messageId, params object[] parameters) => this.Record(messageId);

        public string GetMessageCategory(string messageId) => messageId?.Substring(0, 3);

        public void RemoveGlobalMessagesInToolWindow() => this.ToolWindow.Clear();

        private MessageResult Record(string id)
        {
            this.Modal.Add(id);
            return this.Answer;
        }
    }
}
