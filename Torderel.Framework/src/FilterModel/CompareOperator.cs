using System;

using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.FilterModel
{
	/// <summary>
	/// Defines the compare filter operators.
	/// </summary>
	public sealed class CompareOperator : OperatorBase
	{
		#region Constants & Strings

		/// <summary>
		/// Serializes the one-time fill of the registry between threads.
		/// </summary>
		static readonly object LockObject = new object();
		/// <summary>
		/// Registry of compare operators keyed by Name; it is filled lazily by Init under
		/// LockObject.
		/// </summary>
		static readonly ListBasedDictionary<string, IOperator> DefinedOperators = new ListBasedDictionary<string, IOperator>();

		/// <summary>
		/// Name für <c>CompareOperator.None</c>.
		/// </summary>
		public const string NameNone = "None";
		/// <summary>
		/// Name für <c>CompareOperator.Default</c>.
		/// </summary>
		public const string NameDefault = "Default";
		/// <summary>
		/// Name für <c>CompareOperator.Greater</c>.
		/// </summary>
		public const string NameGreater = "Greater";
		/// <summary>
		/// Name für <c>CompareOperator.Smaller</c>.
		/// </summary>
		public const string NameSmaller = "Smaller";
		/// <summary>
		/// Name für <c>CompareOperator.Equal</c>.
		/// </summary>
		public const string NameEqual = "Equal";
		/// <summary>
		/// Name für <c>CompareOperator.NotEqual</c>.
		/// </summary>
		public const string NameNotEqual = "NotEqual";
		/// <summary>
		/// Name für <c>CompareOperator.GreaterEqual</c>.
		/// </summary>
		public const string NameGreaterEqual = "GreaterEqual";
		/// <summary>
		/// Name für <c>CompareOperator.SmallerEqual</c>.
		/// </summary>
		public const string NameSmallerEqual = "SmallerEqual";
		/// <summary>
		/// Name für <c>CompareOperator.Like</c>.
		/// </summary>
		public const string NameLike = "Like";
		/// <summary>
		/// Name für <c>CompareOperator.Empty</c>.
		/// </summary>
		public const string NameEmpty = "Empty";
		/// <summary>
		/// Name für <c>CompareOperator.NotEmpty</c>.
		/// </summary>
		public const string NameNotEmpty = "NotEmpty";
		/// <summary>
		/// Name für <c>CompareOperator.BeginsWith</c>.
		/// </summary>
		public const string NameBeginsWith = "BeginsWith";
		/// <summary>
		/// Name für <c>CompareOperator.EndsWith</c>.
		/// </summary>
		public const string NameEndsWith = "EndsWith";

		/// <summary>
		/// The <c>Greater</c> compare operator.
		/// </summary>
		[NotNull]
		public static readonly CompareOperator Greater = new CompareOperator(NameGreater, null, true);
		/// <summary>
		/// The <c>Smaller</c> compare operator.
		/// </summary>
		[NotNull]
		public static readonly CompareOperator Smaller = new CompareOperator(NameSmaller, null, true);
		/// <summary>
		/// The <c>Equal</c> compare operator.
		/// </summary>
		[NotNull]
		public static readonly CompareOperator Equal = new CompareOperator(NameEqual, null, true);
		/// <summary>
		/// The <c>NotEqual</c> compare operator.
		/// </summary>
		[NotNull]
		public static readonly CompareOperator NotEqual = new CompareOperator(NameNotEqual, null, true);
		/// <summary>
		/// The <c>GreaterEqual</c> compare operator.
		/// </summary>
		[NotNull]
		public static readonly CompareOperator GreaterEqual = new CompareOperator(NameGreaterEqual, null, true);
		/// <summary>
		/// The <c>SmallerEqual</c> compare operator.
		/// </summary>
		[NotNull]
		public static readonly CompareOperator SmallerEqual = new CompareOperator(NameSmallerEqual, null, true);
		/// <summary>
		/// The <c>Like</c> compare operator.
		/// </summary>
		[NotNull]
		public static readonly CompareOperator Like = new CompareOperator(NameLike, null, true);
		/// <summary>
		/// The <c>Empty</c> compare operator.
		/// </summary>
		[NotNull]
		public static readonly CompareOperator Empty = new CompareOperator(NameEmpty, null, false);
		/// <summary>
		/// The <c>NotEmpty</c> compare operator.
		/// </summary>
		[NotNull]
		public static readonly CompareOperator NotEmpty = new CompareOperator(NameNotEmpty, null, false);
		/// <summary>
		/// The <c>BeginsWith</c> compare operator.
		/// </summary>
		[NotNull]
		public static readonly CompareOperator BeginsWith = new CompareOperator(NameBeginsWith, null, true);
		/// <summary>
		/// The <c>EndsWith</c> compare operator.
		/// </summary>
		[NotNull]
		public static readonly CompareOperator EndsWith = new CompareOperator(NameEndsWith, null, true);

		/// <summary>
		/// The <c>None</c> compare operator.
		/// </summary>
		[NotNull]
		public static readonly CompareOperator None = new CompareOperator(NameNone, null, false);
		/// <summary>
		/// The <c>Default</c> compare operator.
		/// </summary>
		[NotNull]
		public static readonly CompareOperator Default = new CompareOperator(NameDefault, null, false);

		#endregion

		#region Construction and Destruction

		/// <summary>
		/// Erzeugt eine neue Instanz dieser Klasse.
		/// </summary>
		public CompareOperator()
		{
		}

		/// <summary>
		/// Erzeugt eine neue Instanz dieser Klasse und setzt <see cref="IOperator.Name" />, <see cref="OperatorBase.DisplayName" /> und
		/// <see cref="OperatorBase.IsBinary" />.
		/// </summary>
		/// <param name="name">Der Name.</param>
		/// <param name="displayName">Der Anzeigename.</param>
		/// <param name="isBinary">Ob der Operator binär ist.</param>
		public CompareOperator(string name, string displayName, bool isBinary)
			: base(name, displayName, isBinary)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// The name with which the operator is displayed in a human-readable form.
		/// </summary>
		protected override string DisplayName
		{
			// Only forwards to the base; all compare operators are created with a null display
			// name.
			get { return base.DisplayName; }
			set { base.DisplayName = value; }
		}

		#endregion

		/// <inheritdoc />
		public override string ToString()
		{
			// Returns the internal name, e.g. "GreaterEqual".
			return Name;
		}

		/// <summary>
		/// Gets the instance of a compare operator.
		/// </summary>
		/// <param name="name">The name specifying the operator.</param>
		/// <returns>The compare operator.</returns>
		public static CompareOperator Instance(string name)
		{
			// Makes sure the registry is filled before the lookup; it takes the lock on every
			// call.
			Init();
			// The cast yields null when the stored entry is not a CompareOperator.
			return DefinedOperators[name] as CompareOperator;
		}

		/// <summary>
		/// The check and the adds happen inside one lock, so concurrent first calls cannot add the
		/// same names twice.
		/// </summary>
		private static void Init()
		{
			lock (LockObject)
			{
				// Count is read under the lock, so a thread never sees a table that is only partly
				// filled as finished.
				if (DefinedOperators.Count != 0)
				{
					return;
				}
				DefinedOperators.Add(BeginsWith.Name, BeginsWith);
				DefinedOperators.Add(Empty.Name, Empty);
				DefinedOperators.Add(EndsWith.Name, EndsWith);
				DefinedOperators.Add(Equal.Name, Equal);
				DefinedOperators.Add(Greater.Name, Greater);
				DefinedOperators.Add(GreaterEqual.Name, GreaterEqual);
				DefinedOperators.Add(Like.Name, Like);
				DefinedOperators.Add(NotEmpty.Name, NotEmpty);
				DefinedOperators.Add(NotEqual.Name, NotEqual);
				DefinedOperators.Add(Smaller.Name, Smaller);
				DefinedOperators.Add(SmallerEqual.Name, SmallerEqual);

				// None and Default are unary placeholders, yet they can still be looked up by name
				// like the real operators.
				DefinedOperators.Add(None.Name, None);
				DefinedOperators.Add(Default.Name, Default);
			}
		}
	}
}
