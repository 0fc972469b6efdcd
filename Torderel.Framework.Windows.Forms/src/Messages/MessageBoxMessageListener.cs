/*
 * Maps a message onto the parameters of a modal WinForms MessageBox and converts the clicked
 * button back into a MessageResult. Show sets any text parameters first, then builds the owner
 * window, text, title, buttons, icon and default button through the static helpers. It blocks
 * until the box closes and stores the converted answer in Result. Each call reads only the
 * message, so one instance can serve any number of messages in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Torderel.Framework.EventModel;
using Torderel.Framework.Messages;
using Torderel.Framework.PresentationModel;

namespace Torderel.Framework.Windows.Forms.Messages
{
	/// <summary>
	/// Shows a message as a modal message box (title, text with its sub-messages, severity icon, answer buttons)
	/// and returns the chosen answer as <see cref="MessageResult"/>. The message manager's listener when no
	/// category names another.
	/// </summary>
	public class MessageBoxMessageListener : IMessageListener, IDialogMessageListener
	{
		/// <summary>
		/// The key the parameterless constructor passes on, so every default-built instance shares
		/// this key.
		/// </summary>
		public const string DefaultKey = "Torderel.Framework.Windows.Forms.Messages.MessageBoxMessageListener";

		public MessageBoxMessageListener()
			: this(DefaultKey)
		{
		}

		public MessageBoxMessageListener(string key)
		{
			Key = key;
		}

		public string Key { get; private set; }

		/// <summary>The result of the last message shown.</summary>
		public object Result { get; set; }

		public IList<DisplayItem> AdditionalDisplayItems
		{
			// A new empty list is built on each get, so items added to it by callers are not kept.
			get { return new List<DisplayItem>(); }
		}

		public bool SupportsAsyncCalling
		{
			// Show blocks on a modal box and returns only after the user answers.
			get { return false; }
		}

		public event EventHandler<DataEventArgs<IMessageObject>> GoToLink;

		public event EventHandler<LinkExecuteRequestEventArgs> LinkExecuteRequest;

		public event EventHandler<DataEventArgs<IMessageObject>> HelpRequested;

		/// <summary>
		/// With no work item, the owner falls back to the active form in GetOwner.
		/// </summary>
		public object Show(IMessageObject message, params object[] parameters)
		{
			return Show(null, message, parameters);
		}

		public object Show(UIWorkItem workItem, IMessageObject message, params object[] parameters)
		{
			Diagnostics.Guard.ArgumentNotNull(message, "message");
			// An empty or null array keeps whatever text parameters the message already had. The
			// caller's message object itself is changed, not a copy.
			if (parameters != null && parameters.Length > 0)
			{
				message.SetTextParams(parameters);
			}

			IWin32Window owner = GetOwner(workItem);
			// The title falls back to Identification and then to an empty string, because
			// MessageBox needs a non-null caption.
			DialogResult dialogResult = MessageBox.Show(
				owner,
				GetText(message),
				message.TitleWithReplacedParameters ?? message.Identification ?? string.Empty,
				GetButtons(message.Answers),
				GetIcon(message.Severity),
				GetDefaultButton(message));

			// Result keeps the answer until the next Show overwrites it.
			Result = ToMessageResult(dialogResult);
			return Result;
		}

		/// <summary>
		/// The text: identification, text and the sub-messages' texts, one per line.
		/// </summary>
		internal static string GetText(IMessageObject message)
		{
			// For example, text "Saved" with sub-messages "A" and "B" and Identification "X1"
			// gives "Saved", "A" and "B" on their own lines, then an empty line, then "(X1)".
			var text = new StringBuilder();
			text.Append(message.TextWithReplacedParameters ?? string.Empty);
			foreach (IMessageObject sub in message.Messages)
			{
				text.AppendLine();
				text.Append(sub.TextWithReplacedParameters ?? string.Empty);
			}

			// Identification is left out when it is empty or equals the text. This covers a
			// message created from an unknown id, whose text and identification are both that id.
			if (!string.IsNullOrEmpty(message.Identification) && message.Identification != message.TextWithReplacedParameters)
			{
				text.AppendLine();
				text.AppendLine();
				text.Append('(').Append(message.Identification).Append(')');
			}

			return text.ToString();
		}

		/// <summary>
		/// The buttons for the answers; YesAll/NoAll have no message box button and are shown as Yes/No.
		/// </summary>
		internal static MessageBoxButtons GetButtons(ICollection<string> answers)
		{
			// The answers are tested in a fixed order. For example, {Yes, YesAll, No, NoAll,
			// Cancel} gives YesNoCancel, and {Yes, Cancel} has no No, so it falls through to OK.
			bool yes = answers.Contains(MessageAnswers.Yes) || answers.Contains(MessageAnswers.YesAll);
			bool no = answers.Contains(MessageAnswers.No) || answers.Contains(MessageAnswers.NoAll);
			bool cancel = answers.Contains(MessageAnswers.Cancel);

			// Abort wins over every other answer, so any set holding Abort shows the three
			// Abort/Retry/Ignore buttons.
			if (answers.Contains(MessageAnswers.Abort))
			{
				return MessageBoxButtons.AbortRetryIgnore;
			}

			if (answers.Contains(MessageAnswers.Retry))
			{
				return MessageBoxButtons.RetryCancel;
			}

			if (yes && no)
			{
				return cancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
			}

			// Ok needs Cancel to get two buttons. A lone Cancel, a lone Ok or an empty set all end
			// at OK.
			if (answers.Contains(MessageAnswers.Ok) && cancel)
			{
				return MessageBoxButtons.OKCancel;
			}

			return MessageBoxButtons.OK;
		}

		internal static MessageBoxIcon GetIcon(string severity)
		{
			// Severity is compared as a string against the known constants. A null or unrecognised
			// severity gets no icon.
			switch (severity)
			{
				case KnownMessageSeverities.Error:
					return MessageBoxIcon.Error;
				case KnownMessageSeverities.Warning:
					return MessageBoxIcon.Warning;
				case KnownMessageSeverities.Question:
					return MessageBoxIcon.Question;
				case KnownMessageSeverities.Information:
					return MessageBoxIcon.Information;
				default:
					return MessageBoxIcon.None;
			}
		}

		internal static MessageResult ToMessageResult(DialogResult dialogResult)
		{
			// Any other dialog result, including None, maps to MessageResult.None.
			switch (dialogResult)
			{
				case DialogResult.OK:
					return MessageResult.Ok;
				case DialogResult.Cancel:
					return MessageResult.Cancel;
				case DialogResult.Abort:
					return MessageResult.Abort;
				case DialogResult.Retry:
					return MessageResult.Retry;
				case DialogResult.Ignore:
					return MessageResult.Ignore;
				case DialogResult.Yes:
					return MessageResult.Yes;
				case DialogResult.No:
					return MessageResult.No;
				default:
					return MessageResult.None;
			}
		}

		private static MessageBoxDefaultButton GetDefaultButton(IMessageObject message)
		{
			// YesAll and NoAll are removed because they share the Yes and No buttons. This keeps
			// the remaining answer positions in line with the button order. For example, [Yes,
			// YesAll, No, Cancel] with default No becomes [Yes, No, Cancel], index 1, so Button2.
			List<string> answers = message.Answers.Where(a => a != MessageAnswers.YesAll && a != MessageAnswers.NoAll).ToList();
			// A default answer that is not in the list gives index -1, which falls to Button1, as
			// does a null default.
			int index = message.DefaultAnswer == null ? 0 : answers.IndexOf(message.DefaultAnswer);
			switch (index)
			{
				case 1:
					return MessageBoxDefaultButton.Button2;
				case 2:
					return MessageBoxDefaultButton.Button3;
				default:
					return MessageBoxDefaultButton.Button1;
			}
		}

		private static IWin32Window GetOwner(UIWorkItem workItem)
		{
			if (workItem != null)
			{
				// The shell workspace service is looked up on the root work item and used only
				// when it is a visible Form. A hidden shell would give the box no visible owner.
				var shell = workItem.RootWorkItem.Services.Get<Torderel.Framework.PresentationModel.Workspaces.IShellWorkspace>(false) as IWin32Window;
				if (shell is Form form && form.Visible)
				{
					return form;
				}
			}

			// Form.ActiveForm can be null when no form of the application is active.
			return Form.ActiveForm;
		}
	}
}
