using System;

namespace Torderel.Framework.Dataelements
{
	/// <summary>
	/// Attribute for enums which defines the string value for an enum.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class StringEnumValueAttribute : Attribute
	{
		private readonly string stringValue;

		/// <summary>
		/// ctor.
		/// </summary>
		/// <param name="stringValue">string value of this enum</param>
		public StringEnumValueAttribute(string stringValue)
		{
			// Any string is taken, including null or duplicates; duplicates within one enum are
			// rejected only when the enum is first converted.
			this.stringValue = stringValue;
		}

		/// <summary>
		/// Returns the string value of this enum.
		/// </summary>
		public string StringValue => stringValue;
	}
}
