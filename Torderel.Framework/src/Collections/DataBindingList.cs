using System;
using System.ComponentModel;

using Torderel.Framework.Data;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Dataelements;


namespace Torderel.Framework.Collections
{
	/// <summary>
	/// A serializable <see cref="BindingList{T}"/> with <see cref="ICustomProperties"/> interface support. The usual .NET idea of Binding Collections
	/// is supported (add, remove, current item, order etc.).
	/// </summary>
	/// <typeparam name="T">The type of items contained in the collection.</typeparam>
	[Serializable()]
	public class DataBindingList<T> : BindingList<T>, ICustomProperties, ICustomDataelementSupported, IDynamicPropertyList, ITypedList, IDisposable
	{
		/// <summary>
		/// Not serialized; after deserialization the CustomProperties getter rebuilds it lazily
		/// from typeof(T), so earlier settings are lost.
		/// </summary>
		[NonSerialized()]
		private CustomProperties customProperties;

		private bool isDisposed;

		/// <summary>
		/// Initializes a new instance of the <see cref="DataBindingList{T}"/> class.
		/// </summary>
		public DataBindingList()
			: base() { }


		/// <summary>
		/// Initializes a new instance of the <see cref="DataBindingList{T}"/> class.
		/// </summary>
		/// <param name="workItem">The work item.</param>
		public DataBindingList(WorkItem workItem)
			: this()
		{
			// Setting WorkItem goes through CustomProperties, so this creates the properties
			// object at construction.
			WorkItem = workItem;
		}

		#region ICustomProperties Members

		/// <summary>
		/// Gets the custom properties.
		/// </summary>
		/// <value>The custom properties.</value>
		public CustomProperties CustomProperties
		{
			get
			{
				if (customProperties == null)
				{
					// Created on first access; every Set method and the Dispose check go through
					// this getter.
					customProperties = new CustomProperties(typeof(T));
				}
				return customProperties;
			}
		}


		/// <summary>
		/// Sets the display name for a property.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="displayName">The new display name.</param>
		public void SetDisplayName(string propertyName, string displayName)
		{
			CustomProperties.SetDisplayName(propertyName, displayName);
		}


		/// <summary>
		/// Sets whether a property is browsable.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="isBrowsable">True if the property is browsable; otherwise, false.</param>
		public void SetIsBrowsable(string propertyName, bool isBrowsable)
		{
			CustomProperties.SetIsBrowsable(propertyName, isBrowsable);
		}

		/// <summary>
		/// Sets whether a property is to be read-only.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="isReadOnly">True if the property is to be read-only; otherwise, false.</param>
		public void SetIsReadOnly(string propertyName, bool isReadOnly)
		{
			CustomProperties.SetIsReadOnly(propertyName, isReadOnly);
		}

		/// <summary>
		/// Sets a converter for a property.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="typeConverter">The new type converter.</param>
		public void SetConverter(string propertyName, TypeConverter typeConverter)
		{
			CustomProperties.SetConverter(propertyName, typeConverter);
		}

		/// <summary>
		/// Sets a descriptor for a property.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="propertyDescriptor">The new property descriptor.</param>
		public void SetPropertyDescriptor(string propertyName, PropertyDescriptor propertyDescriptor)
		{
			CustomProperties.SetPropertyDescriptor(propertyName, propertyDescriptor);
		}


		/// <summary>
		/// Sets the display index for a property of an object.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="displayIndex">The new display index.</param>
		public void SetDisplayIndex(string propertyName, int displayIndex)
		{
			CustomProperties.SetDisplayIndex(propertyName, displayIndex);
		}

		/// <summary>
		/// Sets a new PropertyType for a property. Sometimes a property needs to have a different type. Use this
		/// method to overwrite the original type.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="propertyType">The new property type.</param>
		public void SetPropertyType(string propertyName, Type propertyType)
		{
			CustomProperties.SetPropertyType(propertyName, propertyType);
		}

		/// <summary>
		/// Gets the properties.
		/// </summary>
		/// <returns>An array of properties.</returns>
		public PropertyDescriptorCollection GetProperties()
		{
			return CustomProperties.GetProperties();
		}

		/// <summary>
		/// Resets the properties.
		/// </summary>
		public void ResetProperties()
		{
			CustomProperties.ResetProperties();
		}

		#endregion

		#region ITypedList Members

		/// <summary>
		/// Gets the item properties.
		/// </summary>
		/// <param name="listAccessors">The list accessors.</param>
		/// <returns>PropertyDescriptorCollection.</returns>
		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			if (listAccessors == null || listAccessors.Length == 0)
			{
				return GetProperties();
			}
			else
			{
				ITypedList typedList = null;
				object value = null;
				// With items present, the nested value is read from the first row. With none, a
				// fresh instance of the accessor's type is created, which needs a public
				// parameterless constructor and throws for interfaces or abstract types.
				if (this.Count > 0)
				{
					value = listAccessors[0].GetValue(this[0]);
				}
				else
				{
					value = Activator.CreateInstance(listAccessors[0].PropertyType);
				}
				if (null != value)
				{
					typedList = value as ITypedList;
				}

				// The first accessor is consumed here and the rest are passed down, so each nested
				// ITypedList resolves one level.
				PropertyDescriptor[] newPDCArray = new PropertyDescriptor[listAccessors.Length - 1];
				Array.Copy(listAccessors, 1, newPDCArray, 0, newPDCArray.Length);
				if (typedList != null)
				{
					return typedList.GetItemProperties(newPDCArray);
				}
				else
				{
					// If the nested value is not an ITypedList, the remaining accessors themselves
					// are returned as the properties.
					return new PropertyDescriptorCollection(newPDCArray);
				}
			}
		}

		/// <summary>
		/// Gets the name of the list.
		/// </summary>
		/// <param name="listAccessors">The list accessors.</param>
		/// <returns>System.String.</returns>
		public string GetListName(PropertyDescriptor[] listAccessors)
		{
			return typeof(T).ToString();
		}

		#endregion

		#region ICustomProperties Members

		/// <summary>
		/// Gets or sets the work item.
		/// </summary>
		/// <value>The work item.</value>
		public WorkItem WorkItem
		{
			get
			{
				return CustomProperties.WorkItem;
			}
			set
			{
				CustomProperties.WorkItem = value;
			}
		}

		/// <summary>
		/// Sets a new format string for an element for columns based on a dataelement e.g. currencies.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="formatString">The format string.</param>
		public void SetFormatString(string propertyName, string formatString)
		{
			CustomProperties.SetFormatString(propertyName, formatString);
		}

		/// <summary>
		/// Sets a new null text for an element for columns.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="nullText">The null text.</param>
		public void SetNullText(string propertyName, string nullText)
		{
			CustomProperties.SetNullText(propertyName, nullText);
		}


		/// <summary>
		/// Sets a new null value for an element for columns.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="nullValue">The null value.</param>
		public void SetNullValue(string propertyName, object nullValue)
		{
			CustomProperties.SetNullValue(propertyName, nullValue);
		}

		/// <summary>
		/// Sets the nation dependency.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="nationDependency">The nation dependency.</param>
		public void SetNationDependency(string propertyName, string nationDependency)
		{
			CustomProperties.SetNationDependency(propertyName, nationDependency);
		}

		/// <summary>
		/// Sets the display format string.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="token">The format token.</param>
		/// <param name="overwriteExisting">if set to <c>true</c> [overwrite existing].</param>
		public void SetDisplayFormatString(string propertyName, string token, bool overwriteExisting)
		{
			CustomProperties.SetDisplayFormatString(propertyName, token, overwriteExisting);
		}

		/// <summary>
		/// Sets a new dataelement (and converter) based on an existing one with existing
		/// settings.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="newDataelement">The new dataelement.</param>
		public void SetNewDataelement(string propertyName, IDataelement newDataelement)
		{
			CustomProperties.SetNewDataelement(propertyName, newDataelement);
		}

		/// <summary>
		/// Sets a value indicating whether to use grid style dataelement conversion.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="useGridConversion">If true, grid style conversion will be used; otherwise, normal conversion takes place.</param>
		public void SetUseGridConversion(string propertyName, bool useGridConversion)
		{
			CustomProperties.SetUseGridConversion(propertyName, useGridConversion);
		}

		#endregion

		#region IDisposable

		/// <summary>
		/// Disposes all managed resources.
		/// </summary>
		public void Dispose()
		{
			if (!isDisposed)
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				// dispose-only, i.e. non-finalizable logic
				if (CustomProperties != null)
				{
					CustomProperties.Dispose();
					customProperties = null;
				}

				isDisposed = true;
			}
		}

		#endregion

		#region IDynamicPropertyList Members

		/// <summary>
		/// Adds a new property to this descriptor.
		/// </summary>
		/// <param name="componentType">The type of component you want to add the property to.</param>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="propertyType">The type of the property to add.</param>
		public new void AddProperty(System.Type componentType, string propertyName, System.Type propertyType, string displayName, bool isReadOnly)
		{
			CustomProperties.AddProperty(componentType, propertyName, propertyType, displayName, isReadOnly);
		}
		#endregion
	}
}
