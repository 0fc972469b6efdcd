using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ComponentModel
{
	/// <summary>
	/// dictionary which contains the information about available properties and categories of a component.
	/// </summary>
	[Serializable]
	public sealed class PropertyCategoryDictionary : Dictionary<string, List<PropertyInformation>>
	{
		/// <summary>
		/// Default ctor.
		/// </summary>
		public PropertyCategoryDictionary()
		{
		}

		/// <summary>
		/// Deserialization ctor
		/// </summary>
		private PropertyCategoryDictionary(
			SerializationInfo info,
			StreamingContext context
		) : base(info, context)
		{
		}

		/// <summary>
		/// Adds a new PropertyInformation to the given category key.
		/// </summary>
		[ContractAnnotation("key:null => halt")]
		public void Add(
			[NotNull]string key,
			PropertyInformation value
		)
		{
			// ggf. vorher den Eintrag in die Liste aanlegen
			if (!ContainsKey(key))
			{
				// A category's list is created on first use, so Add never throws for a new key; a
				// null key still throws.
				this[key] = new List<PropertyInformation>();
			}
			// ... und noch die Property reinhaengen
			this[key].Add(value);
		}

		/// <summary>
		/// Holt ggf. die PropertyInformation, falls die Kategorie oder die Property nicht existiert wird null zurueckgegeben.
		/// </summary>
		[Pure]
		[CanBeNull]
		[ContractAnnotation("category:null => halt")]
		public PropertyInformation GetPropertyInformation(
			[NotNull]string category,
			string propertyName
		)
		{
			if (ContainsKey(category))
			{
				// Linear search; with duplicate names the first one added wins, and a missing
				// category or name returns null.
				foreach (PropertyInformation propertyInformation in this[category])
				{
					if (propertyInformation.Name == propertyName)
					{
						return propertyInformation;
					}
				}
			}

			return null;
		}
	}
}
