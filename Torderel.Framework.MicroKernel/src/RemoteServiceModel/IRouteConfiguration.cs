namespace Torderel.Framework.RemoteServiceModel
{
	/// <summary>
	/// Returns the route defaults, constraints and handler as untyped objects.
	/// </summary>
	public interface IRouteConfiguration
	{
		object Defaults();

		object Constraints();

		object MessageHandler();
	}
}
