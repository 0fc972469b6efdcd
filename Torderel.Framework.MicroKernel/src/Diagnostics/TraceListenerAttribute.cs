namespace Torderel.Framework.Diagnostics
{
	using global::Torderel.Framework.Collections;
	using global::System;

	/// <summary>
	/// Types that inherit from <see cref="System.Diagnostics.TraceListener"/> and which should be
	/// registered in the type catalog need to have this attribute applied.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public sealed class TraceListenerAttribute : TypeCatalogEntryAttribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TraceListenerAttribute"/> class.
		/// </summary>
		/// <param name="registrationKey">The <see cref="string"/> value that will be used as a
		/// key for the <see cref="Type"/> this attribute is applied to.</param>
		public TraceListenerAttribute(string registrationKey)
			: base(registrationKey)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TraceListenerAttribute"/> class.
		/// </summary>
		/// <param name="registrationType">The <see cref="Type"/> that will identify the
		/// <see cref="Type"/> to which this attribute applies to.</param>
		public TraceListenerAttribute(Type registrationType)
			: base(registrationType)
		{
		}
	}
}
