using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.Messages;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.WorkItemModel;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Xunit;

namespace Torderel.VGS.Tests
{
    /// <summary>
    /// The checklists' messages (Torderel.VGS.Services.Interface's IVgsMessageManager) go through the framework's message manager, with the
    /// plug-ins the factoring shell (Torderel.Factoring.Launcher) loads and its message file (this assembly's .config); a recording listener stands
    /// for the message box.
    /// </summary>
    public class MessageTests
    {
        [Fact]
        public void ImportWithoutUiContextShowsItsOutcomeThroughTheFrameworksMessageManager()
        {
            var application = new ShellPlugIns();
            application.Boot();
            try
            {
                var shown = new RecordingListener();
                var messageManager = application.RootWorkItem.Services.Get<IMessageManager>(true);
                messageManager.AddMessageListener(shown.Key, shown);
                messageManager.AddAllCategoriesMessageListener(shown.Key);
                var businessController = new BusinessController(application.RootWorkItem);
                var exceptions = new ExceptionHandlerTests.RecordingExceptionInfoService();

                // A thread of its own has no synchronisation context (no UI dispatcher).
                string file = Path.Combine(Path.GetTempPath(), "vgs-" + Guid.NewGuid().ToString("N") + ".cxm");
                bool imported = Task.Factory.StartNew(() =>
                {
                    ExceptionInfo.ExceptionInfoService = exceptions;
                    return new ProcessImporter(file, businessController, false)
                        .ImportItems(new List<ImporterItem>(), new Dictionary<DialogParameterKeys, string>(), false);
                }, TaskCreationOptions.LongRunning).Result;

                // The checklists' navigation plug-in, which the import loads, is not among the sources: the import fails.
                Assert.IsType<PlugInException>(Assert.Single(exceptions.Shown).Item2);
                Assert.False(imported);
                IMessageObject message = Assert.Single(shown.Messages);
                Assert.Equal("PCV00033", message.MessageId);
                Assert.Equal("Prozesse importieren", message.Title);
                Assert.Equal(KnownMessageSeverities.Warning, message.Severity);
                Assert.Equal(new[] { MessageAnswers.Ok }, message.Answers);

                // A message shown by its id only takes its text from the checklists' message file.
                shown.Messages.Clear();
                businessController.StartFunction(new CallingFunction { FunctionKey = "VGS00008" }, null);
                IMessageObject byId = Assert.Single(shown.Messages);
                Assert.Equal("PCV00036", byId.MessageId);
                Assert.Equal("Die Verknüpfung nennt keinen Prozess und kann nicht geöffnet werden.", byId.Text);

                // The answer comes back by its name, as the checklist's closing question compares it.
                Assert.Equal(new object[] { MessageAnswers.Yes }, businessController.VgsMessageManager.Show("PCV00004", "?", "Checkliste schließen", "YesNo", "Question", null));
            }
            finally
            {
                application.Shutdown();
            }
        }

        private sealed class RecordingListener : IMessageListener
        {
            public string Key => "recording";

            public List<IMessageObject> Messages { get; } = new List<IMessageObject>();

            public IList<DisplayItem> AdditionalDisplayItems => new List<DisplayItem>();

            public bool SupportsAsyncCalling => false;

            public event EventHandler<DataEventArgs<IMessageObject>> GoToLink { add { } remove { } }

            public event EventHandler<LinkExecuteRequestEventArgs> LinkExecuteRequest { add { } remove { } }

            public event EventHandler<DataEventArgs<IMessageObject>> HelpRequested { add { } remove { } }

            public object Show(IMessageObject message, params object[] parameters) => Show(null, message, parameters);

            public object Show(UIWorkItem workItem, IMessageObject message, params object[] parameters)
            {
                // Answers with the first button.
                Messages.Add(message);
                return Enum.Parse(typeof(MessageResult), message.Answers.First());
            }
        }
    }
}
