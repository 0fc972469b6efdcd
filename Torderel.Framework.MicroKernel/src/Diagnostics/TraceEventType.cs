using System;

namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Specifies the type of a trace event.
	/// </summary>
	/// <remarks>.NET's <see cref="System.Diagnostics.TraceEventType"/>
	/// does not define <see cref="Critical"/> as <see cref="Flags"/>, nor as explicit numerical value.</remarks>
	public enum TraceEventType
	{
		/// <summary>
		/// Fatal error or application crash.
		/// </summary>
		Critical = 0x0001,

		/// <summary>
		/// Recoverable error.
		/// </summary>
		Error = 0x0002,

		/// <summary>
		/// Noncritical problem.
		/// </summary>
		Warning = 0x0004,

		/// <summary>
		/// Informational message.
		/// </summary>
		Information = 0x0008,

		/// <summary>
		/// Debugging trace.
		/// </summary>
		Verbose = 0x0010,

		/// <summary>
		/// Starting of a logical operation.
		/// </summary>
		ActivityStart = 0x100,

		/// <summary>
		/// Stoping of a logical operation.
		/// </summary>
		ActivityStop = 0x200,

		/// <summary>
		/// Starting of a logical method.
		/// </summary>
		MethodStart = 0x201,

		/// <summary>
		/// Ending of a logical method.
		/// </summary>
		MethodStop = 0x202,

		/// <summary>
		/// Nothing.
		/// </summary>
		None = 0x0000
	}
}
