using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// Represents constant data specific to the framework Windows Forms class library.
	/// This class cannot be inherited.
	/// </summary>
	internal sealed class Namespace
	{
		#region Internal Properties

		public static string TraceCategory
		{
			get { return Namespace.traceCategory; }
		}

		#endregion Internal Properties

		#region Private Fields

		/// <summary>
		/// This is evaluated once, giving "Torderel.Framework.Windows.Forms". Moving the class to
		/// another namespace changes the trace category.
		/// </summary>
		private static string traceCategory = typeof (Namespace).Namespace;

		#endregion Private Fields
	}
}
