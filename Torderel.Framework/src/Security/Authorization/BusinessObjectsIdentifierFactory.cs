using System;
using System.Globalization;

namespace Torderel.Framework.Security.Authorization
{
	/// <summary>
	/// BusinessObjectsIdentifierFactory creats identifiers for business objects.
	/// </summary>
	public static class BusinessObjectsIdentifierFactory
	{
		/// <summary>
		/// Creates a new identifier for a business object.
		/// </summary>
		/// <returns>The identifier.</returns>
		public static string GetIdentifier()
			=> Guid.NewGuid().ToString("D", CultureInfo.InvariantCulture);

		/// <summary>
		/// Creates an empty or a new identifier for a business object.
		/// </summary>
		/// <param name="emptyIdentifier">Whether the empty identifier is to be returned.</param>
		/// <returns>The empty identifier, or a new one if <paramref name="emptyIdentifier"/> is false.</returns>
		public static string GetIdentifier(bool emptyIdentifier)
		{
			if (!emptyIdentifier)
			{
				return GetIdentifier();
			}
			// Guid.Empty in "D" format is the all-zero identifier with hyphens.
			var guid = Guid.Empty;
			return guid.ToString("D", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Gets the identifier for an object.
		/// </summary>
		/// <param name="identifierBase">The object with the identifier.</param>
		/// <returns>The identifier of the object.</returns>
		public static string GetIdentifierForObject(object identifierBase)
		{
			// A null object maps to the empty identifier instead of throwing.
			if (identifierBase == null)
			{
				return GetIdentifier(true);
			}

			// The hash code is neither unique nor a GUID, so this value has a different form from
			// GetIdentifier and can be negative.
			return identifierBase.GetHashCode().ToString("D", CultureInfo.InvariantCulture);
		}
	}
}
