/*
 * Implements the message data model: a message object with formatted title, text and details,
 * answers and nested sub-messages, a collection of such messages that raises list-change events,
 * and a category naming listener keys. MessageObject keeps its format parameters apart from the
 * texts and formats them on each read of the WithReplacedParameters properties. Clone deep-copies
 * its own collections and sub-messages, which lets the message manager hand out independent copies
 * of cached messages. MessageCollection funnels every insert, remove, replace and clear through
 * overrides that enforce non-null items, optional duplicate hiding and change notification.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.Messages;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.Utility;

namespace Torderel.Framework.Windows.Forms.Messages
{
	/// <summary>
	/// A message: id, title, text (with {0}-style parameters), severity, answers and sub-messages.
	/// </summary>
	[Serializable]
	public class MessageObject : IMessageObject
	{
		/// <summary>
		/// The parameter arrays are never null, because the setters replace null with an empty
		/// array. Clone relies on this when it copies them.
		/// </summary>
		private object[] titleParams = new object[0];
		private object[] textParams = new object[0];
		private object[] detailParams = new object[0];
		private List<string> answers = new List<string>();
		private Dictionary<string, IHelpLink> links = new Dictionary<string, IHelpLink>();
		private Dictionary<string, object> additionalData = new Dictionary<string, object>();
		private MessageCollection messages = new MessageCollection();

		public MessageObject(string messageId)
		{
			// A null id becomes an empty string, so MessageId, Key and Identification are never
			// null at construction.
			MessageId = messageId ?? string.Empty;
			Key = MessageId;
			Identification = MessageId;
			// Severity is a plain string, so it can hold values outside the known severities.
			Severity = KnownMessageSeverities.Information;
			MessageState = MessageState.None;
		}

		public string Key { get; private set; }

		public string MessageId { get; private set; }

		public string Identification { get; set; }

		public string Title { get; set; }

		public string TitleWithReplacedParameters
		{
			get { return Replace(Title, this.titleParams); }
		}

		public string Text { get; set; }

		public string TextWithReplacedParameters
		{
			get { return Replace(Text, this.textParams); }
		}

		public string FormattedText { get; set; }

		public string FormattedTextWithReplacedParameters
		{
			get { return Replace(FormattedText, this.textParams); }
		}

		public string HelpKey { get; set; }

		public string Severity { get; set; }

		public ICollection<string> Answers
		{
			get { return this.answers; }
		}

		public IDictionary<string, IHelpLink> Links
		{
			get { return this.links; }
		}

		public string DefaultAnswer { get; set; }

		public string Version { get; set; }

		public string Category { get; set; }

		public IDictionary<string, object> AdditionalData
		{
			get { return this.additionalData; }
		}

		public string Details { get; set; }

		public string DetailsWithReplacedParameters
		{
			get { return Replace(Details, this.detailParams); }
		}

		public object RelatedObject { get; set; }

		public object Context { get; set; }

		public Image Image { get; set; }

		public Image ImageLarge { get; set; }

		public string ResourceKeyRef { get; set; }

		public bool HiddenByDefault { get; set; }

		public bool CanBeTurnedOff { get; set; }

		public bool IsTurnedOff { get; set; }

		public MessageState MessageState { get; set; }

		public bool HideDuplicates { get; set; }

		public IMessageCollection Messages
		{
			get { return this.messages; }
		}

		public bool SupportsMessageState { get; set; }

		public void SetTitleParams(params object[] parameters)
		{
			// The same array is stored, not copied, so later changes to the caller's array show up
			// in the formatted title.
			this.titleParams = parameters ?? new object[0];
		}

		public void SetTextParams(params object[] parameters)
		{
			this.textParams = parameters ?? new object[0];
		}

		public void SetDetailParams(params object[] parameters)
		{
			this.detailParams = parameters ?? new object[0];
		}

		public void SetSeverity(MessageSeverity messageSeverity)
		{
			// MessageSeverity.None clears the severity, which gives no icon in the message box
			// listener. Any other value is stored as the enum member's name.
			Severity = messageSeverity == MessageSeverity.None ? null : messageSeverity.ToString();
		}

		/// <summary>
		/// Sets the answers of the answer set (e.g. YesNoCancel: Yes, No, Cancel); the first is the default answer.
		/// </summary>
		public void SetAnswers(MessageAnswerSet answerSet)
		{
			// Existing answers are cleared first. An answer set not listed below leaves no answers
			// and a null DefaultAnswer.
			this.answers.Clear();
			switch (answerSet)
			{
				case MessageAnswerSet.Ok:
					this.answers.Add(MessageAnswers.Ok);
					break;
				case MessageAnswerSet.OkCancel:
					this.answers.AddRange(new[] { MessageAnswers.Ok, MessageAnswers.Cancel });
					break;
				case MessageAnswerSet.AbortRetryIgnore:
					this.answers.AddRange(new[] { MessageAnswers.Abort, MessageAnswers.Retry, MessageAnswers.Ignore });
					break;
				case MessageAnswerSet.YesNoCancel:
					this.answers.AddRange(new[] { MessageAnswers.Yes, MessageAnswers.No, MessageAnswers.Cancel });
					break;
				case MessageAnswerSet.YesYesAllNoCancel:
					this.answers.AddRange(new[] { MessageAnswers.Yes, MessageAnswers.YesAll, MessageAnswers.No, MessageAnswers.Cancel });
					break;
				case MessageAnswerSet.YesYesAllNoNoAllCancel:
					this.answers.AddRange(new[] { MessageAnswers.Yes, MessageAnswers.YesAll, MessageAnswers.No, MessageAnswers.NoAll, MessageAnswers.Cancel });
					break;
				case MessageAnswerSet.YesNo:
					this.answers.AddRange(new[] { MessageAnswers.Yes, MessageAnswers.No });
					break;
				case MessageAnswerSet.YesYesAllNo:
					this.answers.AddRange(new[] { MessageAnswers.Yes, MessageAnswers.YesAll, MessageAnswers.No });
					break;
				case MessageAnswerSet.YesYesAllNoNoAll:
					this.answers.AddRange(new[] { MessageAnswers.Yes, MessageAnswers.YesAll, MessageAnswers.No, MessageAnswers.NoAll });
					break;
				case MessageAnswerSet.RetryCancel:
					this.answers.AddRange(new[] { MessageAnswers.Retry, MessageAnswers.Cancel });
					break;
			}

			// For example, YesYesAllNoCancel gives [Yes, YesAll, No, Cancel] with Yes as the
			// default answer.
			DefaultAnswer = this.answers.FirstOrDefault();
		}

		/// <summary>
		/// Replaces the tokens in title, text, formatted text and details, and in the sub-messages.
		/// </summary>
		public void ReplaceTokens(ITokenReplacer tokenReplacer, object tokenProviderContext)
		{
			Guard.ArgumentNotNull(tokenReplacer, "tokenReplacer");
			Title = tokenReplacer.ReplaceTokens(Title, tokenProviderContext);
			Text = tokenReplacer.ReplaceTokens(Text, tokenProviderContext);
			FormattedText = tokenReplacer.ReplaceTokens(FormattedText, tokenProviderContext);
			Details = tokenReplacer.ReplaceTokens(Details, tokenProviderContext);
			// Sub-messages are handled recursively with the same replacer and context, so nested
			// levels are covered too.
			foreach (IMessageObject message in this.messages)
			{
				message.ReplaceTokens(tokenReplacer, tokenProviderContext);
			}
		}

		public void SetInstanceKey(string newInstanceKey)
		{
			// Only Key changes. MessageId still identifies the message, while MessageCollection
			// lookups by key use the new value.
			Key = newInstanceKey;
		}

		/// <summary>
		/// A copy with its own parameter, answer, link, data and sub-message collections.
		/// </summary>
		public object Clone()
		{
			// MemberwiseClone would share every array and collection with the original, so each
			// one is replaced below. Image, Context, RelatedObject and the link objects themselves
			// stay shared.
			var clone = (MessageObject)MemberwiseClone();
			clone.titleParams = (object[])this.titleParams.Clone();
			clone.textParams = (object[])this.textParams.Clone();
			clone.detailParams = (object[])this.detailParams.Clone();
			clone.answers = new List<string>(this.answers);
			clone.links = new Dictionary<string, IHelpLink>(this.links);
			clone.additionalData = new Dictionary<string, object>(this.additionalData);
			// Sub-messages are cloned one by one, so editing a sub-message of the copy leaves the
			// original untouched.
			clone.messages = new MessageCollection();
			foreach (IMessageObject message in this.messages)
			{
				clone.messages.Add((IMessageObject)message.Clone());
			}

			return clone;
		}

		public override string ToString()
		{
			// Gives "Identification: text", or just the text when there is no identification.
			return string.IsNullOrEmpty(Identification) ? TextWithReplacedParameters : Identification + ": " + TextWithReplacedParameters;
		}

		/// <summary>
		/// string.Format with the parameters; a text that is not a valid format for them is returned as it is.
		/// </summary>
		private static string Replace(string format, object[] parameters)
		{
			// Without parameters the text is returned unformatted, so braces in it are kept as
			// written.
			if (string.IsNullOrEmpty(format) || parameters == null || parameters.Length == 0)
			{
				return format;
			}

			// For example, "File {0} missing" with ["a.txt"] gives "File a.txt missing". "{1}"
			// with a single parameter throws FormatException, and the raw text is returned
			// instead.
			try
			{
				return string.Format(CultureInfo.CurrentCulture, format, parameters);
			}
			catch (FormatException)
			{
				return format;
			}
		}
	}

	/// <summary>
	/// A list of messages with search by id, category and severity.
	/// </summary>
	[Serializable]
	public class MessageCollection : Collection<IMessageObject>, IMessageCollection
	{
		public MessageCollection()
		{
			// Change events are raised from the start, and Sort switches them off only for the
			// time it rebuilds the list.
			RaiseListChangedEvents = true;
		}

		public MessageCollection(IEnumerable<IMessageObject> messages)
			: this()
		{
			foreach (IMessageObject message in messages)
			{
				Add(message);
			}
		}

		public bool HidesMessageDuplicates { get; set; }

		public bool RaiseListChangedEvents { get; set; }

		/// <summary>
		/// Handlers are not serialized along with the collection.
		/// </summary>
		[field: NonSerialized]
		public event ListChangedEventHandler ListChanged;

		public bool ContainsMessage(string messageId, bool searchSub)
		{
			// With searchSub, the search also walks sub-messages at every depth.
			return Exists(m => m.MessageId == messageId, searchSub);
		}

		public bool ContainsCategory(string category, bool searchSub)
		{
			return Exists(m => m.Category == category, searchSub);
		}

		public bool ContainsSeverity(string severity, bool searchSub)
		{
			return Exists(m => m.Severity == severity, searchSub);
		}

		public void Replace(int index, IMessageObject newMessage)
		{
			Guard.ArgumentNotNull(newMessage, "newMessage");
			this[index] = newMessage;
		}

		public void Sort()
		{
			// The default sort is by ordinal comparison of MessageId.
			Sort(Comparer<IMessageObject>.Create((a, b) => string.CompareOrdinal(a.MessageId, b.MessageId)));
		}

		public void Sort(IComparer<IMessageObject> comparer)
		{
			// OrderBy is stable, so messages the comparer rates as equal keep their relative
			// order.
			var sorted = this.OrderBy(m => m, comparer).ToList();
			bool raise = RaiseListChangedEvents;
			// Events are suppressed while the list is rebuilt, and the previous setting is
			// restored even if the rebuild throws.
			RaiseListChangedEvents = false;
			try
			{
				// Writing to Items directly skips the InsertItem and ClearItems overrides, so
				// neither duplicate hiding nor per-item events apply.
				Items.Clear();
				foreach (IMessageObject message in sorted)
				{
					Items.Add(message);
				}
			}
			finally
			{
				RaiseListChangedEvents = raise;
			}

			// One Reset event is raised after the rebuild, and it is raised only if events were
			// enabled before the sort.
			DoRaiseListReset();
		}

		public IMessageObject GetAt(int index)
		{
			return this[index];
		}

		public IMessageCollection Get(string messageId)
		{
			// Returns a new collection, possibly empty, holding the same message objects, not
			// copies.
			return FindAll(m => m.MessageId == messageId);
		}

		public IMessageObject GetMessageObject(string key)
		{
			// Looks up by Key, not MessageId. These differ after SetInstanceKey, and the method
			// returns null when nothing matches.
			return Find(m => m.Key == key);
		}

		public IMessageCollection GetByCategory(string category)
		{
			return FindAll(m => m.Category == category);
		}

		public IMessageCollection GetBySeverity(string severity)
		{
			return FindAll(m => m.Severity == severity);
		}

		public int CountByCategory(string category)
		{
			return this.Count(m => m.Category == category);
		}

		public int CountBySeverity(string severity)
		{
			return this.Count(m => m.Severity == severity);
		}

		public IMessageCollection FindAll(Predicate<IMessageObject> match)
		{
			Guard.ArgumentNotNull(match, "match");
			// The new collection starts with HidesMessageDuplicates off, so every match is kept.
			return new MessageCollection(this.Where(m => match(m)));
		}

		public IMessageObject Find(Predicate<IMessageObject> match)
		{
			Guard.ArgumentNotNull(match, "match");
			return this.FirstOrDefault(m => match(m));
		}

		public bool Exists(Predicate<IMessageObject> match)
		{
			Guard.ArgumentNotNull(match, "match");
			return this.Any(m => match(m));
		}

		/// <summary>
		/// Returns false when no message has the key.
		/// </summary>
		public bool Remove(string key)
		{
			IMessageObject message = GetMessageObject(key);
			return message != null && Remove(message);
		}

		public void DoRaiseListReset()
		{
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		protected override void InsertItem(int index, IMessageObject item)
		{
			Guard.ArgumentNotNull(item, "item");
			// With duplicate hiding on, a message with the same id and the same formatted text as
			// an existing one is dropped without an event. For example, adding "E1: Disk full"
			// twice keeps one.
			if (HidesMessageDuplicates && this.Any(m => m.MessageId == item.MessageId && m.TextWithReplacedParameters == item.TextWithReplacedParameters))
			{
				return;
			}

			base.InsertItem(index, item);
			// The event reports the index the item was inserted at.
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}

		protected override void SetItem(int index, IMessageObject item)
		{
			base.SetItem(index, item);
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			DoRaiseListReset();
		}

		private void OnListChanged(ListChangedEventArgs e)
		{
			// Events are swallowed while RaiseListChangedEvents is false, for example during Sort.
			if (RaiseListChangedEvents)
			{
				ListChanged?.Invoke(this, e);
			}
		}

		private bool Exists(Func<IMessageObject, bool> match, bool searchSub)
		{
			foreach (IMessageObject message in this)
			{
				// The search goes down only into sub-collections that are MessageCollection
				// instances.
				if (match(message) || (searchSub && message.Messages is MessageCollection sub && sub.Exists(match, true)))
				{
					return true;
				}
			}

			return false;
		}
	}

	/// <summary>
	/// A message category: the listeners its messages go to.
	/// </summary>
	public class MessageCategory : IMessageCategory
	{
		/// <summary>
		/// Listener keys in the order they were added, kept without duplicates by
		/// AddMessageListenerRef.
		/// </summary>
		private readonly List<string> listenerRefs = new List<string>();

		public MessageCategory(string key, IEnumerable<string> listenerRefs)
		{
			Key = key;
			// A null list gives a category with no listeners. Refs passed in here are copied as
			// given, duplicates included.
			if (listenerRefs != null)
			{
				this.listenerRefs.AddRange(listenerRefs);
			}
		}

		public string Key { get; private set; }

		public ReadOnlyCollection<string> MessageListenerRefs
		{
			get { return this.listenerRefs.AsReadOnly(); }
		}

		public void AddMessageListenerRef(string messageListenerRef)
		{
			// A ref already present is not added again.
			if (!this.listenerRefs.Contains(messageListenerRef))
			{
				this.listenerRefs.Add(messageListenerRef);
			}
		}

		public void RemoveMessageListenerRef(string messageListenerRef)
		{
			this.listenerRefs.Remove(messageListenerRef);
		}
	}
}
