namespace Torderel.Framework.Extenders
{
	/// <summary>
	/// Describes the standard extender context item.
	/// </summary>
	public class InstanceExtenderContextItem : IExtenderContextItem
	{
		object instance;

		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		/// <param name="instance">The instance.</param>
		public InstanceExtenderContextItem(object instance)
		{
			// The instance may be null and is not checked.
			this.instance = instance;
		}

		/// <summary>
		/// Gets or sets the instance.
		/// </summary>
		public object Instance { get { return instance; } set { instance = value; } }
	}
}
