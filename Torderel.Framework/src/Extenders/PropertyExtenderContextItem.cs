using System.ComponentModel;

namespace Torderel.Framework.Extenders
{
	/// <summary>
	/// Describes the standard extender context item.
	/// </summary>
	public class PropertyExtenderContextItem : InstanceExtenderContextItem
	{
		PropertyDescriptor propertyDescriptor;

		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		/// <param name="instance">The instance.</param>
		/// <param name="pd">The property descriptor.</param>
		public PropertyExtenderContextItem(object instance, PropertyDescriptor pd)
			: base(instance)
		{
			// The descriptor may be null and is not checked.
			this.propertyDescriptor = pd;
		}

		/// <summary>
		/// Gets or sets the property descriptor.
		/// </summary>
		public PropertyDescriptor PropertyDescriptor { get { return propertyDescriptor; } set { propertyDescriptor = value; } }
	}
}
