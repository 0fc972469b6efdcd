using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility.FeatureToggles
{
	/// <summary>
	/// A switch that turns a feature on or off.
	/// </summary>
	public interface IFeatureToggle
	{
		/// <summary>
		/// Whether the feature is switched on.
		/// </summary>
		bool IsSet();

		/// <summary>
		/// Whether the feature is switched on; with <paramref name="suppressExceptions"/> a failing
		/// read gives the default state.
		/// </summary>
		bool IsSet(bool suppressExceptions);

		/// <summary>
		/// Forgets the cached state, so the next <see cref="IsSet()"/> reads it again.
		/// </summary>
		void ClearCachedState();
	}
}
