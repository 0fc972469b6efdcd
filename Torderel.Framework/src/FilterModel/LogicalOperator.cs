using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.FilterModel
{
	/// <summary>
	/// Defines the logical filter operators.
	/// </summary>
	public sealed class LogicalOperator : OperatorBase
	{
		#region Constants & Strings

		/// <summary>
		/// Registry of logical operators keyed by Name, filled lazily by Init.
		/// </summary>
		static readonly ListBasedDictionary<string, IOperator> DefinedOperators = new ListBasedDictionary<string, IOperator>();

		/// <summary>
		/// Name für <c>LogicalOperator.And</c>.
		/// </summary>
		public const string NameAnd = "And";
		/// <summary>
		/// Name für <c>LogicalOperator.Or</c>.
		/// </summary>
		public const string NameOr = "Or";
		/// <summary>
		/// Name für <c>LogicalOperator.Not</c>.
		/// </summary>
		public const string NameNot = "Not";
		/// <summary>
		/// Name für <c>LogicalOperator.AndNot</c>.
		/// </summary>
		public const string NameAndNot = "AndNot";
		/// <summary>
		/// Name für <c>LogicalOperator.OrNot</c>.
		/// </summary>
		public const string NameOrNot = "OrNot";

		/// <summary>
		/// The <c>And</c> logical operator.
		/// </summary>
		[NotNull]
		public static readonly LogicalOperator And = new LogicalOperator(NameAnd, null, true);
		/// <summary>
		/// The <c>Or</c> logical operator.
		/// </summary>
		[NotNull]
		public static readonly LogicalOperator Or = new LogicalOperator(NameOr, null, true);

		/// <summary>
		/// The <c>Not</c> logical operator.
		/// </summary>
		[NotNull]
		public static readonly LogicalOperator Not = new LogicalOperator(NameNot, null, false);

		/// <summary>
		/// The <c>And Not</c> logical operator.
		/// </summary>
		[NotNull]
		public static readonly LogicalOperator AndNot = new LogicalOperator(NameAndNot, null, true);
		/// <summary>
		/// The <c>Or Not</c> logical operator.
		/// </summary>
		[NotNull]
		public static readonly LogicalOperator OrNot = new LogicalOperator(NameOrNot, null, true);

		/// <summary>
		/// Name für <c>LogicalOperator.None</c>.
		/// </summary>
		public const string NameNone = "None";

		/// <summary>
		/// The <c>None</c> logical operator.
		/// </summary>
		[NotNull]
		public static readonly LogicalOperator None = new LogicalOperator(NameNone, null, false);

		#endregion

		#region Construction and Destruction

		/// <summary>
		/// Erzeugt eine neue Instanz dieser Klasse.
		/// </summary>
		public LogicalOperator()
		{
		}

		/// <summary>
		/// Erzeugt eine neue Instanz dieser Klasse und setzt <see cref="IOperator.Name" />, <see cref="OperatorBase.DisplayName" /> und
		/// <see cref="OperatorBase.IsBinary" />.
		/// </summary>
		/// <param name="name">Der Name.</param>
		/// <param name="displayName">Der Anzeigename.</param>
		/// <param name="isBinary">Ob der Operator binär ist.</param>
		public LogicalOperator(string name, string displayName, bool isBinary)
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
			// Only forwards to the base; all logical operators are created with a null display
			// name.
			get { return base.DisplayName; }
			set { base.DisplayName = value; }
		}

		#endregion

		/// <inheritdoc />
		public override string ToString()
		{
			// Returns the internal name, e.g. "AndNot".
			return Name;
		}

		/// <summary>
		/// Gets the instance of a logical operator.
		/// </summary>
		/// <param name="name">The name specifying the operator.</param>
		/// <returns>The logical operator.</returns>
		public static LogicalOperator Instance(string name)
		{
			Init();
			// The cast yields null when the stored entry is not a LogicalOperator.
			return DefinedOperators[name] as LogicalOperator;
		}

		/// <summary>
		/// Runs without a lock, unlike CompareOperator.Init, so concurrent first calls can add the
		/// same names twice.
		/// </summary>
		private static void Init()
		{
			// A non-empty registry counts as filled.
			if (DefinedOperators.Count != 0)
			{
				return;
			}

			DefinedOperators.Add(And.Name, And);
			DefinedOperators.Add(AndNot.Name, AndNot);
			// None is unary and still registered so that it can be resolved by name.
			DefinedOperators.Add(None.Name, None);
			DefinedOperators.Add(Not.Name, Not);
			DefinedOperators.Add(Or.Name, Or);
			DefinedOperators.Add(OrNot.Name, OrNot);
		}
	}
}
