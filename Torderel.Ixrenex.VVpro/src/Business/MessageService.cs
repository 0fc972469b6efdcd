/*
 * Shows the program's messages, either in a message box or as lines in a tool-window list. A text
 * comes first from the framework's message manager when it knows the id, otherwise from entries
 * loaded from XML message sources, and failing both the id itself is shown. Loading a source
 * merges its entries into one case-insensitive table, so later sources overwrite earlier ones with
 * the same id. Modal messages map the offered answers onto message box buttons and turn the
 * clicked button back into a MessageResult.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.Messages;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;

    /// <summary>
    /// The program's messages: texts by message id from the message sources (XML files whose
    /// elements carry an id attribute and Title/Text children; parameters as {0}, {1}...), shown
    /// modally as message box or listed in the tool window (the shell's messages beside the screens). A
    /// message id no source knows is shown by its id. A message the framework's message manager knows (the
    /// program's message data file) is listed with its text, or asked with its answers, and the user's
    /// answer is returned.
    /// </summary>
    [Service(typeof(IMessageService))]
    public class MessageService : IMessageService
    {
        private const string TraceCategory = "Torderel.Ixrenex.VVpro.TraceCategory";

        /// <summary>
        /// Maps a message id to its title and text; ids compare without regard to case.
        /// </summary>
        private readonly Dictionary<string, KeyValuePair<string, string>> messages = new Dictionary<string, KeyValuePair<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A BindingList raises change events, so a view bound to it updates as lines are added or
        /// cleared.
        /// </summary>
        private readonly BindingList<string> toolWindow = new BindingList<string>();

        private readonly WorkItem workItem;

        [InjectionConstructor]
        public MessageService([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        /// <summary>The messages listed in the tool window (its view follows their changes).</summary>
        public BindingList<string> ToolWindowMessages => this.toolWindow;

        /// <summary>
        /// Both setup methods merge the given file into the same table.
        /// </summary>
        public void SetupMessageSource_JeNutzungsart(bool unternehmensmeldungenBenoetigt, string pathToMessageXml) => this.Load(pathToMessageXml);

        public void SetupMessageSource_Allgemein(string pathToMessageXml) => this.Load(pathToMessageXml);

        public void ClearToolWindow() => this.toolWindow.Clear();

        /// <summary>
        /// The message manager's text takes precedence. If the manager or the work item is missing,
        /// the loaded sources or the id itself are used, with no parameters applied.
        /// </summary>
        public void ShowInToolwindow(string messageId) => this.toolWindow.Add(this.workItem?.Services.Get<IMessageManager>()?.GetMessageObject(messageId)?.TextWithReplacedParameters ?? this.Text(messageId, null));

        /// <summary>
        /// Falls back to the raw text when there is no replaced text; a null object adds a null
        /// line.
        /// </summary>
        public void ShowInToolwindow(IMessageObject mo) => this.toolWindow.Add(mo?.TextWithReplacedParameters ?? mo?.Text);

        /// <summary>
        /// Parameters are applied to the raw text through Format, not through the message object.
        /// </summary>
        public void ShowInToolwindow(IMessageObject mo, params object[] parameters) => this.toolWindow.Add(Format(mo?.Text, parameters));

        public void ShowGlobalMessageInToolwindow(IMessageObject mo, params object[] parameters) => this.ShowInToolwindow(mo, parameters);

        public void ShowInModaList(IMessageObject mo) => this.Show(mo?.Title, mo?.TextWithReplacedParameters ?? mo?.Text);

        public void UpdateToolWindowCaption()
        {
        }

        public MessageResult ShowModal(bool irwPlugInModeEnabled, string messageId) => this.ShowModal(irwPlugInModeEnabled, messageId, new object[0]);

        public MessageResult ShowModal(bool irwPlugInModeEnabled, IMessageObject mo) => this.Show(mo?.Title, mo?.TextWithReplacedParameters ?? mo?.Text);

        public MessageResult ShowModal(bool irwPlugInModeEnabled, string messageId, params object[] parameters)
        {
            // A null id skips the manager lookup and goes straight to the loaded sources.
            var mo = messageId == null ? null : this.workItem?.Services.Get<IMessageManager>()?.GetMessageObject(messageId);
            if (mo != null)
            {
                // Parameters must be set before the replaced text is read, because that text is
                // built from them.
                mo.SetTextParams(parameters);
                return this.Show(mo.Title, mo.TextWithReplacedParameters, mo.Answers);
            }

            KeyValuePair<string, string> message;
            // The title comes from the loaded source when there is one; Show uses the default
            // caption when it is empty.
            var title = this.messages.TryGetValue(messageId ?? string.Empty, out message) ? message.Key : null;
            return this.Show(title, this.Text(messageId, parameters));
        }

        public MessageResult ShowModalWithoutMainWindow(bool irwPlugInModeEnabled, string messageId, params object[] parameters) => this.ShowModal(irwPlugInModeEnabled, messageId, parameters);

        /// <summary>
        /// The category is the first three characters of the id, e.g. ABC123 gives ABC; shorter or
        /// null ids give empty text.
        /// </summary>
        public string GetMessageCategory(string messageId) => messageId != null && messageId.Length >= 3 ? messageId.Substring(0, 3) : string.Empty;

        public void RemoveGlobalMessagesInToolWindow() => this.toolWindow.Clear();

        private MessageResult Show(string title, string text, ICollection<string> answers = null)
        {
            Tracer.Information(TraceCategory, "Message: " + text);
            // Buttons follow the answers: Yes gives YesNo, and Yes with Cancel gives YesNoCancel.
            // Without Yes, Cancel gives OKCancel, and anything else, including no answers at all,
            // gives OK.
            var buttons = answers == null || !answers.Contains(MessageAnswers.Yes) ? (answers != null && answers.Contains(MessageAnswers.Cancel) ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK)
                : answers.Contains(MessageAnswers.Cancel) ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
            // OK-style boxes get the information icon and Yes/No boxes the question icon. An empty
            // title falls back to the program's caption.
            var result = MessageBox.Show(text ?? string.Empty, string.IsNullOrEmpty(title) ? "EU-Vorsteuervergütung" : title, buttons, buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel ? MessageBoxIcon.Information : MessageBoxIcon.Question);
            // OK, Yes and No map directly; every other dialog result becomes Cancel.
            return result == DialogResult.OK ? MessageResult.Ok : result == DialogResult.Yes ? MessageResult.Yes : result == DialogResult.No ? MessageResult.No : MessageResult.Cancel;
        }

        private string Text(string messageId, object[] parameters)
        {
            KeyValuePair<string, string> message;
            // Unknown ids return the id itself, unformatted.
            return this.messages.TryGetValue(messageId ?? string.Empty, out message) ? Format(message.Value, parameters) : messageId;
        }

        private static string Format(string text, object[] parameters)
        {
            // Without parameters the text is returned as it is, so braces in a plain text are
            // never parsed.
            if (text == null || parameters == null || parameters.Length == 0)
            {
                return text;
            }

            try
            {
                return string.Format(text, parameters);
            }
            catch (FormatException)
            {
                return text;
            }
        }

        private void Load(string path)
        {
            // A missing file is only traced, so the service keeps working with whatever sources
            // did load.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Tracer.Warning(TraceCategory, "Message source not found: " + path);
                return;
            }

            // Any element at any depth counts as a message if it has an id attribute (tried as id,
            // Id, then MessageId) and a Text child; the Title child is optional. Child elements
            // are matched by local name, so namespaces do not matter.
            foreach (var element in XDocument.Load(path).Descendants())
            {
                var id = (string)element.Attribute("id") ?? (string)element.Attribute("Id") ?? (string)element.Attribute("MessageId");
                var text = element.Elements().FirstOrDefault(e => e.Name.LocalName == "Text")?.Value;
                if (id != null && text != null)
                {
                    // A later entry with the same id replaces the earlier one.
                    this.messages[id] = new KeyValuePair<string, string>(element.Elements().FirstOrDefault(e => e.Name.LocalName == "Title")?.Value, text);
                }
            }
        }
    }
}
