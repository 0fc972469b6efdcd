namespace Torderel.Framework.Dataelements
{
	/// <summary>
	/// ExtenderContextItem for the PreferredValues.
	/// </summary>
	public class PreferredValuesExtenderContextItem : Torderel.Framework.Extenders.IExtenderContextItem
	{
		///<summary>
		///ctor
		///</summary>
		public PreferredValuesExtenderContextItem(ISingleValueEnumerationDataelement dataelement, object instance, System.ComponentModel.PropertyDescriptor propertyDescriptor, string originalPreferredValues, string actualPreferredValues, string preferredValuesDependency)
		{
			// All values are stored as given, without checks; the original and actual preferred
			// values may differ, and both are kept.
			Dataelement = dataelement;
			Instance = instance;
			PropertyDescriptor = propertyDescriptor;
			OriginalPreferredValues = originalPreferredValues;
			ActualPreferredValues = actualPreferredValues;
			PreferredValuesDependency = preferredValuesDependency;
		}

		/// <summary>
		/// DataElement to get a reference from. This dependency must be a single value enumeration dataelement
		/// </summary>
		public ISingleValueEnumerationDataelement Dataelement { get; set; }

		/// <summary>
		/// Instance of containing component
		/// </summary>
		public object Instance { get; set; }

		/// <summary>
		/// Containing propertydescriptor
		/// </summary>
		public System.ComponentModel.PropertyDescriptor PropertyDescriptor { get; set; }

		/// <summary>
		/// Values defined in UI markup
		/// </summary>
		public string OriginalPreferredValues { get; set; }

		/// <summary>
		/// Values effectively to set up as preferred values
		/// </summary>
		public string ActualPreferredValues { get; set; }

		/// <summary>
		/// DataElement which values should be preferred should be read from.
		/// Where must be a finding for this dependency (Keydataelement of one valueset presenting the Torderel.Framework
		/// </summary>
		public string PreferredValuesDependency { get; set; }
	}
}
