using System.Globalization;
using System.Resources;

namespace Torderel.Framework.Properties
{
	/// <summary>
	/// The strings of Resources.resx.
	/// </summary>
	internal static class Resources
	{
		private static ResourceManager resourceManager;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceManager == null)
					resourceManager = new ResourceManager("Torderel.Framework.Properties.Resources", typeof(Resources).Assembly);
				return resourceManager;
			}
		}

		internal static CultureInfo Culture { get; set; }

		/// <summary>The argument must be of type {0}, but is of type {1}.</summary>
		internal static string Argument => ResourceManager.GetString("Argument", Culture);

		/// <summary>The argument must not be null.</summary>
		internal static string ArgumentNull => ResourceManager.GetString("ArgumentNull", Culture);

		/// <summary>The argument &#x27;{0}&#x27; must not be null.</summary>
		internal static string ArgumentNullNamed => ResourceManager.GetString("ArgumentNullNamed", Culture);

		/// <summary>The number of segments ({0}) does not match the expected number ({1}).</summary>
		internal static string CountMismatch => ResourceManager.GetString("CountMismatch", Culture);

		/// <summary>A range cannot ignore both its lower and its upper boundary.</summary>
		internal static string ExceptionCannotIgnoreBothBoundariesInRange => ResourceManager.GetString("ExceptionCannotIgnoreBothBoundariesInRange", Culture);

		/// <summary>The lower and the upper bound must be of the same type.</summary>
		internal static string ExceptionTypeOfBoundsMustMatch => ResourceManager.GetString("ExceptionTypeOfBoundsMustMatch", Culture);

		/// <summary>The property &#x27;{0}&#x27; does not exist or is not of the requested type.</summary>
		internal static string PropertyNotExists => ResourceManager.GetString("PropertyNotExists", Culture);

		/// <summary>The value &#x27;{0}&#x27; must have a length of exactly {1} characters.</summary>
		internal static string StringLengthMismatch => ResourceManager.GetString("StringLengthMismatch", Culture);

		/// <summary>The value &#x27;{0}&#x27; must not be longer than {1} characters.</summary>
		internal static string StringLengthOutOfRange => ResourceManager.GetString("StringLengthOutOfRange", Culture);

		/// <summary>The type &#x27;{0}&#x27; is not valid for {1}.</summary>
		internal static string WrongPropertytype => ResourceManager.GetString("WrongPropertytype", Culture);

		/// <summary>The types array must not be null or empty.</summary>
		internal static string WrongTypesArray => ResourceManager.GetString("WrongTypesArray", Culture);
	}
}
