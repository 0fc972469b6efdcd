using System;

namespace Torderel.Framework.ComponentModel
{
	/// <summary>
	/// an attribute to devine if a validatable identity has identifier or not.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class IdentifierAttribute : Attribute
	{
		// identifier
		private bool identifier = false;

		/// <summary>
		/// Is this a Identifier Property?
		/// </summary>
		public bool Identifier => identifier;

		/// <summary>
		/// Ctor.
		/// </summary>
		private IdentifierAttribute()
		{
		}

		/// <summary>
		/// Ctor.
		/// </summary>
		public IdentifierAttribute(bool identifier)
		{
			// The private parameterless constructor stops the attribute from being used without an
			// explicit value.
			this.identifier = identifier;
		}
	}
}
