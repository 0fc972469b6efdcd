using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// Implements an <see cref="IActionParameterProvider"/> for a type <typeparamref name="TParameterType"/>.
	/// </summary>
	public sealed class ActionParameterProvider<TParameterType>
		: IActionParameterProvider
	{
		/// <summary>
		/// The value is fixed at construction; a null reference value is allowed.
		/// </summary>
		private readonly TParameterType parameterValue;

		/// <summary>
		/// Creates an instance of <see cref="ActionParameterProvider{TParameterType}"/> for the type <typeparamref name="TParameterType"/>.
		/// </summary>
		/// <param name="value"></param>
		public ActionParameterProvider(TParameterType value)
		{
			parameterValue = value;
		}

		/// <summary>
		/// Provides the parameter value.
		/// </summary>
		public object ParameterValue
		{
			// Value types are boxed here, so each read of a struct value gives a new boxed copy.
			get { return parameterValue; }
		}
	}
}
