using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Torderel.Framework.Messages;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.VGS.Core;
using Torderel.VGS.Services.Interface;

namespace Torderel.VGS.BusinessCore.Wpf
{
    /// <summary>
    /// Implements the message manager of the checklists: the messages are shown through the framework's message
    /// manager (its providers give the texts of known ids, its listeners show them), the answers are returned by
    /// their names (<see cref="MessageAnswers"/>, e.g. "Yes").
    /// </summary>
    [Service(typeof(IVgsMessageManager))]
    public class VgsMessageManager : IVgsMessageManager
    {
        /// <summary>The answer names by <see cref="MessageResult"/> value (None has none).</summary>
        private static readonly string[] AnswerNames =
        {
            null, MessageAnswers.Ok, MessageAnswers.Cancel, MessageAnswers.Abort, MessageAnswers.Retry, MessageAnswers.Ignore,
            MessageAnswers.Yes, MessageAnswers.No, MessageAnswers.YesAll, MessageAnswers.NoAll
        };

        private readonly WorkItem workItem;

        public VgsMessageManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        private IMessageManager MessageManager => this.workItem.RootWorkItem.Services.Get<IMessageManager>(true);

        /// <inheritdoc />
        public ReadOnlyCollection<object> Show(IMessageObject messageObject)
        {
            return Answers(this.MessageManager.Show(messageObject));
        }

        /// <inheritdoc />
        public ReadOnlyCollection<object> Show(string messageId, params object[] parameters)
        {
            return Answers(this.MessageManager.Show(messageId, parameters));
        }

        /// <inheritdoc />
        public void ShowInformation(string messageId, params object[] parameters)
        {
            this.MessageManager.Show(messageId, parameters);
        }

        /// <summary>
        /// Shows the given text under the message id: buttons and image by their names (OK, YesNo…; Information,
        /// Warning, Question, Error).
        /// </summary>
        public ReadOnlyCollection<object> Show(string messageId, string messageText, string caption, string messageBoxButton, string messageBoxImage, object mainWindow, params object[] parameters)
        {
            IMessageObject message = this.MessageManager.CreateMessageObject(messageId);
            message.Identification = messageId;
            message.Title = caption;
            message.Text = messageText;
            message.SetAnswers((MessageAnswerSet)Enum.Parse(typeof(MessageAnswerSet), messageBoxButton, true));
            message.SetSeverity((MessageSeverity)Enum.Parse(typeof(MessageSeverity), messageBoxImage, true));
            if (parameters != null && parameters.Length > 0)
            {
                message.SetTextParams(parameters);
            }

            return this.Show(message);
        }

        /// <summary>
        /// As the overload without <paramref name="useWpf"/>: the framework's message manager shows the message.
        /// </summary>
        public ReadOnlyCollection<object> Show(string messageId, string messageText, string caption, string messageBoxButton, string messageBoxImage, bool useWpf, object mainWindow, params object[] parameters)
        {
            return this.Show(messageId, messageText, caption, messageBoxButton, messageBoxImage, mainWindow, parameters);
        }

        /// <summary>
        /// The dialog views (<see cref="ViewKeys"/>) are not among the sources.
        /// </summary>
        public IDictionary<DialogParameterKeys, string> ShowDialog(string smartPartKey, IDictionary<DialogParameterKeys, string> dialogParameters)
        {
            throw new NotSupportedException("The dialog view " + smartPartKey + " is not built.");
        }

        private static ReadOnlyCollection<object> Answers(IEnumerable<object> results)
        {
            return results.Select(r => r is MessageResult result ? AnswerNames[(int)result] : r).ToList().AsReadOnly();
        }
    }
}
