using System.Collections.ObjectModel;

using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Messages
{
	/// <summary> 
	/// Describes how the messages are collected into groups of messages based on given <see cref="StructuringCriterium"/>s.
	/// </summary>
	/// <example>implicitly grouping differentiated by <see cref="Messages.IMessageObject.Severity" /></example>
	public sealed class StructuringCriterium : IKeyedObject
	{
		/// <summary>
		/// Groups beyond this count are dropped without notice.
		/// </summary>
		public const int MaxGroupLength = 3;

		private readonly string key;
		private readonly string presentationRef;
		private readonly string[] groups;

		/// <summary>
		/// Initializes a new instance of the <see cref="StructuringCriterium"/> class.
		/// </summary>
		/// <param name="key">The key used to identify the criterium.</param>
		/// <param name="presentationRef">The presentation reference used to show the criterium.</param>
		public StructuringCriterium(string key, string presentationRef)
		: this(key, presentationRef, new []{ key })
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="StructuringCriterium"/> class.
		/// </summary>
		/// <param name="key">The key used to identify the criterium.</param>
		/// <param name="presentationRef">The presentation reference used to show the criterium.</param>
		/// <param name="groups">the list of groups for this criterium.</param>
		public StructuringCriterium(string key, string presentationRef, string[] groups)
		{
			this.key = key;
			// An empty or null presentation reference falls back to the key.
			this.presentationRef = string.IsNullOrEmpty(presentationRef) ? key : presentationRef;
			if(groups != null)
			{
				// The array is capped at MaxGroupLength: five groups keep the first three, two
				// groups keep both.
				int actualLength = groups.Length <= MaxGroupLength ? groups.Length : MaxGroupLength;

				this.groups = new string[actualLength];
				// The second bound is redundant after the cap but harmless.
				for (int i = 0; i < this.groups.Length && i < groups.Length; i++)
				{
					this.groups[i] = groups[i];
				}
			}
			else
			{
				// Null groups yield an empty list, so Groups is never null;
				// StructuringCriteria.Simple relies on this.
				this.groups = new string[0];
			}
		}

		/// <summary>
		/// Gets the presentation reference.
		/// </summary>
		/// <value>The presentation reference.</value>
		public string PresentationRef
		{
			get { return this.presentationRef; }
		}

		/// <summary>
		/// Gets the key used to identify the criterium.
		/// </summary>
		/// <value>A <see cref="string"/> that contains the key.</value>
		public string Key
		{
			get { return key; }
		}


		/// <summary>
		/// Returns the fully qualified type name of this instance, appended by the provided key  .
		/// </summary>
		/// <returns><para><c>&lt;fully qualified type name&gt;</c>,<c>Key</c> or<br/>
		/// <c>&lt;fully qualified type name&gt;</c> if key is <c>null</c> or <see cref="string.Empty" />.</para>
		/// </returns>
		public override string ToString()
		{
			// A null or empty key returns only the type name, without a trailing comma.
			if (string.IsNullOrEmpty(key))
			{
				return base.ToString();
			}

			return base.ToString() + "," + key;
		}

		/// <summary>
		/// Gets the groups of messages based on the structuring criterium.
		/// </summary>
		/// <value>A read-only collection of the group names.</value>
		[NotNull]
		public ReadOnlyCollection<string> Groups
		{
			get
			{
				// A new read-only wrapper is made on each call; callers cannot change the private
				// array through it.
				return new ReadOnlyCollection<string>(this.groups);
			}
		}
	}
}
