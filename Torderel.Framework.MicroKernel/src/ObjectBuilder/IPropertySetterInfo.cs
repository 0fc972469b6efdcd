using System;
using System.Reflection;

namespace Torderel.Framework.ObjectBuilder {
	public interface IPropertySetterInfo {

		/// <summary>
		/// Supplies the value to assign to the property chosen by SelectProperty.
		/// </summary>
		object GetValue(IBuilderContext context, Type type, string id, PropertyInfo propInfo);
		PropertyInfo SelectProperty(IBuilderContext context, Type type, string id);
	}
}
