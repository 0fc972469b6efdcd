/*
 * Drives a MessageManager end to end with an in-memory provider and with listeners that record
 * what reaches them and always answer with a fixed result. Each test registers providers and
 * listeners under keys, binds categories or all categories to listener keys, and then calls one of
 * the Show overloads. The checks cover parameter substitution, routing by category, the not-found
 * behaviours, turning a message off, grouping a collection into one message, and passing a
 * listener's answer back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.EventModel;
using Torderel.Framework.Messages;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.Windows.Forms.Messages;
using Xunit;

namespace Torderel.Framework.Windows.Forms.Tests
{
    /// <summary>
    /// The message service: providers deliver messages by id, categories route them to listeners.
    /// </summary>
    public class MessageManagerTests
    {
        [Fact]
        public void ShowRoutesAProvidersMessageWithItsParametersToTheCategorysListener()
        {
            var manager = new MessageManager();
            var provider = new DictionaryProvider();
            // Its category, Checks, is the name later bound to the checks listener key, and the
            // text keeps {0} for the parameter passed to Show.
            provider.Add("PCV00033", "Prüfung", "Der Mandant {0} ist gesperrt.", "Checks");
            var checks = new RecordingListener("checks", MessageResult.Ok);
            var other = new RecordingListener("other", MessageResult.Cancel);
            manager.AddMessageProvider("provider", provider);
            manager.AddMessageListener("checks", checks);
            manager.AddMessageListener("other", other);
            // Only the listener key named here receives Checks messages, so the other listener
            // records nothing even though it is registered.
            manager.AddNewMessageCategory("Checks", new[] { "checks" });

            // 4711 fills {0}, which gives the text asserted below, and the result is the Ok that
            // the checks listener returns, handed back as a MessageResult.
            MessageResult result = manager.Show<MessageResult>("PCV00033", 4711);

            Assert.Equal(MessageResult.Ok, result);
            Assert.Equal(new[] { "Der Mandant 4711 ist gesperrt." }, checks.Texts);
            Assert.Empty(other.Texts);
            // the provider's message is not changed by showing a copy
            Assert.Equal("Der Mandant {0} ist gesperrt.", manager.GetMessageObject("PCV00033").Text);
        }

        [Fact]
        public void UnknownMessagesFollowTheNotFoundBehaviourAndTurnedOffMessagesAreNotShown()
        {
            var manager = new MessageManager();
            var listener = new RecordingListener("all", MessageResult.Ok);
            manager.AddMessageListener("all", listener);
            manager.AddAllCategoriesMessageListener("all");

            // No provider is registered, so the id is unknown. The default behaviour gives null,
            // CreateNew gives a message whose text is the id, and Throw raises MessageException.
            Assert.Null(manager.GetMessageObject("X1"));
            Assert.Equal("X1", manager.GetMessageObject("X1", MessageNotFoundBehaviour.CreateNew).Text);
            Assert.Throws<MessageException>(() => manager.GetMessageObject("X1", MessageNotFoundBehaviour.Throw));

            // With display turned off for X2, Show reaches no listener and returns an empty
            // result. Once it is turned on again, the unknown id is shown once with its id as
            // text, so the listener holds X2 exactly once.
            manager.SetMessageDisplaySettings("X2", false);
            Assert.Empty(manager.Show("X2"));
            manager.SetMessageDisplaySettings("X2", true);
            Assert.Single(manager.Show("X2"));
            Assert.Equal(new[] { "X2" }, listener.Texts);
        }

        [Fact]
        public void ShowOfSeveralMessagesShowsThemAsSubMessagesOfOne()
        {
            var manager = new MessageManager();
            var listener = new RecordingListener("all", MessageResult.Ok);
            manager.AddMessageListener("all", listener);
            manager.AddAllCategoriesMessageListener("all");
            // Two messages with the same id but different texts are collected. Showing the
            // collection delivers a single message to the listener, and its Messages hold both in
            // the order they were added.
            IMessageCollection messages = manager.CreateMessageCollection();
            foreach (string text in new[] { "eins", "zwei" })
            {
                IMessageObject message = manager.CreateMessageObject("M");
                message.Text = text;
                messages.Add(message);
            }

            manager.Show(messages);

            IMessageObject shown = listener.Messages.Single();
            Assert.Equal(new[] { "eins", "zwei" }, shown.Messages.Select(m => m.Text));
        }

        [Fact]
        public void ShowWithSeverityAndAnswersGivesTheListenersAnswer()
        {
            var manager = new MessageManager();
            var listener = new RecordingListener("all", MessageResult.No);
            manager.AddMessageListener("all", listener);
            manager.AddAllCategoriesMessageListener("all");

            // The first argument is left null. The listener's No comes back as the result,
            // although Yes and Cancel were offered too.
            MessageResult result = manager.Show(null, "FAC00002", "Speichern", "Änderungen speichern?", MessageSeverity.Question, MessageAnswerSet.YesNoCancel, null);

            Assert.Equal(MessageResult.No, result);
            IMessageObject shown = listener.Messages.Single();
            Assert.Equal(KnownMessageSeverities.Question, shown.Severity);
            Assert.Equal(new[] { MessageAnswers.Yes, MessageAnswers.No, MessageAnswers.Cancel }, shown.Answers);
            // GetButtons maps the Yes, No and Cancel answers back to the matching message-box
            // buttons.
            Assert.Equal(MessageBoxButtons.YesNoCancel, MessageBoxMessageListener.GetButtons(shown.Answers));
        }

        /// <summary>
        /// Keeps messages in memory by id. Adding an id again replaces the earlier message, and an
        /// unknown id yields null rather than an exception.
        /// </summary>
        private sealed class DictionaryProvider : IMessageProvider
        {
            private readonly Dictionary<string, IMessageObject> messages = new Dictionary<string, IMessageObject>();

            public string Key => "provider";

            public void Add(string id, string title, string text, string category)
            {
                var message = new MessageObject(id) { Title = title, Text = text, Category = category };
                this.messages[id] = message;
            }

            public IMessageObject GetMessageObject(string messageId)
            {
                return this.messages.TryGetValue(messageId, out IMessageObject message) ? message : null;
            }
        }

        /// <summary>
        /// Records every message it is asked to show and always answers with the result given to
        /// its constructor. Its events have empty accessors, so any subscription is dropped.
        /// </summary>
        private sealed class RecordingListener : IMessageListener
        {
            private readonly object result;

            public RecordingListener(string key, object result)
            {
                Key = key;
                this.result = result;
            }

            public string Key { get; }

            public List<IMessageObject> Messages { get; } = new List<IMessageObject>();

            /// <summary>
            /// Texts uses TextWithReplacedParameters, so the assertions see the parameters already
            /// filled in.
            /// </summary>
            public IEnumerable<string> Texts => Messages.Select(m => m.TextWithReplacedParameters);

            public IList<DisplayItem> AdditionalDisplayItems => new List<DisplayItem>();

            public bool SupportsAsyncCalling => false;

            public event EventHandler<DataEventArgs<IMessageObject>> GoToLink { add { } remove { } }

            public event EventHandler<LinkExecuteRequestEventArgs> LinkExecuteRequest { add { } remove { } }

            public event EventHandler<DataEventArgs<IMessageObject>> HelpRequested { add { } remove { } }

            public object Show(IMessageObject message, params object[] parameters)
            {
                Messages.Add(message);
                return this.result;
            }

            /// <summary>
            /// The work-item overload ignores the work item and records the message just like the
            /// plain overload.
            /// </summary>
            public object Show(UIWorkItem workItem, IMessageObject message, params object[] parameters)
            {
                return Show(message, parameters);
            }
        }
    }
}
