using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.FilterModel
{
	/// <summary>
	/// Enthält die Rechenoperatoren.
	/// </summary>
	public sealed class ComputationOperator : OperatorBase
	{
		#region Konstanten & Strings

		/// <summary>
		/// Registry of the operators below, keyed by Name; it stays empty until the first Instance
		/// call fills it through Init.
		/// </summary>
		static readonly ListBasedDictionary<string, IOperator> DefinedOperators = new ListBasedDictionary<string, IOperator>();

		/// <summary>
		/// Name für <c>ComputationOperator.Addition</c>.
		/// </summary>
		public const string NameAddition = "Addition";
		/// <summary>
		/// Name für <c>ComputationOperator.Subtraction</c>.
		/// </summary>
		public const string NameSubtraction = "Subtraction";
		/// <summary>
		/// Name für <c>ComputationOperator.Multiplication</c>.
		/// </summary>
		public const string NameMultiplication = "Multiplication";
		/// <summary>
		/// Name für <c>ComputationOperator.Division</c>.
		/// </summary>
		public const string NameDivision = "Division";
		/// <summary>
		/// Name für <c>ComputationOperator.Percent</c>.
		/// </summary>
		public const string NamePercent = "Percent";
		/// <summary>
		/// Name für <c>ComputationOperator.PercentPlus100</c>.
		/// </summary>
		public const string NamePercentPlus100 = "PercentPlus100";
		/// <summary>
		/// Name für <c>ComputationOperator.PercentMinus100</c>.
		/// </summary>
		public const string NamePercentMinus100 = "PercentMinus100";
		/// <summary>
		/// Name für <c>ComputationOperator.WithinTheNext</c>.
		/// </summary>
		public const string NameWithinTheNext = "WithinTheNext";
		/// <summary>
		/// Name für <c>ComputationOperator.WithinTheLast</c>.
		/// </summary>
		public const string NameWithinTheLast = "WithinTheLast";

		/// <summary>
		/// Operator für die Addition.
		/// </summary>
		[NotNull]
		public static readonly ComputationOperator Addition = new ComputationOperator(NameAddition, "+", true);
		/// <summary>
		/// Operator für die Subtraktion.
		/// </summary>
		[NotNull]
		public static readonly ComputationOperator Subtraction = new ComputationOperator(NameSubtraction, "-", true);
		/// <summary>
		/// Operator für die Multiplikation.
		/// </summary>
		[NotNull]
		public static readonly ComputationOperator Multiplication = new ComputationOperator(NameMultiplication, "*", true);
		/// <summary>
		/// Operator für die Division.
		/// </summary>
		[NotNull]
		public static readonly ComputationOperator Division = new ComputationOperator(NameDivision, "/", true);
		/// <summary>
		/// Operator für Prozent.
		/// </summary>
		[NotNull]
		public static readonly ComputationOperator Percent = new ComputationOperator(NamePercent, "%", true);
		/// <summary>
		/// Operator für die Prozent mit 100.
		/// </summary>
		[NotNull]
		public static readonly ComputationOperator PercentPlus100 = new ComputationOperator(NamePercentPlus100, "%+100", true);
		/// <summary>
		/// Operator für die Prozent minus 100.
		/// </summary>
		[NotNull]
		public static readonly ComputationOperator PercentMinus100 = new ComputationOperator(NamePercentMinus100, "%-100", true);
		/// <summary>
		/// Operator für "Innerhalb des nächsten".
		/// </summary>
		[NotNull]
		public static readonly ComputationOperator WithinTheNext = new ComputationOperator(NameWithinTheNext, "bis in", true);
		/// <summary>
		/// Operator für "Innerhalb des vergangenen".
		/// </summary>
		[NotNull]
		public static readonly ComputationOperator WithinTheLast = new ComputationOperator(NameWithinTheLast, "bis vor", true);

		#endregion

		#region Construction and Destruction

		/// <summary>
		/// Erzeugt eine neue Instanz dieser Klasse.
		/// </summary>
		public ComputationOperator()
		{
		}

		/// <summary>
		/// Erzeugt eine neue Instanz dieser Klasse.
		/// </summary>
		/// <param name="name">Der Name.</param>
		/// <param name="displayName">Der Anzeigename.</param>
		/// <param name="isBinary">Ob der Operator binär ist.</param>
		public ComputationOperator(string name, string displayName, bool isBinary)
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
			// Only forwards to the base so the property stays reachable from this sealed type;
			// display strings such as "+" or "bis in" come from the constructor.
			get { return base.DisplayName; }
			set { base.DisplayName = value; }
		}

		#endregion

		/// <inheritdoc />
		public override string ToString()
		{
			// Returns the internal name, e.g. "Addition", not the display symbol "+".
			return Name;
		}

		/// <summary>
		/// Gets the instance of a computation operator.
		/// </summary>
		/// <param name="name">The name specifying the operator.</param>
		/// <returns>The computation operator.</returns>
		public static ComputationOperator Instance(string name)
		{
			// Fills the registry on first use, so lookups never see an empty table.
			Init();
			// The cast yields null when the stored entry is not a ComputationOperator; an unknown
			// name follows the behaviour of the ListBasedDictionary indexer.
			return DefinedOperators[name] as ComputationOperator;
		}

		/// <summary>
		/// Runs without a lock, so two threads calling Instance for the first time can both see
		/// Count zero and add the same names twice.
		/// </summary>
		private static void Init()
		{
			// A non-empty registry means it is already filled; the Count check is the only guard
			// against adding twice.
			if (DefinedOperators.Count != 0)
			{
				return;
			}

			// The static fields are created before any static method runs, so every operator added
			// here is non-null.
			DefinedOperators.Add(Addition.Name, Addition);
			DefinedOperators.Add(Subtraction.Name, Subtraction);
			DefinedOperators.Add(Multiplication.Name, Multiplication);
			DefinedOperators.Add(Division.Name, Division);
			DefinedOperators.Add(Percent.Name, Percent);
			DefinedOperators.Add(PercentPlus100.Name, PercentPlus100);
			DefinedOperators.Add(PercentMinus100.Name, PercentMinus100);
			DefinedOperators.Add(WithinTheNext.Name, WithinTheNext);
			DefinedOperators.Add(WithinTheLast.Name, WithinTheLast);
		}
	}
}
