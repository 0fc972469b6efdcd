using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.Help
{
	/// <summary>
	/// Interface for providing the derivated help support data.
	/// </summary>
	public interface IDerivatProvider
	{
		/// <summary>
		/// Returns the identifier of the derivation.
		/// </summary>
		/// <value>The identifier of the derivation.</value>
		[CanBeNull]
		string Derivat { get; }
	}
}
