using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.FilterModel
{
	/// <summary>
	/// Basis-Komponenten eines Operators, der im Filter verwendet werden kann.
	/// </summary>
	public abstract class OperatorBase : IOperator
	{
		#region Fields

		string displayName;

		string name;

		bool isBinary;

		#endregion

		#region Constructing / Destructing

		/// <summary>
		/// Erzeugt eine neue Instanz dieser Klasse.
		/// </summary>
		protected OperatorBase()
		{
		}

		/// <summary>
		/// Erzeugt eine neue Instanz dieser Klasse und setzt <see cref="IOperator.Name" />, <see cref="IOperator.DisplayName" /> und
		/// <see cref="IOperator.IsBinary" />.
		/// </summary>
		/// <param name="name">Der Name.</param>
		/// <param name="displayName">Der Anzeigename.</param>
		/// <param name="isBinary">Ob der Operator binär ist.</param>
		protected OperatorBase(string name, string displayName, bool isBinary)
		{
			this.name = name;
			this.displayName = displayName;
			this.isBinary = isBinary;
		}
		#endregion

		#region Properties imlementing IOperator

		/// <summary>
		/// As operator.
		/// </summary>
		[NotNull]
		public IOperator AsOperator { get { return this; } }

		/// <summary>
		/// The explicit interface members route through the virtual protected properties, so
		/// overrides in derived classes also apply through IOperator.
		/// </summary>
		string IOperator.DisplayName { get { return DisplayName; } set { DisplayName = value; } }

		string IOperator.Name { get { return Name; } set { Name = value; } }

		bool IOperator.IsBinary { get { return IsBinary; } set { IsBinary = value; } }

		#endregion

		#region Properties usable in derived classes

		/// <summary>
		/// Der Anzeigename.
		/// </summary>
		protected virtual string DisplayName { get { return displayName; } set { displayName = value; } }

		/// <summary>
		/// Der Name.
		/// </summary>
		protected virtual string Name { get { return name; } set { name = value; } }

		/// <summary>
		/// Ob der Operator binär ist.
		/// </summary>
		protected virtual bool IsBinary { get { return isBinary; } set { isBinary = value; } }

		#endregion
	}
}
