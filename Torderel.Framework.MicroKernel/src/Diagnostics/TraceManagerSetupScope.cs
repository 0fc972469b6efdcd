using System;

namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Specifies the scope of a <see cref="TraceManagerSetup"/>.
	/// </summary>
	public enum TraceManagerSetupScope
	{
		/// <summary>
		/// Appdomain wide trace managing.
		/// </summary>
		AppDomain,
		/// <summary>
		/// No trace managing will be done.
		/// </summary>
		None
	}
}
