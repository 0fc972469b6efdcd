using System;
using System.ComponentModel;
using System.Data;

using Torderel.Framework.Diagnostics;


namespace Torderel.Framework.Collections
{
	/// <summary>
	/// Provides property access to nested properties with dot-separated syntax.
	/// </summary>
	internal static class PropertyAccessor
	{
		/// <summary>
		/// Sets the value dependent on a delimited, hierarchical property name like Title.Salutation.
		/// </summary>
		/// <param name="instance">The parent instance on which to start with property resolution.</param>
		/// <param name="propertyNameParts">The property name parts as obtained by the delimited property name.</param>
		/// <param name="index">The index of the current part in the hierarchy.</param>
		/// <param name="value">The value to set.</param>
		public static void SetValue([NotNull]object instance, [NotNull]string[] propertyNameParts, int index, object value)
		{
			Guard.ArgumentNotNull(instance, "instance");
			Guard.ArgumentNotNull(propertyNameParts, "propertyNameParts");

			// Only the first level passes true for noCustomTypeDesc, so custom type descriptors on
			// the row itself are bypassed while nested objects use theirs.
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(instance, index == 0);
			// An unknown segment name gives a null descriptor, which fails on the following call.
			PropertyDescriptor pd = properties[propertyNameParts[index]];

			if (propertyNameParts.GetUpperBound(0) > index)
			{
				// A null intermediate value fails the guard in the recursive call, so every object
				// along the path must exist.
				object target = pd.GetValue(instance);
				SetValue(target, propertyNameParts, index + 1, value);

				// test if our property is of value type. In that case we would lose the changes made in the recursive step,
				// cause we would work on a copy.
				// so we call SetValue again when the owning object is of value type not able to take changes like this
				if (target.GetType().IsValueType)
				{
					// For example, with a path of A.B where A is a struct, B was set on a boxed
					// copy; writing that copy back into A keeps the change.
					pd.SetValue(instance, target);
				}
			}
			else
			{
				// DBNull coming from data sources is stored as null on the property.
				if (value != null && value.Equals(DBNull.Value))
				{
					value = null;
				}

				pd.SetValue(instance, value);
			}
		}

		/// <summary>
		/// Gets the value dependent on a delimited, hierarchical property name like Title.Salutation.
		/// </summary>
		/// <param name="instance">The parent instance on which to start with property resolution.</param>
		/// <param name="propertyNameParts">The property name parts as obtained by the delimited property name.</param>
		/// <param name="index">The index of the current part in the hierarchy.</param>
		/// <returns>The value of the property.</returns>
		public static object GetValue([NotNull]object instance, [NotNull]string[] propertyNameParts, int index)
		{
			Guard.ArgumentNotNull(instance, "instance");
			Guard.ArgumentNotNull(propertyNameParts, "propertyNameParts");

			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(instance, index == 0);
			PropertyDescriptor pd = properties[propertyNameParts[index]];

			if (propertyNameParts.GetUpperBound(0) > index)
			{
				// A null value partway along the path throws from the guard rather than returning
				// null.
				return GetValue(pd.GetValue(instance), propertyNameParts, index + 1);
			}

			return pd.GetValue(instance);
		}
	}
}
